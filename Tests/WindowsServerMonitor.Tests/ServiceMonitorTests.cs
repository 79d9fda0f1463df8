/*
 * Exercises the monitoring service's timer handlers and check methods in-process, feeding them the
 * settings files the configuration window writes. Results are read back from a local SMTP server,
 * the log files and the summary report. The window and the service object share one temporary
 * install folder, created first among the fields so the path is set before either is built. Static
 * alert flags and report tables outlive a single test, so the constructor resets them, and Dispose
 * disables every service timer before the folder goes. Several tests call a check six or seven
 * times to reach the alert, then once with a low value to get the back-to-normal mail.
 */
extern alias window;
extern alias service;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using netDumbster.smtp;
using Xunit;
using ConfigForm = window::SolreTo.ConfigForm;
using Service1 = service::ZenbeZa.Service1;
using ServiceVersion = service::ZenbeZa.VersionManager;

namespace WindowsServerMonitor.Tests
{
    /// <summary>
    /// The service's monitors through Service1's own handlers, with the settings the window
    /// writes and a real SMTP server on 127.0.0.1.
    /// </summary>
    public class ServiceMonitorTests : IDisposable
    {
        /// <summary>
        /// Field initializers run in declaration order: the folder sets the application path and
        /// working folder before the window and service exist, and the SMTP server is up before the
        /// constructor saves its port.
        /// </summary>
        protected readonly string folder = TestFolder.create();
        protected readonly SimpleSmtpServer smtp = SimpleSmtpServer.Start();
        protected readonly ConfigForm form = new ConfigForm();
        protected readonly Service1 svc = new Service1();

        public ServiceMonitorTests()
        {
            // Statics persist across tests; resetting trial mode, the report tables and the
            // already-notified and busy flags keeps one test's alert from silencing the next.
            ServiceVersion.isTrialMode = true;
            window::SolreTo.VersionManager.isTrialMode = true;
            service::ZenbeZa.ReportGenerator.ds = new DataSet("Report");
            service::ZenbeZa.ReportGenerator.dt = new DataTable("SummaryInfo");
            service::ZenbeZa.CpuUsageNotification.isAlreadyNotified = false;
            service::ZenbeZa.CpuUsageNotification.CPUBusy = false;
            service::ZenbeZa.MemUsageNotification.isAlreadyNotified = false;
            service::ZenbeZa.MemUsageNotification.MEMORYBusy = false;
            service::ZenbeZa.NetworkUsageNotification.isAlreadyNotified = false;
            service::ZenbeZa.NetworkUsageNotification.NetworkUBusy = false;
            // Every test starts with mail settings pointing at this SMTP server, no service
            // restarts and no weekly report.
            saveAccountSettings(false, false, "7");
        }

        public virtual void Dispose()
        {
            // These are System.Timers timers that fire on pool threads; disabling all ten stops a
            // tick from landing after the folder below is removed.
            foreach (string timer in new[] { "tm_Services", "tm_CPUUsage", "tm_MemoryUsage", "tm_DiskUsage", "tm_Main", "tm_WeeklyTimer", "tm_license", "tm_update", "tm_NetworkUsage", "tm_starter" })
            {
                ((System.Timers.Timer)Reflect.field(svc, timer)).Enabled = false;
            }
            smtp.Stop();
            form.Dispose();
            TestFolder.remove(folder);
        }

        /// <summary>
        /// Fills and saves the Notifications page as a user does.
        /// </summary>
        protected void saveAccountSettings(bool restartServices, bool weeklyReport, string days)
        {
            ((TextBox)Reflect.field(form, "txt_To")).Text = "admin@example.test";
            ((TextBox)Reflect.field(form, "txt_Server")).Text = "127.0.0.1";
            ((TextBox)Reflect.field(form, "txt_port")).Text = smtp.Configuration.Port.ToString();
            ((TextBox)Reflect.field(form, "txt_FServer")).Text = "testserver";
            ((TextBox)Reflect.field(form, "txt_SenderEmail")).Text = "monitor@example.test";
            ((CheckBox)Reflect.field(form, "chk_serviceRestart")).Checked = restartServices;
            ((CheckBox)Reflect.field(form, "chk_weeklyReport")).Checked = weeklyReport;
            ((NumericUpDown)Reflect.field(form, "txt_Days")).Text = days;
            // The save goes through the page's own handler, so the service later reads settings in
            // the layout the window writes.
            Reflect.raise(form, "button3_Click");
        }

        protected string[] subjects()
        {
            // Mails go out just before this is called; the pause lets the server finish receiving
            // them before the subjects are read.
            Thread.Sleep(300);
            return smtp.ReceivedEmail.Select(m => m.Subject).ToArray();
        }

