// Stand-in for the DXVision engine: deferred and throttled actions (run after a delay on the game loop, run once,
// run at most once per time span) and a range split into chunks.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DXVision
{
    public static class DXHelper_Task
    {
        sealed class Delayed
        {
            internal double Due;
            internal Action Action;
        }

        static readonly List<Delayed> delayed = new List<Delayed>();
        static readonly Dictionary<MethodInfo, double> lastRun = new Dictionary<MethodInfo, double>();
        static readonly HashSet<MethodInfo> ranOnce = new HashSet<MethodInfo>();

        /// <summary>Runs the action on the game loop once delayMs milliseconds have passed.</summary>
        public static void ExecuteWithDelay(int delayMs, Action action)
        {
            if (action == null)
                return;
            lock (delayed)
                delayed.Add(new Delayed { Due = DXHelper_Environment.Ticks + delayMs, Action = action });
        }

        /// <summary>Runs the action now unless the same code ran less than minMs milliseconds ago.</summary>
        public static void ExecuteOnlyAfterTime(Action action, int minMs)
        {
            if (action == null)
                return;
            double now = DXHelper_Environment.Ticks;
            lock (lastRun)
            {
                double last;
                if (lastRun.TryGetValue(action.Method, out last) && now - last < minMs)
                    return;
                lastRun[action.Method] = now;
            }
            action();
        }

        /// <summary>Runs the action the first time this code asks for it; later calls do nothing (until ResetActionsCached).</summary>
        public static void ExecuteOnlyOnce(Action action)
        {
            if (action == null)
                return;
            lock (ranOnce)
                if (!ranOnce.Add(action.Method))
                    return;
            action();
        }

        /// <summary>Forgets which actions ran (ExecuteOnlyOnce, ExecuteOnlyAfterTime).</summary>
        public static void ResetActionsCached()
        {
            lock (ranOnce)
                ranOnce.Clear();
            lock (lastRun)
                lastRun.Clear();
        }

        /// <summary>
        /// Splits [from, to) into chunks (chunkSize long, or one per task: maxTasks, 0 for one per processor) and
        /// calls body(chunkStart, chunkEnd) for each, in order (so seeded generation gives the same result on
        /// every machine).
        /// </summary>
        public static void For(int from, int to, Action<int, int> body, int chunkSize = 0, int maxTasks = 0)
        {
            int count = to - from;
            if (count <= 0)
                return;
            int chunks = Math.Max(1, Math.Min(maxTasks > 0 ? maxTasks : Environment.ProcessorCount, count));
            int size = chunkSize > 0 ? chunkSize : (count + chunks - 1) / chunks;
            for (int start = from; start < to; start += size)
                body(start, Math.Min(to, start + size));
        }

        /// <summary>Runs the delayed actions that are due (called by the game loop each frame).</summary>
        internal static void Engine_RunDue()
        {
            double now = DXHelper_Environment.Ticks;
            List<Action> due = null;
            lock (delayed)
            {
                for (int i = 0; i < delayed.Count; i++)
                {
                    if (delayed[i].Due <= now)
                    {
                        (due ?? (due = new List<Action>())).Add(delayed[i].Action);
                        delayed.RemoveAt(i--);
                    }
                }
            }
            if (due == null)
                return;
            foreach (var action in due)
            {
                try { action(); }
                catch (Exception e) { DXLog.Write("Delayed action failed", e); }
            }
        }
    }
}
