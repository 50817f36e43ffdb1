// Stand-in for the DXVision engine: short names that the game imports with `using static DXVision.DX`.
using System;

namespace DXVision
{
    public static class DX
    {
        public const IARes DXSuccess = IARes.Succeeded;
        public const IARes DXNoSuccess = IARes.Running;

        /// <summary>Game time in milliseconds, as the behaviour trees' waits count it.</summary>
        internal static int Now
        {
            get { return DXGame.Current != null ? DXGame.Current.GameTimeInt : Environment.TickCount; }
        }
    }
}
