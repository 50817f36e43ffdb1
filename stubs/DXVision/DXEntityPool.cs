// Stand-in for the DXVision engine: the entity pool. A freed entity leaves the scene, resets and is handed out again
// (with a new id and, when it enters the scene, a new scene object) for the next entity of its template.
using System.Collections.Generic;

namespace DXVision
{
    public static class DXEntityPool
    {
        static readonly Dictionary<DXEntityTemplate, Stack<DXEntity>> free = new Dictionary<DXEntityTemplate, Stack<DXEntity>>();

        public static int MaxItems { get; set; } = 10000;

        public static DXEntity New(DXEntityTemplate template)
        {
            DXEntity e = null;
            if (DXPool.Enabled)
                lock (free)
                    if (free.TryGetValue(template, out var stack) && stack.Count > 0)
                        e = stack.Pop();
            if (e == null)
                return template.CreateInstance();
            e.ID = DXEntity.Engine_NewID();
            e.Engine_InitFromPool();
            return e;
        }

        public static void Free(DXEntity entity)
        {
            if (entity == null)
                return;
            ((IDXPoolable)entity).OnPoolFree();
            DXLevel.Current?.Engine_Forget(entity);
            if (!DXPool.Enabled || entity.Template == null)
                return;
            lock (free)
            {
                if (!free.TryGetValue(entity.Template, out var stack))
                    free[entity.Template] = stack = new Stack<DXEntity>();
                if (stack.Count < MaxItems && !stack.Contains(entity))
                    stack.Push(entity);
            }
        }
    }
}
