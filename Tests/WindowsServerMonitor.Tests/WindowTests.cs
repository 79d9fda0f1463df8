/*
 * Drives the settings window's pages in trial mode by calling the form's private loaders and
 * raising its event handlers through Reflect. It then checks the XML and text files written under
 * the fixture's Config folder, the controls after restart() has the loader fill a new ConfigForm,
 * and the messages collected in closer.seen. Most tests follow save, restart, load, so a page's
 * saving handler and its loader must agree on file and column layout. A few tests start the window
 * as a separate mono process, set BROWSER, or change registry keys and services through Machine.
 * Members are named as strings, so renaming one in the form breaks a test only when it runs.
 */
extern alias window;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using netDumbster.smtp;
using Xunit;
using ConfigForm = window::SolreTo.ConfigForm;
using WindowVersion = window::SolreTo.VersionManager;

namespace WindowsServerMonitor.Tests
{
    /// <summary>
    /// The settings window's pages through the form's own handlers.
    /// </summary>
    public class WindowTests : WindowFixture
    {
        [Fact]
        public void cpu_page_saves_and_shows_the_free_edition_limit_again()
        {
            // The loader runs before the save handler, so the handler saves what the loader put
            // into the controls.
            Reflect.call(form, "loadCpuUsageFile");
            Reflect.raise(form, "btn_CpuUsage_Click");
            Assert.Equal("100", saved("cpuUsage.xml", 0));
            Assert.Equal("30", saved("cpuUsage.xml", 1));
            // After restart the loader is expected to show 10 in txt_CPUDuration although column 1
            // of the saved row is 30, so the shown value is not simply echoed from the file.
            restart();
            Reflect.call(form, "loadCpuUsageFile");
            Assert.Equal(100, value("txt_CpuLimit"));
            Assert.Equal(10, value("txt_CPUDuration"));
        }

