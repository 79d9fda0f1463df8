/*
 * Drives the configuration window's service, disk and tray handlers against real registered
 * services, the registry and mounted drives, and checks what they leave behind. Each test calls
 * private handlers through Reflect in the order a user's clicks would fire them. A ModalCloser
 * closes any message box and records its text, so a test can count or match alerts. The window,
 * its install folder and restart come from the base fixture. Dispose unregisters every service
 * name these tests register or install and drops the program's registry key, so a failed test does
 * not leak into the next.
 */
extern alias window;
extern alias service;
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ConfigForm = window::SolreTo.ConfigForm;

namespace WindowsServerMonitor.Tests
{
    /// <summary>
    /// The jobs that go through the service manager, the installer helper and WMI.
    /// </summary>
    public class ServiceManagerTests : WindowFixture
    {
        /// <summary>
        /// xUnit disposes each test's instance after it runs, pass or fail, so this cleanup also
        /// follows a test that stopped midway.
        /// </summary>
        public override void Dispose()
        {
            foreach (string name in new[] { "wsmtest1", "wsmtest2", "wsmtest3", "WindowsServerMonitor" })
            {
                Machine.unregister(name);
            }
            Machine.deleteKey("SOFTWARE\\SolreTo");
            base.Dispose();
        }

        private ListViewItem item(string serviceName)
        {
            // Column 2 holds the service name and column 1 its status; Single throws when no row,
            // or more than one row, carries the name, so a missing service fails the test here.
            return control<ListView>("lst_Services").Items.Cast<ListViewItem>().Single(i => i.SubItems[2].Text == serviceName);
        }

        private void select(string serviceName)
        {
            ListView list = control<ListView>("lst_Services");
            // Mono's ListView keeps a selection only once it has a window handle.
            IntPtr handle = list.Handle;
            // Clearing first leaves the named row as the only selection, so the start and stop
            // handlers act on it and not on a row picked earlier.
            list.SelectedItems.Clear();
            item(serviceName).Selected = true;
            list.FocusedItem = item(serviceName);
        }

