// Stand-in for the DXVision engine: environment helpers (a millisecond clock, the program's version, tick counting
// for timing logs).
using System;
using System.Diagnostics;
using System.Reflection;

namespace DXVision
{
    public static class DXHelper_Environment
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        [ThreadStatic] static double countingStart;

        /// <summary>Milliseconds since the program started (fractional).</summary>
        public static double Ticks { get { return clock.Elapsed.TotalMilliseconds; } }

        /// <summary>The version of the program (the entry assembly).</summary>
        public static Version ExecutableVersion
        {
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version; }
        }

        public static void BeginTickCounting()
        {
            countingStart = Ticks;
        }

        /// <summary>Logs the milliseconds since BeginTickCounting when they reach minMs.</summary>
        public static void ShowTickCount(string label, double minMs)
        {
            double elapsed = Ticks - countingStart;
            if (elapsed >= minMs)
                DXLog.Write(label + " " + elapsed.ToString("0.0") + " ms");
        }
    }
}
