using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.InputSystem;

/// <summary>
/// The game's start, as the Unity player would be: registers the scene builders, loads "logo" and
/// runs frames (60 a second of game time) until the frame count or Application.Quit.
/// Usage: host [--frames N] [--save DIR] [--demo] [key@frame[+held] ...], keys named as in the
/// .inputactions file (enter, backspace, escape, upArrow, downArrow, leftArrow, rightArrow, ...).
/// </summary>
public static class Program
{
    public static int Main(string[] args)
    {
        int frames = 600;
        var presses = new List<(string key, int frame, int held)>();
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--frames") frames = int.Parse(args[++i]);
            else if (args[i] == "--demo") Scenes.Demo = true;
            else if (args[i] == "--save") Application.persistentDataPath = System.IO.Path.GetFullPath(args[++i]);
            else presses.Add(ParseKey(args[i]));
        }
        Run(frames, presses);
        foreach (var line in Texts()) Console.WriteLine(line);
        return 0;
    }

    public static (string key, int frame, int held) ParseKey(string arg)
    {
        var at = arg.Split('@');
        if (at.Length != 2) throw new ArgumentException("A key press is key@frame or key@frame+held: " + arg);
        var when = at[1].Split('+');
        return (at[0], int.Parse(when[0]), when.Length > 1 ? int.Parse(when[1]) : 1);
    }

    /// <summary>Starts the game and runs it for a number of frames, holding each key from its frame for its count.</summary>
    public static void Run(int frames, IList<(string key, int frame, int held)> presses)
    {
        Start(presses);
        while (Time.frameCount < frames && !Player.quitRequested) Player.Frame();
    }

    public static void Start(IList<(string key, int frame, int held)> presses)
    {
        Player.Reset();
        Scenes.Register();
        Player.SceneLoaded += name => Console.WriteLine("frame " + Time.frameCount + ": scene \"" + name + "\" loaded");
        Player.BeforeFrame += () =>
        {
            foreach (var key in presses.Select(p => p.key).Distinct())
                Keyboard.current.SetKey(key, presses.Any(p => p.key == key && Time.frameCount >= p.frame && Time.frameCount < p.frame + p.held));
        };
        Player.LoadNow("logo");
    }

    /// <summary>The texts that the active objects show.</summary>
    public static IEnumerable<string> Texts() =>
        Player.Objects().SelectMany(g => g.GetComponents<Component>())
            .Select(c => (c.name, text: c is TMPro.TMP_Text t && t.enabled ? t.text : c is UnityEngine.UI.Text u && u.enabled ? u.text : null))
            .Where(x => !string.IsNullOrEmpty(x.text))
            .Select(x => x.name + ": " + x.text);
}
