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
        var folder = Path.Combine(Path.GetTempPath(), "program-tests", Path.GetRandomFileName());
        Directory.CreateDirectory(folder);
        Directory.SetCurrentDirectory(folder);
    }

    protected static void Begin(string scene)
    {
        Game.Begin(scene);
        GM.instance.Frame_rate = float.PositiveInfinity;
    }

    protected static void Run(string line) => Game.Run(line);

    protected static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    protected static Vector3 Place(string name) => GameObject.Find(name).transform.position;
}
