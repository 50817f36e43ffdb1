// Stand-in for the DXVision engine: waits for the next tick of a fixed-period loop.
using System;
using System.Threading;

namespace DXVision
{
    public static class DXTimer
    {
        /// <summary>
        /// Sleeps until nextTick (DXHelper_Environment.Ticks, ms), at least minSleepMs, and returns the tick after it.
        /// A loop that fell more than one period behind starts again from now.
        /// </summary>
        public static double Wait(double nextTick, double periodMs, uint minSleepMs)
        {
            double now = DXHelper_Environment.Ticks;
            int sleep = (int)Math.Max(minSleepMs, Math.Ceiling(nextTick - now));
            Thread.Sleep(sleep);
            now = DXHelper_Environment.Ticks;
            double next = nextTick + periodMs;
            if (next < now - periodMs)
                next = now + periodMs;
            return next;
        }
    }
}
