using System;
using System.Diagnostics;
using System.Threading;
using Xunit;

namespace Security.Tests
{
    public class EditorTests
    {
        [Fact]
        public void TheEditorsStartOpensItsFormWithoutAnError()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            var start = new ProcessStartInfo("mono", "Security.exe -editor")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            };
            var log = new System.Text.StringBuilder();
            using (var editor = Process.Start(start))
            {
                editor.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
                editor.BeginErrorReadLine();
                editor.BeginOutputReadLine();
                Thread.Sleep(15000);
                bool running = !editor.HasExited;
                if (running)
                    editor.Kill();
                editor.WaitForExit();

                Assert.True(running, "the editor closed by itself: " + log);
                Assert.Contains("FMain Started", log.ToString());
                Assert.DoesNotContain("Exception", log.ToString());
            }
        }
    }
}
