// Stand-in for the DXVision engine: a hash set shared between threads; every call takes its lock, and
// GetObjectLocked/ReleaseObjectLocked hold the lock around direct use of the inner set; enumerating reads a copy.
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace DXVision
{
    public class DXConcurrentHashSet<T> : IEnumerable<T>
    {
        readonly HashSet<T> items = new HashSet<T>();

        public int Count { get { lock (items) return items.Count; } }

        public bool Add(T item) { lock (items) return items.Add(item); }

        public void AddRange(IEnumerable<T> values)
        {
            lock (items)
                foreach (var value in values)
                    items.Add(value);
        }

        public bool Remove(T item) { lock (items) return items.Remove(item); }

        public bool Contains(T item) { lock (items) return items.Contains(item); }

        public void Clear() { lock (items) items.Clear(); }

        /// <summary>Takes the lock and returns the inner set; ReleaseObjectLocked must follow on the same thread.</summary>
        public HashSet<T> GetObjectLocked()
        {
            Monitor.Enter(items);
            return items;
        }

        /// <summary>Enumerates a copy taken under the lock, so the set may change meanwhile.</summary>
        public IEnumerator<T> GetEnumerator()
        {
            T[] copy;
            lock (items)
            {
                copy = new T[items.Count];
                items.CopyTo(copy);
            }
            return ((IEnumerable<T>)copy).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public void ReleaseObjectLocked()
        {
            if (Monitor.IsEntered(items))
                Monitor.Exit(items);
        }
    }
}
