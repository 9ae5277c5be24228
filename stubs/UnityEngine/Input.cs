// Stands in for the Unity engine (Input, KeyCode, Time, Application, QualitySettings, WaitForEndOfFrame).
using System.Collections.Generic;
using System.Diagnostics;

namespace UnityEngine
{
    public enum KeyCode
    {
        Return,
        Space,
        X,
        Z,
        UpArrow,
        DownArrow,
        RightArrow,
        LeftArrow,
        LeftShift
    }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);
    }

    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();

        public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
    }

    public static class Application
    {
        /// <summary>
        /// Only stored: a frame runs per Engine.Frame call, unlike Unity, which paces frames to
        /// this rate.
        /// </summary>
        public static int targetFrameRate { get; set; }

        public static void Quit() => Engine.Quitting = true;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
    }

    public class WaitForEndOfFrame
    {
    }
}
