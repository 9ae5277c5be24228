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
    /// <summary>
    /// Order is fixed: engine reset, GM.instance cleared, layout hook set, then a new GM object,
    /// then the scene load.
    /// </summary>
    public static void Begin(string scene)
    {
        Engine.Reset();
        GM.instance = null;
        Engine.LayOut = Scenes.LayOut;
        new GameObject("GM").AddComponent<GM>();
        Engine.Load(scene);
    }

    /// <summary>
    /// Takes "type NAME" to fill the SAVE text, or "N KEY..." to run N frames holding those keys.
    /// Every key is checked before any frame runs, so "60 RightArrow" plays 60 frames while "60
    /// rightarrow" throws with none played.
    /// </summary>
    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        if (words[0] == "type")
        {
            var name = GameObject.Find("SAVE")?.GetComponent<Text>();
            if (name != null) name.text = words.Length > 1 ? words[1] : "";
            return;
        }
        var keys = new List<KeyCode>();
        for (int i = 1; i < words.Length; i++)
        {
            // The ToString round trip refuses words that parse but do not read back as the same
            // key name.
            if (!Enum.TryParse(words[i], out KeyCode key) || key.ToString() != words[i]) throw new FormatException(words[i]);
            keys.Add(key);
        }
        if (!int.TryParse(words[0], out var frames)) throw new FormatException(words[0]);
        // Stops early once Engine.Quitting is set; a zero or negative count plays nothing.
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
            // Later lines of a multi-line text are indented four spaces, so each object's text
            // stays grouped under its name.
            if (text != null) screen.AppendLine(gameObject.name + ": " + text.text?.Replace("\n", "\n    "));
            if (gameObject.name == "pointer") screen.AppendLine("pointer: " + Place(gameObject.transform.localPosition));
        }
        if (Engine.Scene == "MAIN") Field(screen);
        return screen.ToString();
    }

    static void Field(StringBuilder screen)
    {
        var player = GameObject.Find("player").transform.position;
        screen.AppendLine("player: " + Place(player));
        screen.AppendLine("HP: " + GameObject.Find("HP").transform.localScale.x);
        int count = 0;
        GameObject nearest = null;
        foreach (var bullet in EnemyBullets())
        {
            count++;
            if (nearest == null || Distance(bullet, player) < Distance(nearest, player)) nearest = bullet;
        }
        screen.AppendLine("enemy bullets: " + count + (nearest == null ? "" : ", nearest at " + Place(nearest.transform.position)));
    }

    // The enemy bullets in play: shown, and on the field (x 190..600, y 95..655).
    public static IEnumerable<GameObject> EnemyBullets()
    {
        foreach (var gameObject in Engine.Objects)
        {
            var place = gameObject.transform.position;
            // Bounds are inclusive: a bullet at x 190 counts, one at 600.5 does not.
            if (gameObject.activeSelf && gameObject.tag == "enemy_bullet"
                && place.x >= 190 && place.x <= 600 && place.y >= 95 && place.y <= 655) yield return gameObject;
        }
    }

    /// <summary>
    /// Squared distance is enough to compare: a bullet at (3, 4) from a player at (0, 0) gives 25.
    /// </summary>
    static float Distance(GameObject bullet, Vector2 player)
    {
        var place = bullet.transform.position;
        return (place.x - player.x) * (place.x - player.x) + (place.y - player.y) * (place.y - player.y);
    }

    /// <summary>
    /// Invariant culture, at most two decimals: 395 shows as "395", 12.5 as "12.5" and 1.234 as
    /// "1.23".
    /// </summary>
    static string Place(Vector2 place) =>
        string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", place.x, place.y);
}