        protected string log(string name)
        {
            string path = Path.Combine(folder, "Logs", name);
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        protected string report()
        {
            return File.ReadAllText(Path.Combine(folder, "Reports", "summary.xml"));
        }

        [Fact]
        public void start_reads_the_install_path_runs_free_and_starts_the_monitors()
        {
            Machine.setValue("SOFTWARE\\SolreTo", "Path", folder);
            // Clearing the path first means the assertion below proves OnStart read it from the
            // registry.
            service::ZenbeZa.GlobalParameters.APPLICATION_PATH = "";
            // The string array is wrapped so it arrives as the single argument; passed bare, C#
            // would take it as the whole params array, count zero arguments and match no OnStart.
            Reflect.call(svc, "OnStart", new object[] { new string[0] });
            Assert.Equal(folder, service::ZenbeZa.GlobalParameters.APPLICATION_PATH);
            Assert.Contains("Running in Trial Mode", log("Application_" + DateTime.Now.ToString("MMyyyy") + ".log"));

            // The starter tick turns on the monitors; the CPU timer then runs every 600000 ms, ten
            // minutes.
            Reflect.raise(svc, "tm_starter_Elapsed");
            System.Timers.Timer cpu = (System.Timers.Timer)Reflect.field(svc, "tm_CPUUsage");
            Assert.True(cpu.Enabled);
            Assert.Equal(600000, cpu.Interval);
            Assert.Contains("Service Started", log("Servicelog.txt"));
            Assert.True(File.Exists(Path.Combine(folder, "Config", "EnableDisable.xml")));

            // Without its Logs folder the service goes on; its log lines are lost.
            Directory.Delete(Path.Combine(folder, "Logs"), true);
            // A second starter tick with no Logs folder must neither throw nor recreate the
            // folder.
            Reflect.raise(svc, "tm_starter_Elapsed");
            Assert.False(Directory.Exists(Path.Combine(folder, "Logs")));
            Machine.deleteKey("SOFTWARE\\SolreTo");
        }

        [Fact]
        public void cpu_above_the_limit_for_the_duration_mails_once_then_normal()
        {
            svc.createCpuCounter();
            bool busy = true;
            // One spinning thread per processor pushes CPU use close to full for the samples
            // below.
            Thread[] load = Enumerable.Range(0, Environment.ProcessorCount).Select(i => new Thread(() => { while (busy) { } })).ToArray();
            foreach (Thread t in load) t.Start();
            // Seven samples 300 ms apart keep the reading above the limit across several checks,
            // yet only one High mail may go out.
            for (int i = 0; i < 7; i++)
            {
                Thread.Sleep(300);
                Reflect.raise(svc, "tm_CPUUsage_Elapsed");
            }
            busy = false;
            Assert.Single(subjects(), s => s.Contains("CPU Usage is High"));
            Assert.Contains("CPU Usage is High", report());

            // A reading of zero brings CPU back under the limit and sends the Normal mail.
            Reflect.call(svc, "checkCpuUsage", 0f);
            Assert.Contains(subjects(), s => s.Contains("CPU Usage Normal"));

            // An alert the mail server could not take goes out on the next tick.
            ((TextBox)Reflect.field(form, "txt_port")).Text = "1";
            Reflect.raise(form, "button3_Click");
            for (int i = 0; i < 6; i++)
            {
                Reflect.call(svc, "checkCpuUsage", 50f);
            }
            // Restoring the real settings lets the next reading send the held alert, making two
            // High mails in all.
            saveAccountSettings(false, false, "7");
            Reflect.call(svc, "checkCpuUsage", 50f);
            Assert.Equal(2, subjects().Count(s => s.Contains("CPU Usage is High")));
        }

        [Fact]
        public void used_memory_is_total_less_available_and_above_the_limit_mails()
        {
            Reflect.call(svc, "getTotalMemory");
            svc.createRamCounter();
            for (int i = 0; i < 6; i++)
            {
                // Six ticks reach the alert; each logs used memory as TotMem minus AvaMem.
                Reflect.raise(svc, "tm_MemoryUsage_Elapsed");
            }
            long total = (long)Reflect.field(svc, "TotMem");
            long available = (long)Reflect.field(svc, "AvaMem");
            Assert.True(available > 0 && available < total);
            // For example, a total of 8000 with 3000 available logs 5000.
            Assert.Contains("Current Usage Memory = " + (total - available), log("Memorylog.txt"));
            Assert.Single(subjects(), s => s.Contains("Memory Usage is High"));
            Assert.Contains("Memory Usage is HIGH", report());

            // With available equal to total, used memory is zero, so the next check sends the
            // Normal mail.
            Reflect.set(svc, "AvaMem", total);
            Reflect.call(svc, "checkMemoryUsage");
            Assert.Contains(subjects(), s => s.Contains("Memory Usage is Normal"));
        }

        [Fact]
        public void network_share_above_the_limit_mails_then_normal()
        {
            Reflect.call(svc, "getNetworkSpeed");
            Reflect.raise(svc, "tm_NetworkUsage_Elapsed");
            Assert.Contains("Download Speed", log("Networklog.txt"));
            // On a gigabit link 50 KB/s each way is 800 of 1,000,000 kbit/s.
            service::ZenbeZa.NetworkSpeed.FormatSpeed(1000000000, "bps");
            // The third argument makes xUnit compare after rounding both values to three decimals.
            Assert.Equal(0.08, service::ZenbeZa.NetworkSpeed.FormatPercentage(50, 50), 3);
            for (int i = 0; i < 6; i++)
            {
                // Six readings of 50 reach the alert and send exactly one High mail.
                Reflect.call(svc, "checkNetworkUsage", 50.0);
            }
            Assert.Single(subjects(), s => s.Contains("Network Usage is High"));
            // Zero usage brings the network back under the limit, and the report records NORMAL.
            Reflect.call(svc, "checkNetworkUsage", 0.0);
            Assert.Contains(subjects(), s => s.Contains("Network Usage is Normal"));
            Assert.Contains("Network Usage is NORMAL", report());
        }

        [Fact]
        public void changed_settings_and_flags_are_picked_up_while_running()
        {
            // Ticking all five boxes on the window enables every monitor for the starter tick.
            foreach (string box in new[] { "chkService", "chkCpu", "chkMemory", "chkDisk", "chkNetwork" })
            {
                ((CheckBox)Reflect.field(form, box)).Checked = true;
            }
            Reflect.raise(svc, "tm_starter_Elapsed");
            Thread.Sleep(1100);
            Reflect.call(form, "saveCPUUsage");
            ((CheckBox)Reflect.field(form, "chkNetwork")).Checked = false;
            // Unchecking the network box alone is enough here: the main tick logs reading the CPU
            // file, logs the network timer as disabled and stops that timer.
            Reflect.raise(svc, "tm_Main_Elapsed");
            Assert.Contains("CPU File Readed", log("Mainlog.txt"));
            Assert.Contains("Network Timer Is Disabled", log("Mainlog.txt"));
            Assert.False(((System.Timers.Timer)Reflect.field(svc, "tm_NetworkUsage")).Enabled);
        }
    
        [Fact]
        public void summary_mail_every_n_days_lists_the_report_lines_under_headings()
        {
            // Weekly report on, sent every 7 days.
            saveAccountSettings(false, true, "7");
            Machine.deleteKey("SOFTWARE\\SolreTo");
            // The id value is milliseconds since the Unix epoch, set 8 days back: with 7 days
            // chosen, 8 exceeds 7 and a report is due.
            Machine.setValue("SOFTWARE\\SolreTo", "id", ((ulong)(DateTime.UtcNow.AddDays(-8) - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString());
            // Rereads the account settings so the weekly report option takes effect.
            Reflect.call(svc, "checkingAccountSettings");
            for (int i = 0; i < 6; i++)
            {
                // Six CPU alerts put a CPU line into the report.
                Reflect.call(svc, "checkCpuUsage", 50f);
            }
            // Two ticks in a row must still send only one report, as the first stores
            // lastReportSent.
            Reflect.raise(svc, "tm_WeeklyTimer_Elapsed");
            Reflect.raise(svc, "tm_WeeklyTimer_Elapsed");
            Thread.Sleep(300);
            SmtpMessage[] reports = smtp.ReceivedEmail.Where(m => m.Subject.Contains("Monitoring Report for testserver")).ToArray();
            Assert.Single(reports);
            string body = reports[0].MessageParts[0].BodyData;
            Assert.Contains("<h4><u>CPU</u></h4><table", body);
            Assert.Contains("testserver CPU Usage is High", body);
            // A section with no lines shows a no-abnormal-activity note instead of a table.
            Assert.Contains("<h4><u>Memory</u></h4><br>No abnormal activity", body);
            Assert.NotNull(Machine.value("SOFTWARE\\SolreTo", "lastReportSent"));

            // Ten report lines still go out in lines of at most 998 characters, as SMTP wants.
            for (int i = 0; i < 10; i++)
            {
                service::ZenbeZa.ReportGenerator.addSummary(service::ZenbeZa.ReportGenerator.SERVICE, "Demo Web Server Service Has Stopped on testserver", DateTime.Now.ToString());
            }
            // Resetting lastReportSent to the id value puts the last report eight days back, so
            // the next tick is due again.
            Machine.setValue("SOFTWARE\\SolreTo", "lastReportSent", Machine.value("SOFTWARE\\SolreTo", "id"));
            Reflect.raise(svc, "tm_WeeklyTimer_Elapsed");
            Thread.Sleep(300);
            // The server keeps its mails unordered: the new report is the one with the services.
            SmtpMessage tenLines = smtp.ReceivedEmail.Single(m => m.Subject.Contains("Monitoring Report for testserver") && m.Data.Contains("Services</u></h4><table"));
            // Splitting on the line text gives one more piece than there are matches, hence the
            // minus one: ten lines give eleven pieces.
            Assert.Equal(10, tenLines.MessageParts[0].BodyData.Split(new[] { "Demo Web Server Service Has Stopped" }, StringSplitOptions.None).Length - 1);
            // Lines are split on LF with any trailing CR trimmed, so each is measured without its
            // line ending.
            Assert.DoesNotContain(tenLines.Data.Split('\n'), line => line.TrimEnd('\r').Length > 998);
            // The report files are listed beside summary.xml.
            new service::ZenbeZa.ReportGenerator().getReportFiles();
            Machine.deleteKey("SOFTWARE\\SolreTo");
        }

        [Fact]
        public void hourly_licence_check_keeps_free_mode_and_writes_it_to_the_registry()
        {
            // isTrialMode is forced off before each tick; the tick must set it back and write
            // Trial as True.
            Machine.setValue("SOFTWARE\\SolreTo", "version", "3.0");
            ServiceVersion.isTrialMode = false;
            Reflect.raise(svc, "tm_license_Elapsed");
            Assert.Equal("True", Machine.value("SOFTWARE\\SolreTo", "Trial"));
            // Even with a licence file carrying this serial, the tick keeps free mode.
            File.WriteAllLines(Path.Combine(folder, "License.dat"), new[] { "SerialNo=" + LicenseTests.PASSED_SERIAL });
            ServiceVersion.isTrialMode = false;
            Reflect.raise(svc, "tm_license_Elapsed");
            Assert.True(ServiceVersion.isTrialMode);
            Assert.Equal("True", Machine.value("SOFTWARE\\SolreTo", "Trial"));
            Machine.deleteKey("SOFTWARE\\SolreTo");
        }
    
        [Fact]
        public void stopped_monitored_service_mails_is_restarted_and_mails_again()
        {
            Machine.register("wsmtest1", "WSM Test One", "sleep 300", 3);
            try
            {
                // Restarting stopped services is turned on for this test.
                saveAccountSettings(true, false, "7");
                form.loadSystemServices();
                ((ListView)Reflect.field(form, "lst_Services")).Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == "wsmtest1").Checked = true;
                form.saveMonitoringList();
                // The service rereads the monitoring list the window just saved.
                Reflect.call(svc, "readServiceFile");
                // First tick: the stopped service is mailed, added to the report and restarted.
                Reflect.raise(svc, "tm_Services_Elapsed");
                Assert.Contains("WSM Test One Service Has Stopped on testserver", subjects()[0]);
                Assert.Contains("WSM Test One Service Has Stopped", report());
                Assert.Equal("Running", Machine.status("wsmtest1"));
                // The second tick finds it running again and mails the restart.
                Reflect.raise(svc, "tm_Services_Elapsed");
                Assert.Contains(subjects(), s => s.Contains("WSM Test One Service Has Restarted on testserver"));
            }
            finally
            {
                Machine.unregister("wsmtest1");
            }
        }

        [Fact]
        public void fixed_drive_under_its_free_space_limit_mails_then_normal()
        {
            // Both drives go into the saved settings; the first is then removed, so reading must
            // pass over a missing drive and still watch the second.
            string gone = Machine.mountDrive(100);
            string drive = Machine.mountDrive(3000);
            try
            {
                Reflect.call(form, "loadDrives");
                form.saveDiskUsageDefaultSettings();
                // A drive the settings list before this one is gone.
                Machine.unmountDrive(gone);
                Reflect.call(svc, "readDiskData");
                // The free edition's limit is 2048 MB free: fill the 3 GB drive past it.
                Machine.run("fallocate", "-l 1500M " + drive + "/fill");
                Reflect.raise(svc, "tm_DiskUsage_Elapsed");
                Assert.Single(subjects(), s => s.Contains("Limit Exceeded for Drive " + drive + " On testserver"));
                File.Delete(drive + "/fill");
                // With the file gone, free space is back above 2048 and the Normal mail follows.
                Reflect.raise(svc, "tm_DiskUsage_Elapsed");
                Assert.Contains(subjects(), s => s.Contains("Drive " + drive + " Limit Back to Normal On testserver"));
            }
            finally
            {
                Machine.unmountDrive(drive);
            }
        }
    }
}
