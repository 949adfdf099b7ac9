using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>Starts the game as the host does, in a save folder of its own, and runs it frame by frame.</summary>
public static class Game
{
    /// <summary>A new empty save folder for this test.</summary>
    public static string NewSave()
    {
        var dir = Path.Combine(Path.GetTempPath(), "pizza-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Application.persistentDataPath = dir;
        return dir;
    }

    /// <summary>Starts from "logo" with the key presses given as key@frame or key@frame+held.</summary>
    public static void Start(params string[] keys) => Program.Start(keys.Select(Program.ParseKey).ToList());

    public static void RunTo(int frame)
    {
        while (Time.frameCount < frame && !Player.quitRequested) Player.Frame();
    }

    public static T Find<T>() where T : Component =>
        Player.Objects().Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
}