        private string log(string name)
        {
            string path = Path.Combine(folder, "Logs", name);
            // A missing log reads as empty, so a polling Contains check just keeps waiting instead
            // of throwing.
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        [Fact]
        public void first_run_makes_folders_key_and_settings_then_installs_and_starts_the_service()
        {
            // With Config gone the load handler meets a first run; the asserts below check that it
            // recreates the folder and the default settings.
            Directory.Delete(Path.Combine(folder, "Config"));
            // The service executable sits in the install folder, so the ImagePath asserted below
            // must point there.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WindowsServerMonitorService.exe"), Path.Combine(folder, "WindowsServerMonitorService.exe"));
            using (ModalCloser closer = new ModalCloser(form))
            {
                Reflect.call(form, "ConfigForm_Load", null, EventArgs.Empty);
                // A first run must show no message box at all.
                Assert.Empty(closer.seen);
            }
            Assert.True(Directory.Exists(Path.Combine(folder, "Config")));
            Assert.Equal(folder, Machine.value("SOFTWARE\\SolreTo", "Path"));
            Assert.Equal("lanmanworkstation", saved("Services.xml", 0));
            Assert.Equal("50", saved("cpuUsage.xml", 0));
            Assert.Equal(Path.Combine(folder, "WindowsServerMonitorService.exe"), Machine.value(Machine.SERVICES + "\\WindowsServerMonitor", "ImagePath"));
            Assert.Equal("Running", Machine.status("WindowsServerMonitor"));
            // The service's own start found the install path on this very first start.
            string appLog = "Application_" + DateTime.Now.ToString("MMyyyy") + ".log";
            // The service runs as its own process, so its log is polled: up to 100 tries of 100
            // ms, ten seconds in all.
            for (int i = 0; i < 100 && !log(appLog).Contains("Running in Trial Mode"); i++) Thread.Sleep(100);
            Assert.Contains("Running in Trial Mode", log(appLog));

            // A later run only starts it.
            new window::System.ServiceProcess.ServiceController("WindowsServerMonitor").Stop();
            restart();
            // Config now exists and the service is stopped, so this load only has to start it
            // again.
            Reflect.call(form, "ConfigForm_Load", null, EventArgs.Empty);
            Assert.Equal("Running", Machine.status("WindowsServerMonitor"));
        }

        [Fact]
        public void uninstall_step_unregisters_the_service_and_removes_the_key()
        {
            string exe = Path.Combine(folder, "WindowsServerMonitorService.exe");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WindowsServerMonitorService.exe"), exe);
            // Installs the service directly, without the window, so only the uninstall path is
            // under test.
            window::System.Configuration.Install.ManagedInstallerClass.InstallHelper(new[] { exe });
            Machine.setValue("SOFTWARE\\SolreTo", "Path", folder);
            Assert.True(Machine.exists(Machine.SERVICES + "\\WindowsServerMonitor"));
            // InstallUtil.exe and ServiceUninstaller.dll are named relative to the test binaries'
            // folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Machine.run("mono", "InstallUtil.exe /u ServiceUninstaller.dll");
            Assert.False(Machine.exists(Machine.SERVICES + "\\WindowsServerMonitor"));
            Assert.False(Machine.exists("SOFTWARE\\SolreTo"));
        }

        [Fact]
        public void services_page_lists_saves_two_in_free_edition_and_starts_and_stops()
        {
            Machine.register("wsmtest1", "WSM Zulu", "sleep 300", 3);
            Machine.register("wsmtest2", "WSM Alpha", "sleep 300", 3);
            Machine.register("wsmtest3", "WSM Disabled", "sleep 300", 4);
            form.loadSystemServices();
            Assert.Equal("Stopped", item("wsmtest1").SubItems[1].Text);
            using (ModalCloser closer = new ModalCloser(form))
            {
                // Three ticked services exceed what the free edition saves: one message box
                // appears and no Services.xml is written.
                item("wsmtest1").Checked = item("wsmtest2").Checked = item("wsmtest3").Checked = true;
                form.saveMonitoringList();
                Assert.Single(closer.seen);
                Assert.False(File.Exists(Path.Combine(folder, "Config", "Services.xml")));
                // With two ticked the save goes through, and a restart and reload show the ticks
                // read back from the file.
                item("wsmtest3").Checked = false;
                form.saveMonitoringList();
                restart();
                form.loadSystemServices();
                Assert.True(item("wsmtest1").Checked && item("wsmtest2").Checked && !item("wsmtest3").Checked);

                select("wsmtest1");
                // Only the selected service starts; the other ticked one stays stopped.
                Reflect.raise(form, "startToolStrip_MenuItem_Click");
                Assert.Equal("Running", Machine.status("wsmtest1"));
                Assert.Equal("Stopped", Machine.status("wsmtest2"));
                Reflect.raise(form, "stopToolStrip_MenuItem_Click");
                Assert.Equal("Stopped", Machine.status("wsmtest1"));

                select("wsmtest3");
                // Starting the disabled service fails and surfaces as an Alert message box, which
                // the closer records.
                Reflect.raise(form, "startToolStrip_MenuItem_Click");
                Assert.Contains(closer.seen, s => s.StartsWith("Alert !"));
            }
        }

        [Fact]
        public void disk_page_lists_fixed_drives_and_saves_the_picked_drive_limit()
        {
            string drive = Machine.mountDrive(8);
            try
            {
                Reflect.call(form, "loadDrives");
                Reflect.call(form, "getDriveDiskInfo");
                ListViewItem row = control<ListView>("listView2").Items.Cast<ListViewItem>().Single(i => i.Text == drive);
                // Column 1 carries a size in MB and column 4 the default limit of 2048.
                Assert.EndsWith(" MB", row.SubItems[1].Text);
                Assert.Equal("2048", row.SubItems[4].Text);
                // The free edition pins the limit; a drive other than the first is picked.
                using (ModalCloser closer = new ModalCloser(form))
                {
                    // Setting Text and then raising the change handler mimics a user picking the
                    // drive.
                    control<ComboBox>("cmb_Drives").Text = drive;
                    Reflect.raise(form, "cmb_Drives_SelectedIndexChanged");
                    Reflect.raise(form, "btn_Disk_Click");
                    Assert.Empty(closer.seen);
                }
                System.Data.DataSet ds = new System.Data.DataSet();
                ds.ReadXml(Path.Combine(folder, "Config", "diskUsage.xml"));
                // Column 0 of diskUsage.xml holds the drive and column 1 its limit; the saved
                // limit stays at the pinned 2048.
                Assert.Equal("2048", ds.Tables[0].Rows.Cast<System.Data.DataRow>().Single(r => r[0].ToString() == drive)[1]);
                Assert.Contains(control<ListView>("listView2").Items.Cast<ListViewItem>(), i => i.Text == drive);
            }
            finally
            {
                Machine.unmountDrive(drive);
            }
        }

        [Fact]
        public void tray_item_turns_the_monitoring_service_off_and_on()
        {
            // Registered but not started, so the tray menu should offer to enable it.
            Machine.register("WindowsServerMonitor", "Windows Server Monitor", "sleep 300", 2);
            // The Opening handler sets the item's text from the service's current state.
            Reflect.call(form, "cm_systray_Opening", null, null);
            Assert.Equal("Enable Windows Server Monitor", control<ToolStripMenuItem>("enableSolreToToolStripMenuItem").Text);
            Reflect.raise(form, "enableSolreToToolStripMenuItem_Click");
            Assert.Equal("Running", Machine.status("WindowsServerMonitor"));
            Assert.Equal("Disable Windows Server Monitor", control<ToolStripMenuItem>("enableSolreToToolStripMenuItem").Text);
            // A second click on the same item stops the service again.
            Reflect.raise(form, "enableSolreToToolStripMenuItem_Click");
            Assert.Equal("Stopped", Machine.status("WindowsServerMonitor"));
        }
    }
}
