/*
 * Runs Uninstall.exe under mono after symlinking /msiexec.exe to the file at
 * stubs/msiexec/msiexec, then checks the exact argument line written to the log file named by
 * MSIEXEC_LOG.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace Tests
{
    public class UninstallTests
    {
        // As the README: link the msiexec stand-in to /msiexec.exe (Mono's system folder is ""), run Uninstall.exe.
        [Fact]
        public void Uninstall_asks_msiexec_to_remove_the_product()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // Four ".." steps climb from the test's output folder to the folder that holds stubs.
            string stub = Path.GetFullPath(Path.Combine(bin, "../../../../stubs/msiexec/msiexec"));
            Process.Start("ln", "-sf \"" + stub + "\" /msiexec.exe").WaitForExit();
            string log = Path.GetTempFileName();
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "Uninstall.exe") + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["MSIEXEC_LOG"] = log;
            Process.Start(start).WaitForExit();
            // Polls up to 100 times, 100 ms apart (about ten seconds), until the log has content.
            for (int i = 0; i < 100 && new FileInfo(log).Length == 0; i++) Thread.Sleep(100);
            // Trim drops surrounding whitespace, such as a trailing newline, before the exact
            // comparison.
            Assert.Equal("/x {3D589803-C0F9-4625-94C4-52EBA00768AE} /qr", File.ReadAllText(log).Trim());
            File.Delete(log);
        }
    }
}
