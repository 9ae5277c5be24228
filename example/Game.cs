// The start: does the Unity player's part. It creates GM, lays out the scenes, runs frames with the held keys
// and shows the screen in words.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
    public static void Begin(string scene)
    {
        Engine.Reset();
        GM.instance = null;
        Engine.LayOut = Scenes.LayOut;
        new GameObject("GM").AddComponent<GM>();
        Engine.Load(scene);
    }

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        var keys = new List<KeyCode>();
        for (int i = 1; i < words.Length; i++)
        {
            if (!Enum.TryParse(words[i], out KeyCode key)) throw new FormatException(words[i]);
            keys.Add(key);
        }
        var frames = int.Parse(words[0]);
        for (int i = 0; i < frames && !Engine.Quitting; i++) Engine.Frame(keys);
    }

    public static string Screen()
    {
        var screen = new StringBuilder();
        screen.AppendLine("frame " + Engine.FrameCount + ", scene " + Engine.Scene);
        foreach (var gameObject in Engine.Objects)
        {
            if (!gameObject.activeSelf) continue;
            var text = gameObject.GetComponent<Text>();
            if (text != null) screen.AppendLine(gameObject.name + ": " + text.text?.Replace("\n", "\n    "));
            if (gameObject.name == "pointer") screen.AppendLine("pointer: " + Place(gameObject.transform.localPosition));
        }
        return screen.ToString();
    }

    static string Place(Vector2 place) =>
        string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", place.x, place.y);
}
