// Stand-in for the DXVision engine: object pools. Poolable objects (IDXPoolable) are kept when freed and handed out
// again; other objects are simply created new.
using System;
using System.Collections.Generic;

namespace DXVision
{
    public static class DXPool
    {
        static readonly Dictionary<Type, Stack<object>> free = new Dictionary<Type, Stack<object>>();

        public static bool Enabled { get; set; } = true;
        public static int MaxItems { get; set; } = 10000;

        public static T New<T>() where T : new()
        {
            object o = null;
            if (Enabled && typeof(IDXPoolable).IsAssignableFrom(typeof(T)))
                lock (free)
                    if (free.TryGetValue(typeof(T), out var stack) && stack.Count > 0)
                        o = stack.Pop();
            var item = o != null ? (T)o : new T();
            (item as IDXPoolable)?.OnPoolNew();
            return item;
        }

        public static void Free(object item)
        {
            if (item == null)
                return;
            if (item is DXEntity entity)
            {
                DXEntityPool.Free(entity);
                return;
            }
            if (item is DXObject obj)
                obj.RemoveFromParent();
            if (item is IDXPoolable poolable)
            {
                poolable.OnPoolFree();
                if (!Enabled)
                    return;
                lock (free)
                {
                    if (!free.TryGetValue(item.GetType(), out var stack))
                        free[item.GetType()] = stack = new Stack<object>();
                    if (stack.Count < MaxItems && !stack.Contains(item))
                        stack.Push(item);
                }
            }
        }
    }
}
