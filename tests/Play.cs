using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays from the start in a folder of its own, so PlayerPrefs start empty.
public abstract class Play
{
    protected Play()
    {
        // PlayerPrefs, the current folder and the engine's statics are shared, so tests run one at
        // a time.
        var folder = Path.Combine(Path.GetTempPath(), "program-tests", Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        Directory.SetCurrentDirectory(folder);
    }

    protected static void Begin(string scene)
    {
        Game.Begin(scene);
        // An infinite frame rate runs frames without pacing.
        GM.instance.Frame_rate = float.PositiveInfinity;
    }

    protected static void Run(string line) => Game.Run(line);

    // From TITLE: chooses STAGE level-stage and opens MAIN, as a player would.
    protected static void PlayStage(int level, int stage)
    {
        Begin("TITLE");
        Run("1");
        // Levels are chosen with RightArrow and stages with DownArrow. Each press is followed by
        // an empty frame to release it.
        for (int i = 1; i < level; i++)
        {
            Run("1 RightArrow");
            Run("1");
        }
        for (int i = 1; i < stage; i++)
        {
            Run("1 DownArrow");
            Run("1");
        }
        Run("1 Z");
    }

    // Holds the keys frame by frame until the condition holds; fails past the frames given.
    protected static void RunUntil(Func<bool> done, string keys = "", int frames = 5000)
    {
        for (int i = 0; i < frames; i++)
        {
            // The condition is checked before each frame, so nothing runs if it already holds. It
            // is checked once more after the last frame.
            if (done()) return;
            Run("1 " + keys);
        }
        Assert.True(done());
    }

    /// <summary>
    /// Throws if no object has that name.
    /// </summary>
    protected static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    protected static Vector3 Place(string name) => GameObject.Find(name).transform.position;
}
