// Stands in for the Unity engine's player loop: the frame as the game's scripts rely on it, and the scene load.
// The start (example/) lays each scene out through LayOut and feeds the held keys to Frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
        internal static readonly HashSet<GameObject> doomed = new HashSet<GameObject>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        internal static string pendingScene;

        public static Action<string> LayOut;
        public static string Scene { get; private set; }
        public static int FrameCount { get; private set; }
        public static bool Quitting { get; internal set; }
        public static IEnumerable<GameObject> Objects => objects;

        public static void Reset()
        {
            objects.Clear();
            behaviours.Clear();
            routines.Clear();
            doomed.Clear();
            touching.Clear();
            pendingScene = null;
            Quitting = false;
            FrameCount = 0;
            Input.held.Clear();
            Input.heldBefore.Clear();
            PlayerPrefs.Forget();
        }

        public static GameObject Prefab(string name) => new GameObject(name, false);

        public static void Load(string scene)
        {
            foreach (var gameObject in objects)
            {
                if (!gameObject.kept) doomed.Add(gameObject);
            }
            RemoveDoomed();
            Scene = scene;
            LayOut(scene);
        }

        public static void Frame(IEnumerable<KeyCode> keys)
        {
            Input.heldBefore = Input.held;
            Input.held = new HashSet<KeyCode>(keys);

            foreach (var behaviour in behaviours.ToArray())
            {
                if (!behaviour.started && behaviour.gameObject.activeSelf)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }

            Physics();

            foreach (var behaviour in behaviours.ToArray())
            {
                if (behaviour.started && behaviour.gameObject.activeSelf) behaviour.Call("Update");
            }

            foreach (var (owner, routine) in routines.ToArray())
            {
                // Routines advance after every Update, and those of objects doomed this Frame are
                // dropped before they run again.
                if (doomed.Contains(owner.gameObject) || !routine.MoveNext()) routines.Remove((owner, routine));
            }

            RemoveDoomed();
            FrameCount++;

            if (pendingScene != null)
            {
                var scene = pendingScene;
                pendingScene = null;
                Load(scene);
            }
        }

        internal static void Leave(GameObject gameObject)
        {
            touching.RemoveWhere(pair => pair.Item1.gameObject == gameObject || pair.Item2.gameObject == gameObject);
        }

        static void RemoveDoomed()
        {
            if (doomed.Count == 0) return;
            objects.RemoveAll(doomed.Contains);
            behaviours.RemoveAll(behaviour => doomed.Contains(behaviour.gameObject));
            routines.RemoveAll(pair => doomed.Contains(pair.owner.gameObject));
            touching.RemoveWhere(pair => doomed.Contains(pair.Item1.gameObject) || doomed.Contains(pair.Item2.gameObject));
            doomed.Clear();
        }

        static void Physics()
        {
            var colliders = new List<Collider2D>();
            var bodies = new List<GameObject>();
            foreach (var gameObject in objects)
            {
                if (!gameObject.activeSelf) continue;
                var body = gameObject.GetComponent<Rigidbody2D>();
                if (body != null)
                {
                    // Each Frame counts as exactly 1/60 second whatever time passes, so a velocity
                    // of 60 moves one unit a Frame; Unity uses the real physics step.
                    gameObject.transform.position.x += body.velocity.x / 60;
                    gameObject.transform.position.y += body.velocity.y / 60;
                    bodies.Add(gameObject);
                }
                foreach (var component in gameObject.components)
                {
                    if (component is Collider2D collider) colliders.Add(collider);
                }
            }

            var now = new HashSet<(Collider2D, Collider2D)>();
            var entered = new List<(Collider2D, Collider2D)>();
            foreach (var body in bodies)
            {
                foreach (var mine in body.components)
                {
                    if (!(mine is Collider2D own)) continue;
                    foreach (var other in colliders)
                    {
                        var otherBody = bodies.IndexOf(other.gameObject);
                        if (otherBody >= 0 && otherBody <= bodies.IndexOf(body)) continue;
                        if (!own.Overlaps(other)) continue;
                        now.Add((own, other));
                        // Every overlap acts as a trigger: OnTriggerEnter2D is sent once when a
                        // pair starts touching, with no Stay or Exit message, and bodies never
                        // push apart as Unity's non-trigger colliders would.
                        if (!touching.Contains((own, other))) entered.Add((own, other));
                    }
                }
            }
            touching = now;

            foreach (var (first, second) in entered)
            {
                Tell(first.gameObject, second);
                Tell(second.gameObject, first);
            }
        }

        static void Tell(GameObject gameObject, Collider2D other)
        {
            foreach (var component in gameObject.components.ToArray())
            {
                if (component is MonoBehaviour behaviour) behaviour.Call("OnTriggerEnter2D", other);
            }
        }
    }
}
