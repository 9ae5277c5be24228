// Stands in for the Unity engine's UnityEngine.Pool (ObjectPool, IObjectPool).
using System;
using System.Collections.Generic;

namespace UnityEngine.Pool
{
    public interface IObjectPool<T> where T : class
    {
        T Get();
        void Release(T element);
    }

    public class ObjectPool<T> : IObjectPool<T> where T : class
    {
        readonly Stack<T> kept;
        readonly HashSet<T> keptSet = new HashSet<T>();
        readonly Func<T> createFunc;
        readonly Action<T> actionOnGet;
        readonly Action<T> actionOnRelease;
        readonly Action<T> actionOnDestroy;
        readonly bool collectionCheck;
        readonly int maxSize;

        public ObjectPool(Func<T> createFunc, Action<T> actionOnGet = null, Action<T> actionOnRelease = null,
            Action<T> actionOnDestroy = null, bool collectionCheck = true, int defaultCapacity = 10, int maxSize = 10000)
        {
            // A null createFunc or a maxSize of zero or less is accepted here; Unity's constructor
            // throws for either.
            kept = new Stack<T>(defaultCapacity);
            this.createFunc = createFunc;
            this.actionOnGet = actionOnGet;
            this.actionOnRelease = actionOnRelease;
            this.actionOnDestroy = actionOnDestroy;
            this.collectionCheck = collectionCheck;
            this.maxSize = maxSize;
        }

        public T Get()
        {
            T element;
            if (kept.Count > 0)
            {
                element = kept.Pop();
                keptSet.Remove(element);
            }
            else
            {
                element = createFunc();
            }
            actionOnGet?.Invoke(element);
            return element;
        }

        public void Release(T element)
        {
            if (collectionCheck && keptSet.Contains(element))
                throw new InvalidOperationException("Trying to release an object that has already been released to the pool.");
            if (kept.Count < maxSize)
            {
                actionOnRelease?.Invoke(element);
                kept.Push(element);
                keptSet.Add(element);
            }
            else
            {
                actionOnDestroy?.Invoke(element);
            }
        }
    }
}
