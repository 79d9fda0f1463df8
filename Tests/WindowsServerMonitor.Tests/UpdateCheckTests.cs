using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace WindowsServerMonitor.Tests
{
    /// <summary>
    /// The nightly update check against the update server stand-in (stubs/updateserver, served by
    /// Python's http.server), at 00:05 by faketime.
    /// </summary>
    public class UpdateCheckTests : IDisposable
    {
        private readonly string folder = TestFolder.create();
        private readonly string site = Path.Combine(Path.GetTempPath(), "wsm-site-" + Guid.NewGuid().ToString("N"));
        private readonly StringBuilder requests = new StringBuilder();
        private readonly Process server;

        public UpdateCheckTests()
        {
            // The code's fixed host is pointed at this machine by a setting.
            if (!File.ReadAllText("/etc/hosts").Contains(" updates.example"))
            {
                // Appends only when the entry is missing, so repeated runs add no duplicate lines;
                // this needs write access to /etc/hosts.
                File.AppendAllText("/etc/hosts", "127.0.0.1 updates.example\n");
            }
            string stubs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "updateserver");
            // A copy keeps the tests' edits, such as the version file below, away from the shared
            // files.
            copy(stubs, site);
            // -u leaves stderr unbuffered, and http.server logs each request there, so lines reach
            // the handler as they happen.
            server = start("python3", "-u -m http.server 80 --bind 127.0.0.1 --directory " + site);
            // Lines arrive on a reader thread; the lock keeps them from racing runAtMidnight's
            // read.
            server.ErrorDataReceived += (s, e) => { lock (requests) requests.AppendLine(e.Data); };
            server.BeginErrorReadLine();
            // Waits up to 50 tries of 100 ms, five seconds, for the server to serve a page.
            for (int i = 0; i < 50 && !answers(); i++) Thread.Sleep(100);
            Machine.setValue("SOFTWARE\\SolreTo", "Path", folder);
            // A licence file whose date has passed: the service runs free and reports its serial.
            File.WriteAllLines(Path.Combine(folder, "License.dat"), new[] { "CompanyName=TestCompany", "SerialNo=" + LicenseTests.PASSED_SERIAL });
        }

        public void Dispose()
        {
            server.Kill();
            Machine.deleteKey("SOFTWARE\\SolreTo");
            Directory.Delete(site, true);
            TestFolder.remove(folder);
        }

        private static void copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from)) copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        private static Process start(string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args);
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            return Process.Start(info);
        }

        private static bool answers()
        {
            // Any WebException, an error status included, counts as not ready yet.
            try { new WebClient().DownloadString("http://updates.example/UpdateLog.aspx"); return true; }
            catch (WebException) { return false; }
        }

        private string runAtMidnight()
        {
            // The fake clock reads 00:05 on the day after today, so the script runs as if just
            // past midnight.
            ProcessStartInfo info = new ProcessStartInfo("faketime", "\"" + DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") + " 00:05:00\" csharp " + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "update-check.cs"));
            info.UseShellExecute = false;
            // Mono's own sleeps need the real monotonic clock.
            info.EnvironmentVariables["FAKETIME_DONT_FAKE_MONOTONIC"] = "1";
            // The script is told where the service binary is through this variable.
            info.EnvironmentVariables["WSM_SERVICE"] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WindowsServerMonitorService.exe");
            // Waits at most 60 s; the pause after it lets the server's last log lines arrive.
            Process.Start(info).WaitForExit(60000);
            Thread.Sleep(1000);
            // The text holds every request since the server started, not just this run's.
            lock (requests) return requests.ToString();
        }

        [Fact]
        public void newer_version_fetches_and_runs_the_patcher_and_reports_it()
        {
            string log = runAtMidnight();
            Assert.Contains("GET /ServerMonitor/patcher.exe", log);
            // The query carries the licence file's company name and the version and build the
            // client reports.
            Assert.Contains("&c=TestCompany&b=110&v=3.0&u=Y&t=Y", log);
            Assert.Contains("patcher ran", File.ReadAllText(Path.Combine(folder, "Patches", "patcher.log")));
        }

        [Fact]
        public void same_version_reports_up_to_date()
        {
            // The server now offers the same version and build the client reports, so no patch is
            // due.
            File.WriteAllText(Path.Combine(site, "ServerMonitor", "version.txt"), "version:3.0\nbuilt:110\n");
            string log = runAtMidnight();
            Assert.Contains("&u=N&t=Y", log);
            Assert.DoesNotContain("patcher.exe", log);
            Assert.Contains("Application is uptodate", File.ReadAllText(Path.Combine(folder, "Logs", "Mainlog.txt")));
        }
    }
}