        [Fact]
        public void memory_page_shows_the_total_and_pins_the_limit_to_it()
        {
            // getTotalMemory is expected to leave the machine's memory, in MB, in the private
            // field totmemory and in lbl_TotMem.
            Reflect.call(form, "getTotalMemory");
            long total = (long)Reflect.field(form, "totmemory");
            // Takes the first /proc/meminfo line to be MemTotal and divides its kB figure with
            // integer division: "MemTotal: 16318892 kB" gives 16318892 / 1024 = 15936 MB.
            long meminfo = long.Parse(File.ReadAllLines("/proc/meminfo")[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) / 1024;
            Assert.Equal(meminfo, total);
            Assert.Equal(total + " MB", control<Label>("lbl_TotMem").Text);
            Reflect.call(form, "loadmemUsageFile");
            // With the limit pinned to the total, saving is expected to write the total itself as
            // column 0, for example 15936.
            Reflect.raise(form, "btn_Memusage_Click");
            Assert.Equal(total.ToString(), saved("memUsage.xml", 0));
            Assert.Equal(10, value("txt_MemoryDuration"));
        }

        [Fact]
        public void network_page_saves_and_shows_the_free_edition_limit_again()
        {
            Reflect.call(form, "loadNetworkUsageFile");
            Reflect.raise(form, "btn_NetworkUsage_Click_1");
            Assert.Equal("100", saved("networkUsage.xml", 0));
            Assert.Equal("20", saved("networkUsage.xml", 1));
            // As on the CPU page, the reloaded duration is expected to be 10 although column 1 of
            // the saved row is 20.
            restart();
            Reflect.call(form, "loadNetworkUsageFile");
            Assert.Equal(10, value("txt_NetworkDuration"));
        }

        [Fact]
        public void free_edition_threshold_click_shows_the_free_mode_message()
        {
            using (ModalCloser closer = new ModalCloser(form))
            {
                // In trial mode a click on the CPU limit box is expected to open a message
                // containing "Trail Mode", spelled exactly as the assertion spells it.
                Reflect.raise(form, "txt_CpuLimit_Click");
                Assert.Contains(closer.seen, s => s.Contains("Trail Mode"));
            }
        }

        [Fact]
        public void notifications_page_is_saved_shown_again_and_tested_against_the_mail_server()
        {
            // The port is read from the server's Configuration, so the test follows whatever port
            // the server listens on.
            SimpleSmtpServer smtp = SimpleSmtpServer.Start();
            control<TextBox>("txt_To").Text = "admin@example.test";
            control<TextBox>("txt_textmessage").Text = "5550100@sms.example.test";
            control<TextBox>("txt_Server").Text = "127.0.0.1";
            control<TextBox>("txt_port").Text = smtp.Configuration.Port.ToString();
            control<TextBox>("txt_UId").Text = "user";
            control<TextBox>("txt_Pass").Text = "secret";
            control<TextBox>("txt_FServer").Text = "testserver";
            control<TextBox>("txt_SenderEmail").Text = "monitor@example.test";
            control<CheckBox>("chk_weeklyReport").Checked = true;
            control<NumericUpDown>("txt_Days").Value = 3;
            control<CheckBox>("chk_serviceRestart").Checked = true;
            // button3_Click saves the account settings; restart and retrieveAccountSettings then
            // check that they come back in a new form.
            Reflect.raise(form, "button3_Click");
            restart();
            Reflect.call(form, "retrieveAccountSettings");
            Assert.Equal("5550100@sms.example.test", control<TextBox>("txt_textmessage").Text);
            Assert.Equal(smtp.Configuration.Port.ToString(), control<TextBox>("txt_port").Text);
            Assert.Equal("3", control<NumericUpDown>("txt_Days").Text);
            Assert.True(control<CheckBox>("chk_weeklyReport").Checked && control<CheckBox>("chk_serviceRestart").Checked);

            using (ModalCloser closer = new ModalCloser(form))
            {
                // User and password are cleared before the test send, so the message goes to the
                // local server with empty credentials.
                control<TextBox>("txt_UId").Text = "";
                control<TextBox>("txt_Pass").Text = "";
                Reflect.raise(form, "btn_Test_Click_1");
                Assert.Contains(closer.seen, s => s.Contains("Test successful"));
                // Gives the server time to record the message before ReceivedEmail is read;
                // Single() fails on no message or on more than one.
                Thread.Sleep(300);
                Assert.Equal("Test Message From testserver", smtp.ReceivedEmail.Single().Subject);
                // A non-numeric port is expected to make the same handler report failure through a
                // message.
                control<TextBox>("txt_port").Text = "not a port";
                Reflect.raise(form, "btn_Test_Click_1");
                Assert.Contains(closer.seen, s => s.Contains("Test Unsuccessful"));
            }
            smtp.Stop();
        }

        [Fact]
        public void email_text_window_saves_the_texts_the_service_reads()
        {
            window::SolreTo.EmailSettings settings = new window::SolreTo.EmailSettings();
            // Show is called before any field is read; the second instance is also expected to
            // show the saved subject once shown.
            settings.Show();
            ((TextBox)Reflect.field(settings, "txt_Subject")).Text = "[ACME]";
            ((TextBox)Reflect.field(settings, "txt_Body")).Text = "Call the admin.";
            Reflect.raise(settings, "btn_Save_Click");
            // Subject and body go to separate plain text files, compared exactly, so no trailing
            // newline may be written.
            Assert.Equal("[ACME]", File.ReadAllText(Path.Combine(folder, "Config", "emailsubject.txt")));
            Assert.Equal("Call the admin.", File.ReadAllText(Path.Combine(folder, "Config", "emailbody.txt")));
            window::SolreTo.EmailSettings again = new window::SolreTo.EmailSettings();
            again.Show();
            Assert.Equal("[ACME]", ((TextBox)Reflect.field(again, "txt_Subject")).Text);
            again.Close();
        }

        [Fact]
        public void monitoring_check_boxes_write_the_flags_and_show_them_again()
        {
            // No save handler is raised: setting Checked alone is expected to write
            // EnableDisable.xml.
            control<CheckBox>("chkService").Checked = true;
            control<CheckBox>("chkDisk").Checked = true;
            control<CheckBox>("chkNetwork").Checked = true;
            Assert.Equal("True", saved("EnableDisable.xml", 0));
            Assert.Equal("False", saved("EnableDisable.xml", 1));
            Assert.Equal("True", saved("EnableDisable.xml", 4));
            restart();
            Reflect.call(form, "loadEnableDisable");
            Assert.True(control<CheckBox>("chkDisk").Checked);
            // chkCpu was never checked, so it must load as unchecked.
            Assert.False(control<CheckBox>("chkCpu").Checked);
        }

        [Fact]
        public void about_page_shows_version_and_purchase_text_and_opens_the_licence_window()
        {
            Reflect.call(form, "fillDataForAboutTab");
            // Compared exactly, including the two spaces before "Built".
            Assert.Equal("Windows Server Monitor Version 3.0,  Built 112", control<Label>("lbl_aboutlabel").Text);
            Assert.Equal("For purchase go to:", control<Label>("lbl_purchaselabel").Text);
            using (ModalCloser closer = new ModalCloser(form))
            {
                // The licence button is expected to open a window whose text contains the purchase
                // page address.
                Reflect.raise(form, "btn_licenseInfo_Click_1");
                Assert.Contains(closer.seen, s => s.Contains("PurchaseLanding.aspx"));
            }
        }

        [Fact]
        public void about_page_web_address_is_handed_to_the_browser()
        {
            // xdg-open hands a web address to the browser that BROWSER names: here a recorder.
            string record = Path.Combine(folder, "browser.txt");
            // The script appends its first argument and a newline to browser.txt, so the expected
            // text is the address plus "\n"; a second open would add a second line.
            File.WriteAllText(Path.Combine(folder, "browser.sh"), "echo \"$1\" >> " + record + "\n");
            Environment.SetEnvironmentVariable("BROWSER", "/bin/sh " + Path.Combine(folder, "browser.sh"));
            try
            {
                Reflect.raise(form, "lbl_webadd_Click");
                // The browser runs apart from the test, so the test polls up to 100 × 100 ms (10
                // s) for the file.
                for (int i = 0; i < 100 && !File.Exists(record); i++) Thread.Sleep(100);
                Assert.Equal("http://www.product-site.example\n", File.ReadAllText(record));
            }
            finally
            {
                // Cleared in finally so later tests don't hand addresses to the script.
                Environment.SetEnvironmentVariable("BROWSER", null);
            }
        }

        [Fact]
        public void a_second_copy_exits_at_once_while_the_first_runs()
        {
            // Without a licence or the free-edition marker the first copy waits in the licence window.
            Machine.deleteKey("SOFTWARE\\Classes\\otino");
            // Logs is removed first, so its reappearance shows that the first copy is past its
            // duplicate check.
            Directory.Delete(Path.Combine(folder, "Logs"));
            Process first = startWindow();
            Process second = null;
            try
            {
                // It makes the Logs folder after its own duplicate check.
                for (int i = 0; i < 200 && !Directory.Exists(Path.Combine(folder, "Logs")); i++) Thread.Sleep(100);
                // Polling allows up to 200 × 100 ms (20 s); the second copy then gets 15 s to exit
                // while the first must still be running.
                second = startWindow();
                Assert.True(second.WaitForExit(15000));
                Assert.False(first.HasExited);
            }
            finally
            {
                // second stays null if the wait or the start failed, hence the null check before
                // Kill.
                foreach (Process copy in new[] { first, second })
                {
                    if (copy != null && !copy.HasExited) copy.Kill();
                }
            }
        }

        private Process startWindow()
        {
            // Runs the built exe from the test's output folder under mono, with the fixture's
            // folder as working folder, where the process makes its Logs folder.
            ProcessStartInfo info = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WindowsServerMonitor.exe"));
            // Starts the process directly, not through the shell, with WorkingDirectory as its
            // current folder.
            info.UseShellExecute = false;
            info.WorkingDirectory = folder;
            return Process.Start(info);
        }

        [Fact]
        public void help_labels_open_the_tip_window_with_their_text()
        {
            using (ModalCloser closer = new ModalCloser(form))
            {
                // Both help handlers are raised in one scope, and each is expected to add its tip
                // text to closer.seen.
                Reflect.raise(form, "label56_Click");
                Reflect.raise(form, "helpTextMessage_Click");
                Assert.Contains(closer.seen, s => s.Contains("Enter the CPU Usage in percentage"));
                Assert.Contains(closer.seen, s => s.Contains("Verizon: phonenumber@vtext.com"));
            }
        }

        [Fact]
        public void minimizing_hides_to_the_tray_and_restore_brings_it_back()
        {
            // The shown window's Load (the first run) starts the monitoring service: a stand-in.
            Machine.register("WindowsServerMonitor", "Windows Server Monitor", "sleep 300", 2);
            // The registration above passes 2, the Start value AddService writes for an automatic
            // service.
            using (ModalCloser closer = new ModalCloser(form))
            {
                form.Show();
                // Both restore paths, the tray menu item and a double-click on the tray icon,
                // start from the minimized state in turn.
                foreach (string restore in new[] { "restoreToolStripMenuItem_Click", "ntfy_sysIcon_MouseDoubleClick" })
                {
                    // The window manager minimizes the shown window (Resize follows) in its own time.
                    form.WindowState = FormWindowState.Minimized;
                    // waitFor pumps messages until the minimize handling has taken the window out
                    // of the taskbar.
                    waitFor(() => !form.ShowInTaskbar);
                    Assert.True(control<NotifyIcon>("ntfy_sysIcon").Visible);
                    Reflect.raise(form, restore);
                    waitFor(() => form.WindowState == FormWindowState.Normal);
                    Assert.True(form.Visible);
                }
                // Mono makes the handle anew for ShowInTaskbar; a second Load would end the window.
                Assert.Empty(closer.seen);
            }
            Reflect.raise(form, "aboutToolStripMenuItem_Click");
            // A window shown here stays hidden, not disposed: Mono still sends it messages.
            form.Hide();
            // The tray icon is hidden by hand, and form gets a fresh ConfigForm, so the fixture's
            // Dispose disposes the new form rather than the shown one.
            control<NotifyIcon>("ntfy_sysIcon").Visible = false;
            form = new ConfigForm();
            // Removes the registered service and the key that Load made.
            Machine.unregister("WindowsServerMonitor");
            Machine.deleteKey("SOFTWARE\\SolreTo");
        }

        private static void waitFor(Func<bool> done)
        {
            // Pumps the message queue and waits up to 100 × 50 ms (5 s); the final Assert fails
            // the test if the condition still doesn't hold.
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        [Fact]
        public void proceed_in_the_licence_window_starts_the_free_edition()
        {
            // Deleting the free-edition marker and clearing isTrialMode below put the licence
            // window in the unlicensed state.
            Machine.deleteKey("SOFTWARE\\Classes\\otino");
            // The main window's Load starts the monitoring service; a stand-in one serves here.
            Machine.register("WindowsServerMonitor", "Windows Server Monitor", "sleep 300", 2);
            WindowVersion.isTrialMode = false;
            window::SolreTo.frmLicense license = new window::SolreTo.frmLicense();
            license.Show();
            // Proceed is expected to write the marker key, switch to trial mode, set the free
            // edition title and open the main window.
            Reflect.raise(license, "pic_Proceed_Click");
            Assert.True(Machine.exists("SOFTWARE\\Classes\\otino"));
            Assert.True(WindowVersion.isTrialMode);
            Assert.Equal("(Free Edition)", window::SolreTo.Messages.titleBarMessage);
            // The main window opened: its Load gave it the free edition's title.
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is ConfigForm && f.Text.EndsWith("(Free Edition)"));
            // ToArray copies OpenForms, so hiding forms doesn't change the collection the loop
            // walks.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                f.Hide();
            }
            Machine.deleteKey("SOFTWARE\\Classes\\otino");
            Machine.unregister("WindowsServerMonitor");
            // Its Load made the SolreTo key.
            Machine.deleteKey("SOFTWARE\\SolreTo");
        }
    }
}
