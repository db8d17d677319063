/*
 * Runs the program's assembly under mono as a separate process and checks, through the process and
 * the log file, how far a plain start gets within four seconds.
 */
using System.Diagnostics;
using System.IO;
using Melridor;
using Xunit;

namespace GumNotes.Tests
{
    public class ProgramTests
    {
        // A start as a user stops at the beta message and creates no main window.
        [Fact]
        public void StartStopsAtTheBetaMessage()
        {
            Ui.Reset(true);
            string log = Logger.GetLogPath();
            // The old log length, or 0 without a log, marks where this run's text begins.
            long before = File.Exists(log) ? new FileInfo(log).Length : 0;
            Process p = Process.Start(new ProcessStartInfo("mono", "\"" + typeof(App).Assembly.Location + "\"") { UseShellExecute = false });
            try
            {
                Assert.False(p.WaitForExit(4000), "the beta message keeps the process waiting");
                string added = File.Exists(log) ? File.ReadAllText(log).Substring((int)before) : "";
                Assert.DoesNotContain("done creation", added);
            }
            finally
            {
                p.Kill();
            }
        }
    }
}
