// Stand-in for the DXVision engine: debug output.
using System.Diagnostics;

namespace DXVision
{
    public static class DXHelper_Console
    {
        /// <summary>Writes a formatted line to the debug output (shown while a debugger listens).</summary>
        public static void Debug_WriteLine(string format, params object[] args)
        {
            Debug.WriteLine(args == null || args.Length == 0 ? format : string.Format(format, args));
        }
    }
}
