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
    public static void Start(params string[] keys)
    {
        UnityEngine.Random.InitState(1);
        Program.Start(presses = keys.Select(Program.ParseKey).ToList());
    }

    static System.Collections.Generic.List<(string key, int frame, int held)> presses;

    /// <summary>Presses a key from the next frame for a number of frames, and runs until it is let go.</summary>
    public static void Press(string key, int held = 1)
    {
        presses.Add((key, Time.frameCount + 1, held));
        RunTo(Time.frameCount + held + 1);
    }

    /// <summary>Adds key presses as key@frame or key@frame+held, frames counted from now, and returns at once.</summary>
    public static void Queue(params string[] keys) =>
        presses.AddRange(keys.Select(Program.ParseKey).Select(k => (k.key, Time.frameCount + k.frame, k.held)));

    /// <summary>Presses a key every ten frames, as a player reading the screen would, until the condition holds.</summary>
    public static void PressUntil(string key, Func<bool> done, int frames = 3000)
    {
        for (int end = Time.frameCount + frames; !done() && Time.frameCount < end && !Player.quitRequested; RunTo(Time.frameCount + 9)) Press(key);
        if (!done()) throw new TimeoutException("pressing " + key + " did not get there by frame " + Time.frameCount);
    }

    public static void RunTo(int frame)
    {
        while (Time.frameCount < frame && !Player.quitRequested) Player.Frame();
    }

    public static T Find<T>() where T : Component =>
        Player.Objects().Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
}
