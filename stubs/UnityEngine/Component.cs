// Stands in for the Unity engine (Component, MonoBehaviour, Transform): only what the game's scripts and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component CopyTo(GameObject owner)
        {
            // Fields are copied shallowly, so every reference keeps pointing where the original's
            // did; Unity's Instantiate instead remaps references to objects inside the copied
            // prefab.
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        const BindingFlags Own = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        internal bool started;

        internal override Component CopyTo(GameObject owner)
        {
            var copy = (MonoBehaviour)base.CopyTo(owner);
            copy.started = false;
            return copy;
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal void Call(string method, params object[] args)
        {
            if (!methods.TryGetValue((GetType(), method), out var found))
            {
                found = GetType().GetMethod(method, Own);
                methods[(GetType(), method)] = found;
            }
            found?.Invoke(this, args);
        }

        public void StartCoroutine(string methodName)
        {
            var routine = (IEnumerator)GetType().GetMethod(methodName, Own).Invoke(this, null);
            // Whatever the routine yields, it resumes after one Engine.Frame; Unity honors yield
            // instructions such as WaitForSeconds instead.
            if (routine.MoveNext()) Engine.routines.Add((this, routine));
        }
    }

    public class Transform : Component
    {
        float angle;
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 localPosition
        {
            get => position;
            set => position = value;
        }

        public Quaternion rotation
        {
            get => new Quaternion { eulerAngles = new Vector3(0, 0, angle) };
            set => angle = value.eulerAngles.z;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => angle = value.z;
        }

        public void Translate(Vector3 translation)
        {
            var radians = angle * Mathf.PI / 180;
            position.x += translation.x * Mathf.Cos(radians) - translation.y * Mathf.Sin(radians);
            position.y += translation.x * Mathf.Sin(radians) + translation.y * Mathf.Cos(radians);
        }

        public void Rotate(Vector3 eulers) => angle += eulers.z;

        public void Rotate(float xAngle, float yAngle, float zAngle) => angle += zAngle;
    }
}
