// Stand-in for the DXVision engine: the engine's log, written to the console error stream and to DXVision.log in
// the program's folder.
using System;
using System.IO;

namespace DXVision
{
    public static class DXLog
    {
        static readonly object sync = new object();
        static string file;

        public static void Write(string message)
        {
            Append(message);
        }

        public static void Write(string message, Exception exception)
        {
            Append(message + Environment.NewLine + exception);
        }

        /// <summary>An error with its exception, a title, a hint for the user and the code that identifies where it happened.</summary>
        public static void Write(string message, Exception exception, string title, string hint = null, int code = 0)
        {
            Append("[" + code + "] " + title + ": " + message + (hint != null ? " (" + hint + ")" : "") + Environment.NewLine + exception);
        }

        static void Append(string text)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text;
            lock (sync)
            {
                Console.Error.WriteLine(line);
                try
                {
                    if (file == null)
                        file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DXVision.log");
                    File.AppendAllText(file, line + Environment.NewLine);
                }
                catch (Exception)
                {
                    // A log that cannot be written does not stop the game.
                }
            }
        }
    }
}
