/*
 * Backs a settings window for a background monitoring service. It keeps per-resource thresholds,
 * the monitored-service list, notification account details and enable flags in XML files written
 * through DataSet and DataTable, and shows live service, disk and memory data read from
 * ServiceController and WMI. ConfigForm_Load runs the startup sequence: it creates the Logs,
 * Config and Reports folders, seeds the timing file and reads drives and total memory. On a first
 * run it writes the SolreTo registry key and default settings, then it installs or starts the
 * service and fills each panel from its file. Each save method writes its file and then calls a
 * reload method that swaps the cached DataSet field for a fresh one read back from disk. Closing
 * or minimizing hides the window behind the tray icon; only Application.Exit or a Windows shutdown
 * truly closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Diagnostics;
using System.Management;
using System.Collections;
using System.Management.Instrumentation;
using System.Configuration.Install;
using System.Web;

namespace SolreTo
{
    public partial class ConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Saved monitored-service rows; loadSystemServices reads the file into it at load, and
        /// reloadMonitoringServices replaces it after each save.
        /// </summary>
        DataSet dsSaveddata = new DataSet();
        /// <summary>
        /// Cached CPU, network and memory threshold files; the load methods fill them, and each
        /// reload method swaps in a new DataSet after a save.
        /// </summary>
        DataSet dsCpuUsage = new DataSet();
        DataSet dsNetworkUsage = new DataSet();
        DataSet dsmemUsage = new DataSet();
        /// <summary>
        /// One DiskBean per local fixed drive, filled by loadDrives; getDriveDiskInfo lists them
        /// and saveDriveUsage writes their limits back to the file.
        /// </summary>
        ArrayList disks = new System.Collections.ArrayList();
        /// <summary>
        /// Holds the drive limit file; getDriveLimitFromFile fills it during loadDrives and
        /// showDriveLimit reads it later, so loadDrives must run before the first showDriveLimit.
        /// </summary>
        DataSet dsDiskUsage = new DataSet();
        /// <summary>
        /// Account settings as last read; retrieveAccountSettings and reloadAccountSettings fill
        /// it.
        /// </summary>
        DataSet ds_email = new DataSet();

        public ConfigForm()
        {
            InitializeComponent();
        }

        /* ============================== Startup Settings ============================== */

        private void panelsController()
        {
            // Resets the view so only the service panel is visible and every other panel is
            // hidden.
            servicePanel.Visible = true;
            diskPanel.Visible = false;
            cpuPanel.Visible = false;
            memoryPanel.Visible = false;
            networkPanel.Visible = false;
            notificationPanel.Visible = false;
            aboutPanel.Visible = false;
        }

        // Mono raises Load again each time the handle is made anew (ShowInTaskbar does that); Windows once.
        private bool loaded;

        protected override void OnLoad(EventArgs e)
        {
            // Only the first call passes on to base.OnLoad, which is what raises Load, so Load
            // subscribers run once per form even when the handle is recreated.
            if (loaded)
                return;
            loaded = true;
            base.OnLoad(e);
        }

        private void ConfigForm_Load(object sender, EventArgs e)
        {
            // Order matters: loadDrives fills disks and dsDiskUsage before getDriveDiskInfo uses
            // them, and getTotalMemory sets totmemory before loadmemUsageFile pins the trial
            // memory limit.
            fillDataForAboutTab();
            generateTitle();
            checkConfigFolder();
            checkLogFolder();
            checkReportsFolder();
            checkMonitoringSettingsFile();
            loadEnableDisable();
            loadDrives();
            getTotalMemory();

            // This runs only when the SolreTo key is absent. The key is created first, then the
            // default settings are written.
            if (!registryExists())
            {
                createRegistryEntries();
                saveServiceDefaultSettings();
                saveDiskUsageDefaultSettings();
                saveCPUUsageDefaultSettings();
                saveMemoryUsageDefaultSettings();
                saveNetworkUsageDefaultSettings();
            }
            // If the monitoring service is not installed, install it and start it. If it is, start it
            if (!isServiceCreated(SERVICE_NAME))
            {
                // The service executable is passed to InstallHelper by bare file name, a relative
                // path; once installed, the service is started the same way as an existing one.
                string[] args = { "WindowsServerMonitorService.exe" };
                ManagedInstallerClass.InstallHelper(args);
                startService(SERVICE_NAME);
            }
            else
            {
                startService(SERVICE_NAME);
            }

            loadSystemServices();
            loadCpuUsageFile();
            loadNetworkUsageFile();
            loadmemUsageFile();
            getDriveDiskInfo();
            retrieveAccountSettings();
            retrieveMonitoringSettings();
        }

        /// <summary>
        /// Fills the service and disk timing controls from the timing file.
        /// </summary>
        private void retrieveMonitoringSettings() {

            DataSet ds_mts = new DataSet();

            // Without the timing file, which is not written in trial mode, both controls keep
            // their designer values.
            if (File.Exists(MONITORING_TIME_FILE))
            {
                ds_mts.ReadXml(MONITORING_TIME_FILE);
                // Column 0 is the service time and column 3 the disk time; each is divided by 60
                // with integer division, so the defaults 60 and 300 show as 1 and 5, and a stored
                // 90 shows as 1.
                num_serviceMonitoringTime.Value = Convert.ToInt32(ds_mts.Tables[0].Rows[0][0].ToString()) / 60;
                num_diskMonitoringTime.Value = Convert.ToInt32(ds_mts.Tables[0].Rows[0][3].ToString()) / 60;
            }
        }

        private void startService(string serviceName)
        {
            try
            {
                ServiceController[] scServices;
                // Scans every installed service instead of building a controller by name, so an
                // unknown name finds no match and has no effect.
                scServices = ServiceController.GetServices();

                for (int i = 0; i < scServices.Length; i++)
                {
                    if (scServices[i].ServiceName == serviceName)
                    {
                        // Start is sent only to a service that is not Running; Start returns
                        // without waiting for the service to come up.
                        if (scServices[i].Status != ServiceControllerStatus.Running)
                        {
                            scServices[i].Start();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void stopService(string serviceName)
        {
            try
            {
                ServiceController[] scServices;
                scServices = ServiceController.GetServices();

                for (int i = 0; i < scServices.Length; i++)
                {
                    if (scServices[i].ServiceName == serviceName)
                    {
                        // Stop is sent whatever the current status; if the service cannot stop,
                        // the exception text is shown in a message box.
                        scServices[i].Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private bool isServiceCreated(string serviceName)
        {
            try
            {
                ServiceController[] scServices;
                // A failure to list services is shown and reported as not created, which sends
                // ConfigForm_Load to its install branch.
                scServices = ServiceController.GetServices();
                foreach (ServiceController service in scServices)
                {
                    if (service.ServiceName == serviceName)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return false;
        }


        private bool registryExists()
        {
            // A missing SolreTo subkey under HKLM\SOFTWARE is what marks a first run for
            // ConfigForm_Load.
            RegistryKey software = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
            RegistryKey solreTo = software.OpenSubKey("SolreTo");

            if (solreTo == null)
            {
                return false;
            }
            return true;
        }

        private void createRegistryEntries()
        {
            try
            {
                RegistryKey software = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                RegistryKey solreTo = software.CreateSubKey("SolreTo");
                // Path records the working directory, the same base under which the Logs, Config
                // and Reports folders are created.
                solreTo.SetValue("Path", Environment.CurrentDirectory);
                // id is the current UTC time as whole milliseconds since the Unix epoch, rounded
                // and stored as text.
                solreTo.SetValue("id", Convert.ToUInt64(Math.Round(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds)).ToString());
                solreTo.SetValue("version", VersionManager.version);
                solreTo.SetValue("built", VersionManager.builtNumber.ToString());
                // Closing writes the key out at once: the service reads Path as soon as it starts.
                solreTo.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public void loadSystemServices()
        {
            try
            {
                // The services field keeps this array; the start and stop handlers look services up
                // by name.
                services = ServiceController.GetServices();
                lst_Services.Items.Clear(); // clear the list to populate it again

                foreach (ServiceController s in services)
                {
                    ListViewItem li1;
                    // Columns are display name, status text and service name; later code reads
                    // status from SubItems[1] and the service name from SubItems[2].
                    li1 = new ListViewItem(s.DisplayName);
                    li1.SubItems.Add(s.Status.ToString());
                    li1.SubItems.Add(s.ServiceName);
                    lst_Services.Items.Add(li1);
                }

                // Sorting orders items by their first column, the display name.
                lst_Services.Sorting = SortOrder.Ascending;
                lst_Services.Sort();
                if (File.Exists(serviceFileName))
                {
                    // A row is checked when its service name, not its display name, equals any
                    // saved row; saved names with no installed service are ignored.
                    dsSaveddata.ReadXml(serviceFileName);
                    if (dsSaveddata.Tables.Count != 0)
                    {
                        for (int i = 0; i < lst_Services.Items.Count; i++)
                        {
                            for (int j = 0; j < dsSaveddata.Tables[0].Rows.Count; j++)
                            {
                                if (lst_Services.Items[i].SubItems[2].Text == dsSaveddata.Tables[0].Rows[j][0].ToString())
                                {
                                    lst_Services.Items[i].Checked = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        public void cpuMemoryInfo()
        {
            try
            {
                // Builds the total CPU counter and the available-memory counter that
                // getCurrentCpuUsage and getAvailableRAM read, so this must run before either of
                // them.
                PerformanceCounter pc;
                pc = new PerformanceCounter();
                pc.CategoryName = "Processor";
                pc.CounterName = "% Processor Time";
                pc.InstanceName = "_Total";
                cpuCounter = pc;
                ramCounter = new PerformanceCounter("Memory", "Available MBytes");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        public string getCurrentCpuUsage()
        {
            // % Processor Time is a rate counter, so its first NextValue reads 0, and later calls
            // give usage since the previous call.
            return this.cpuCounter.NextValue().ToString();
        }

        public string getAvailableRAM()
        {
            // avamemory keeps this reading in MB for getCurrentMem; the returned text comes from a
            // second NextValue call.
            avamemory = Convert.ToInt64(ramCounter.NextValue());
            return ramCounter.NextValue().ToString() + " MB";
        }

        /*  ============================== Notification Events ==============================  */

        private void ntfy_sysIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Reverses the hide done by ConfigForm_Resize or ConfigForm_FormClosing; the
                // OnLoad guard keeps the recreated handle from raising Load again.
                Show();
                this.ShowInTaskbar = true;
                this.WindowState = FormWindowState.Normal;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }

        private void restoreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same restore steps as a double-click on the tray icon.
                Show();
                this.ShowInTaskbar = true;
                this.WindowState = FormWindowState.Normal;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hiding the icon first removes it from the tray before the process ends;
            // Application.Exit then closes with ApplicationExitCall, which FormClosing lets
            // through.
            ntfy_sysIcon.Visible = false;
            Application.Exit();
        }

        private void ConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Any other close, such as the window's close button, is cancelled and the form is
                // only hidden, which leaves the tray icon as the way back.
                if (e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown)
                {
                    e.Cancel = true;
                    this.Hide();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void ConfigForm_Resize(object sender, EventArgs e)
        {
            try
            {
                // Minimizing moves the window from the taskbar to the tray icon.
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.ShowInTaskbar = false;
                    ntfy_sysIcon.Visible = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /* ==============  START MONIOTORING  ============== */

        private void startToolStrip_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Goes by the row's status text, not the live service state; the text is set to
                // Running as soon as Start returns, and only InvalidOperationException is caught.
                if (lst_Services.SelectedItems.Count != 0)
                {
                    int index = lst_Services.FocusedItem.Index;
                    if (lst_Services.SelectedItems[0].SubItems[1].Text == "Stopped")
                    {
                        new ServiceController(lst_Services.SelectedItems[0].SubItems[2].Text).Start();
                        lst_Services.SelectedItems[0].SubItems[1].Text = "Running";
                        cm_lstview_startstopstatus();
                    }
                }
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show("The service cannot be started becasuse it is disabled.", "Alert !", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void lst_Services_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the context menu's Start and Stop items in step with the newly focused row.
            cm_lstview_startstopstatus();
        }

        public void cm_lstview_startstopstatus()
        {
            try
            {
                // Any status other than Running, such as Paused, enables Start and disables Stop;
                // with no focused item both keep their last state.
                if (lst_Services.FocusedItem != null)
                {
                    if (lst_Services.FocusedItem.SubItems[1].Text == "Running")
                    {
                        startToolStrip_MenuItem.Enabled = false;
                        stopToolStrip_MenuItem.Enabled = true;
                    }
                    else
                    {
                        startToolStrip_MenuItem.Enabled = true;
                        stopToolStrip_MenuItem.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void stopToolStrip_MenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the start handler: it acts only on a row whose text reads Running, then
                // marks that row Stopped.
                if (lst_Services.SelectedItems.Count != 0)
                {
                    int index = lst_Services.FocusedItem.Index;
                    if (lst_Services.SelectedItems[0].SubItems[1].Text == "Running")
                    {
                        new ServiceController(lst_Services.SelectedItems[0].SubItems[2].Text).Stop();
                        lst_Services.SelectedItems[0].SubItems[1].Text = "Stopped";
                        cm_lstview_startstopstatus();
                    }
                }
            }
            catch (InvalidOperationException)
            {
                MessageBox.Show("The service cannot be started becasuse it is disabled.");
            }
        }

        private void btn_Monitor_Click(object sender, EventArgs e)
        {
            saveMonitoringList();
        }

        public void saveMonitoringList()
        {
            try
            {
                // The table has one Service Name column, and each checked row adds its service
                // name (SubItems[2]) in list order.
                DataSet dsService = new DataSet();
                DataTable dtServices = new DataTable();
                dtServices.Columns.Add("Service Name");
                dsService.Tables.Add(dtServices);

                if (VersionManager.isTrialMode)
                {
                    // In trial mode, more than two checked services aborts the save and leaves the
                    // file as it was, while the checks stay on screen.
                    if (lst_Services.CheckedItems.Count > 2)
                    {
                        MessageBox.Show("Only 2 services can be monitored in Trial Mode");
                        return;
                    }
                    for (int i = 0; i < lst_Services.CheckedItems.Count; i++)
                    {
                        dtServices.Rows.Add();
                        dtServices.Rows[i][0] = lst_Services.CheckedItems[i].SubItems[2].Text;
                    }
                }
                else
                {
                    for (int i = 0; i < lst_Services.CheckedItems.Count; i++)
                    {
                        dtServices.Rows.Add();
                        dtServices.Rows[i][0] = lst_Services.CheckedItems[i].SubItems[2].Text;
                    }
                }
                // The whole file is rewritten, so unchecking a service removes it; with nothing
                // checked the file holds no rows.
                dtServices.WriteXml(serviceFileName);
                reloadMonitoringServices();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void reloadMonitoringServices()
        {
            try
            {
                // A fresh DataSet is used because ReadXml into the existing one would add rows to
                // those already there.
                dsSaveddata = new DataSet();
                dsSaveddata.ReadXml(serviceFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /*  ==============  NOTIFICATION SETTINGS  ==============  */
        private void saveAccountSettings()
        {
            try
            {
                // Writes one row of eleven columns; each column position must match the index
                // retrieveAccountSettings reads back.
                DataSet dsem = new DataSet();
                DataTable dtem = new DataTable();
                dtem.Columns.Add("EmailAddress");
                dtem.Columns.Add("TextAddress");
                dtem.Columns.Add("SMTP");
                dtem.Columns.Add("UserId");
                dtem.Columns.Add("Password");
                dtem.Columns.Add("FServerName");
                dtem.Columns.Add("SenderEmail");
                dtem.Columns.Add("WeeklyEmail");
                dtem.Columns.Add("EmailDays");
                dtem.Columns.Add("smtpPort");
                dtem.Columns.Add("restartService");
                dsem.Tables.Add(dtem);

                dtem.Rows.Add();
                dtem.Rows[0][0] = txt_To.Text;
                dtem.Rows[0][1] = txt_textmessage.Text;
                dtem.Rows[0][2] = txt_Server.Text;
                dtem.Rows[0][3] = txt_UId.Text;
                dtem.Rows[0][4] = txt_Pass.Text;
                dtem.Rows[0][5] = txt_FServer.Text;
                dtem.Rows[0][6] = txt_SenderEmail.Text;
                // WeeklyEmail stores the bool, which is written as True or False, the text
                // Convert.ToBoolean parses on load.
                dtem.Rows[0][7] = chk_weeklyReport.Checked;
                dtem.Rows[0][8] = txt_Days.Text;
                dtem.Rows[0][9] = txt_port.Text;
                dtem.Rows[0][10] = chk_serviceRestart.Checked.ToString();
                dsem.WriteXml(ACC_SETTINGS_FILE);
                reloadAccountSettings();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void reloadAccountSettings()
        {
            ds_email = new DataSet();
            ds_email.ReadXml(ACC_SETTINGS_FILE);
        }

        private void retrieveAccountSettings()
        {
            try
            {
                if (!File.Exists(ACC_SETTINGS_FILE))
                {
                    return;
                }
                // A file with zero rows brings up a prompt to save settings instead of filling the
                // fields.
                ds_email.ReadXml(ACC_SETTINGS_FILE);
                if (ds_email.Tables[0].Rows.Count != 0)
                {
                    txt_To.Text = ds_email.Tables[0].Rows[0][0].ToString();
                    txt_textmessage.Text = ds_email.Tables[0].Rows[0][1].ToString();
                    txt_Server.Text = ds_email.Tables[0].Rows[0][2].ToString();
                    txt_UId.Text = ds_email.Tables[0].Rows[0][3].ToString();
                    txt_Pass.Text = ds_email.Tables[0].Rows[0][4].ToString();
                    txt_FServer.Text = ds_email.Tables[0].Rows[0][5].ToString();
                    txt_SenderEmail.Text = ds_email.Tables[0].Rows[0][6].ToString();
                    chk_weeklyReport.Checked = Convert.ToBoolean(ds_email.Tables[0].Rows[0][7].ToString());
                    txt_Days.Text = ds_email.Tables[0].Rows[0][8].ToString();
                    txt_port.Text = ds_email.Tables[0].Rows[0][9].ToString();
                    // If the file's table has fewer than eleven columns, the indexer throws and
                    // the empty catch leaves the checkbox unchanged.
                    try
                    {
                        string restartServices = ds_email.Tables[0].Rows[0][10].ToString();

                        // Only the exact text True checks the box; anything else, including an
                        // empty value, clears it.
                        if (restartServices == "True")
                        {
                            chk_serviceRestart.Checked = true;
                        }
                        else
                        {
                            chk_serviceRestart.Checked = false;
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    MessageBox.Show("Please Save Account Settings");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /*  ==============  TIMER SETTINGS  ==============  */
        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        /*  ==============  NETWORK USAGE SETTINGS  ==============  */
        public void saveNetworkUsage()
        {
            try
            {
                DataSet dsNetwork = new DataSet();
                DataTable dtNetwork = new DataTable();
                dtNetwork.Columns.Add("NetworkLimit");
                dtNetwork.Columns.Add("NetworkDuration");
                // Stores the limit as entered and the duration times 60 divided by 30, so 10
                // becomes 20; 30 equals the network default in the timing file, and
                // loadNetworkUsageFile reverses the step.
                dtNetwork.Rows.Add();
                dtNetwork.Rows[0][0] = txt_NetworkLimit.Value;
                dtNetwork.Rows[0][1] = Convert.ToDouble(txt_NetworkDuration.Value) * 60 / 30;
                dsNetwork.Tables.Add(dtNetwork);
                dtNetwork.WriteXml(networkFileName);
                reloadNetworkUsageFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /*  ============================== CPU USAGE SETTINGS  ==============================  */

        public void saveCPUUsage()
        {
            try
            {
                DataSet dsCpu = new DataSet();
                DataTable dtCpu = new DataTable();
                dtCpu.Columns.Add("CPULimit");
                dtCpu.Columns.Add("CPUDuration");

                dtCpu.Rows.Add();
                dtCpu.Rows[0][0] = txt_CpuLimit.Value;
                // Duration is stored as value times 60 divided by 20, so 10 becomes 30; 20 equals
                // the CPU default in the timing file, and loadCpuUsageFile turns 30 back into 10.
                dtCpu.Rows[0][1] = txt_CPUDuration.Value * 60 / 20;
                dsCpu.Tables.Add(dtCpu);
                dtCpu.WriteXml(cpuFileName);
                reloadCpuUsageFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        /*  ============================== MEMORY USAGE SETTINGS  ==============================  */

        public void saveMemoryUsage()
        {
            try
            {
                DataSet dsMemory = new DataSet();
                DataTable dtMemory = new DataTable();
                dtMemory.Columns.Add("MemoryLimit");
                dtMemory.Columns.Add("MemoryDuration");

                dtMemory.Rows.Add();
                dtMemory.Rows[0][0] = txt_MemoryLimit.Value;
                // Same conversion as the CPU save: the duration times 60 divided by 20, so 5
                // becomes 15.
                dtMemory.Rows[0][1] = txt_MemoryDuration.Value * 60 / 20;
                dsMemory.Tables.Add(dtMemory);
                dtMemory.WriteXml(memFileName);
                reloadmemUsageFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }


        private void loadCpuUsageFile()
        {
            // In trial mode the saved file is ignored and both controls are pinned, because
            // Maximum and Minimum equal to Value leave one choice; Value is set first, while the
            // designer range still applies.
            if (VersionManager.isTrialMode)
            {
                txt_CpuLimit.Value = 100;
                txt_CPUDuration.Value = 10;
                txt_CpuLimit.Maximum = 100;
                txt_CPUDuration.Maximum = 10;
                txt_CpuLimit.Minimum = 100;
                txt_CPUDuration.Minimum = 10;
                return;
            }

            // Without a saved file the controls keep their designer values.
            if (!File.Exists(cpuFileName))
            {
                return;
            }
            dsCpuUsage.ReadXml(cpuFileName);
            txt_CpuLimit.Value = Convert.ToDecimal(dsCpuUsage.Tables[0].Rows[0][0].ToString());
            // Decimal arithmetic reverses the save: 30 / 60 * 20 gives 10.
            txt_CPUDuration.Value = Convert.ToDecimal(dsCpuUsage.Tables[0].Rows[0][1].ToString()) / 60 * 20;
        }

        private void loadNetworkUsageFile()
        {
            if (VersionManager.isTrialMode)
            {
                txt_NetworkLimit.Value = 100;
                txt_NetworkDuration.Value = 10;
                txt_NetworkLimit.Maximum = 100;
                txt_NetworkDuration.Maximum = 10;
                txt_NetworkLimit.Minimum = 100;
                txt_NetworkDuration.Minimum = 10;
                return;
            }
            if (!File.Exists(networkFileName))
            {
                return;
            }
            dsNetworkUsage.ReadXml(networkFileName);
            txt_NetworkLimit.Value = Convert.ToDecimal(dsNetworkUsage.Tables[0].Rows[0][0].ToString());
            // Reverses saveNetworkUsage by dividing by 60 and multiplying by 30.
            txt_NetworkDuration.Value = Convert.ToDecimal(dsNetworkUsage.Tables[0].Rows[0][1].ToString()) / 60 * 30;
        }

        private void loadmemUsageFile()
        {
            if (VersionManager.isTrialMode)
            {
                // The memory limit is pinned to the total physical memory in MB, which is why
                // getTotalMemory runs earlier in ConfigForm_Load.
                txt_MemoryLimit.Value = totmemory;
                txt_MemoryDuration.Value = 1;
                txt_MemoryLimit.Maximum = totmemory;
                // Setting Minimum to 10 after this raises the Value of 1 to 10, since
                // NumericUpDown lifts Value to any new Minimum above it.
                txt_MemoryDuration.Maximum = 10;
                txt_MemoryLimit.Minimum = totmemory;
                txt_MemoryDuration.Minimum = 10;
                return;
            }

            if (!File.Exists(memFileName))
            {
                return;
            }
            dsmemUsage.ReadXml(memFileName);
            txt_MemoryLimit.Value = Convert.ToDecimal(dsmemUsage.Tables[0].Rows[0][0].ToString());
            // Same divide-by-60, times-20 reversal as the CPU load.
            txt_MemoryDuration.Value = Convert.ToDecimal(dsmemUsage.Tables[0].Rows[0][1].ToString()) / 60 * 20;
        }

        private void reloadCpuUsageFile()
        {
            try
            {
                // Same fresh-DataSet swap as reloadMonitoringServices, so the cache holds only the
                // file just written.
                dsCpuUsage = new DataSet();
                dsCpuUsage.ReadXml(cpuFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void reloadNetworkUsageFile()
        {
            try
            {
                dsNetworkUsage = new DataSet();
                dsNetworkUsage.ReadXml(networkFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void reloadmemUsageFile()
        {
            try
            {
                dsmemUsage = new DataSet();
                dsmemUsage.ReadXml(memFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /* ============================ DISK USAGE SETTINGS ============================= */
        private void loadDrives()
        {
            // This has no try block, so a WMI failure here propagates out of the Load handler.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_LogicalDisk");
            ManagementObjectCollection moCollection = searcher.Get();
            DataTable dtDriveLimit = getDriveLimitFromFile();
            long limit = 0;

            foreach (ManagementObject logicalDisk in moCollection)
            {

                // DriveType 3 is a local fixed disk in Win32_LogicalDisk; removable, network and
                // optical drives are skipped.
                if (Convert.ToString(logicalDisk["DriveType"]) == "3")
                {
                    limit = getDriveLimit(logicalDisk["Caption"].ToString(), dtDriveLimit);
                    DiskBean diskBean = new DiskBean();
                    diskBean.setCaption(logicalDisk["Caption"].ToString());
                    diskBean.setVolumeName(logicalDisk["VolumeName"].ToString());
                    // Byte counts are divided by 1024 twice into MB with integer truncation, so
                    // 500107862016 bytes becomes 476940 MB.
                    diskBean.setFreeSpace(Convert.ToInt64(logicalDisk["Freespace"].ToString()) / 1024 / 1024);
                    diskBean.setTotalSpace(Convert.ToInt64(logicalDisk["Size"].ToString()) / 1024 / 1024);
                    // Used space is the difference of the two truncated MB values, not of the raw
                    // byte counts.
                    diskBean.setUsedSpace(Convert.ToInt64(logicalDisk["Size"].ToString()) / 1024 / 1024
                        - Convert.ToInt64(logicalDisk["FreeSpace"].ToString()) / 1024 / 1024);
                    diskBean.setDriveLimit(limit);
                    disks.Add(diskBean);
                }
            }
        }

        private long getDriveLimit(string Caption, DataTable dt)
        {
            // A null table means there is no limit file; 0 is the value getDriveDiskInfo shows as
            // Not Defined.
            if (dt == null)
            {
                return 0;
            }
            long limit = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The first row whose caption matches wins; if none matches, the limit is 0.
                if (dt.Rows[i][0].ToString() == Caption)
                {
                    limit = Convert.ToInt64(dt.Rows[i][1].ToString());
                    break;
                }
            }
            return limit;
        }

        private DataTable getDriveLimitFromFile()
        {
            if (File.Exists(diskFileName))
            {
                // Reads into the dsDiskUsage field, so showDriveLimit sees the same rows later; a
                // null return means there is no limit file.
                dsDiskUsage.ReadXml(diskFileName);
                return dsDiskUsage.Tables[0];
            }
            else
            {
                return null;
            }
        }

        private void getDriveDiskInfo()
        {
            try
            {
                listView2.Items.Clear();
                cmb_Drives.Items.Clear();
                ListViewItem li;
                // disks[0] throws when no fixed drive was found; the catch shows that exception,
                // and the list and combo stay empty.
                DiskBean firstDrive = (DiskBean)disks[0];
                // The combo text is set before the items are added so that showDriveLimit picks up
                // the first drive's saved limit.
                cmb_Drives.Text = firstDrive.getCaption();
                showDriveLimit();
                for (int i = 0; i < disks.Count; i++)
                {
                    DiskBean drive = (DiskBean)disks[i];
                    cmb_Drives.Items.Add(drive.getCaption());
                    li = new ListViewItem(drive.getCaption());
                    // One more division by 1024 turns MB into GB, so 476940 MB shows as 465.76 GB
                    // after rounding to two places.
                    double usedSpace = (drive.getTotalSpace() - Convert.ToDouble(drive.getFreeSpace())) / 1024;
                    double freeSpace = Convert.ToDouble(drive.getFreeSpace()) / 1024;
                    double totalSpace = Convert.ToDouble(drive.getTotalSpace()) / 1024;
                    // Values under 1 GB fall back to the whole MB figure.
                    if (totalSpace < 1)
                    {
                        li.SubItems.Add(drive.getTotalSpace().ToString() + " MB");
                    }
                    else
                    {
                        li.SubItems.Add(Math.Round(totalSpace, 2) + " GB");
                    }
                    if (usedSpace < 1)
                    {
                        li.SubItems.Add(Convert.ToString(drive.getTotalSpace() - drive.getFreeSpace()) + " MB");
                    }
                    else
                    {
                        li.SubItems.Add(Convert.ToString(Math.Round(usedSpace, 2)) + " GB");
                    }
                    if (freeSpace < 1)
                    {
                        li.SubItems.Add(drive.getFreeSpace().ToString() + " MB");
                    }
                    else
                    {
                        li.SubItems.Add(Math.Round(freeSpace, 2) + " GB");
                    }
                    if (VersionManager.isTrialMode)
                    {
                        // Trial mode always shows the 2048 MB limit that showDriveLimit pins.
                        li.SubItems.Add("2048");
                    }
                    else if (drive.getDriveLimit() == 0)
                    {
                        li.SubItems.Add("Not Defined");
                    }
                    else
                    {
                        li.SubItems.Add(drive.getDriveLimit().ToString() + " MB");
                    }
                    listView2.Items.Add(li);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void getTotalMemory()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystem");
            ManagementObjectCollection moCollection = searcher.Get();

            foreach (ManagementObject mo in moCollection)
            {
                // TotalPhysicalMemory is in bytes; two divisions by 1024 give MB, so 17179869184
                // becomes 16384.
                totmemory = Convert.ToInt64(mo["totalphysicalmemory"]) / 1024 / 1024;
                lbl_TotMem.Text = Convert.ToString(totmemory) + " MB";
            }
        }

        private void getCurrentMem()
        {
            // Used memory in MB is the total from getTotalMemory minus the available figure
            // getAvailableRAM last stored, so 16384 - 6000 gives 10384.
            currmemory = totmemory - avamemory;
            lbl_CurrMemory.Text = Convert.ToString(currmemory) + " MB";
        }

        public void saveDriveUsage()
        {
            DataTable dt = new DataTable();
            DataRow dr;

            dt.Columns.Add("Drive");
            dt.Columns.Add("Limit");
            DataSet usagelimit = new DataSet();

            // The combo's drive first gets the new limit in memory, then every drive's limit is
            // written, so limits set earlier for other drives stay in the file.
            for (int i = 0; i < disks.Count; i++)
            {
                DiskBean db = (DiskBean)disks[i];
                if (db.getCaption() == cmb_Drives.Text)
                {
                    db.setDriveLimit(Convert.ToInt64(txt_DriveLimit.Value));
                }
            }

            for (int i = 0; i < disks.Count; i++)
            {
                DiskBean db = (DiskBean)disks[i];
                dr = dt.NewRow();
                dr[0] = db.getCaption();
                dr[1] = db.getDriveLimit();
                dt.Rows.Add(dr);
            }
            usagelimit.Tables.Add(dt);
            // This has no try block, so a write failure here propagates to the caller.
            usagelimit.WriteXml(diskFileName);
            reloadDiskUsageFile();
        }

        private void reloadDiskUsageFile()
        {
            try
            {
                dsDiskUsage = new DataSet();
                dsDiskUsage.ReadXml(diskFileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void cmb_Drives_SelectedIndexChanged(object sender, EventArgs e)
        {
            showDriveLimit();
        }

        private void showDriveLimit()
        {
            // Trial mode pins the limit to 2048 whichever drive is picked, the same figure
            // getDriveDiskInfo lists.
            if (VersionManager.isTrialMode)
            {
                txt_DriveLimit.Value = 2048;
                txt_DriveLimit.Maximum = 2048;
                txt_DriveLimit.Minimum = 2048;
                return;
            }
            // If several rows match, the last one wins; if none match, the control keeps the
            // previous drive's value.
            if (dsDiskUsage.Tables.Count != 0)
            {
                for (int i = 0; i < dsDiskUsage.Tables[0].Rows.Count; i++)
                {
                    if (cmb_Drives.Text == dsDiskUsage.Tables[0].Rows[i][0].ToString())
                    {
                        txt_DriveLimit.Value = Convert.ToDecimal(dsDiskUsage.Tables[0].Rows[i][1].ToString());
                    }
                }
            }
        }

        private void cm_systray_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Refreshes the enable or disable text each time the tray menu opens.
            checkSolreToStatus();
        }

        private void enableSolreToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This acts on the menu text set by checkSolreToStatus, so the two strings must stay
            // identical.
            if (enableSolreToToolStripMenuItem.Text == "Disable Windows Server Monitor")
            {
                stopService(SERVICE_NAME);
            }
            else
            {
                startService(SERVICE_NAME);
            }
            checkSolreToStatus();
        }

        private void checkSolreToStatus()
        {
            // Reads the service state through WMI; with no matching service the text is left as it
            // was, and any state other than Stopped, including pending ones, shows the Disable
            // text.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select state from Win32_Service where Name='WindowsServerMonitor'");
            ManagementObjectCollection moCollection = searcher.Get();
            foreach (ManagementObject moStatus in moCollection)
            {
                if (moStatus["State"].ToString() == "Stopped")
                {
                    enableSolreToToolStripMenuItem.Text = "Enable Windows Server Monitor";
                }
                else
                {
                    enableSolreToToolStripMenuItem.Text = "Disable Windows Server Monitor";
                }
            }
        }

        private void checkLogFolder()
        {
            // These folders are relative to the working directory, which createRegistryEntries
            // also records as Path.
            if (!Directory.Exists("Logs"))
            {
                Directory.CreateDirectory("Logs");
            }
        }

        private void checkConfigFolder()
        {
            if (!Directory.Exists("Config"))
            {
                Directory.CreateDirectory("Config");
            }
        }

        private void checkReportsFolder()
        {
            if (!Directory.Exists("Reports"))
            {
                Directory.CreateDirectory("Reports");
            }
        }

        private void checkMonitoringSettingsFile() {

            try
            {
                // The file is written only outside trial mode and only when missing, so an
                // existing file's values are never overwritten.
                if (!VersionManager.isTrialMode && !File.Exists(MONITORING_TIME_FILE))
                {
                    DataTable dt_mts = new DataTable();
                    DataSet ds_mts = new DataSet();
                    dt_mts.Columns.Add("ServiceMonitoringTime");
                    dt_mts.Columns.Add("CPUUsageMonitoringTime");
                    dt_mts.Columns.Add("MemoryUsageMonitoringTime");
                    dt_mts.Columns.Add("DiskUsageMonitoringTime");
                    dt_mts.Columns.Add("NetworkUsageMonitoringTime");
                    dt_mts.Rows.Add();
                    // Values are stored as text; retrieveMonitoringSettings divides columns 0 and
                    // 3 by 60 for display, which shows 1 and 5 for these defaults.
                    dt_mts.Rows[0][0] = "60";
                    dt_mts.Rows[0][1] = "20";
                    dt_mts.Rows[0][2] = "20";
                    dt_mts.Rows[0][3] = "300";
                    dt_mts.Rows[0][4] = "30";
                    ds_mts.Tables.Add(dt_mts);
                    ds_mts.WriteXml(MONITORING_TIME_FILE);
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.ToString());
            }
        }

        private void chkService_CheckedChanged(object sender, EventArgs e)
        {
            // Any change to this checkbox rewrites all five flags.
            saveEnableDisable();
        }

        private void saveEnableDisable()
        {
            try
            {
                DataTable dt_Ed = new DataTable();
                DataSet ds_Ed = new DataSet();
                dt_Ed.Columns.Add("isServiceEnabled");
                dt_Ed.Columns.Add("isCPUUsageEnabled");
                dt_Ed.Columns.Add("isMemorUsageEnabled");
                dt_Ed.Columns.Add("isDiskUsageEnabled");
                dt_Ed.Columns.Add("isNetworkUsageEnabled");
                dt_Ed.Rows.Add();
                // Each flag is stored as the text True or False, and all five share one row.
                dt_Ed.Rows[0][0] = chkService.Checked.ToString();
                dt_Ed.Rows[0][1] = chkCpu.Checked.ToString();
                dt_Ed.Rows[0][2] = chkMemory.Checked.ToString();
                dt_Ed.Rows[0][3] = chkDisk.Checked.ToString();
                dt_Ed.Rows[0][4] = chkNetwork.Checked.ToString();
                ds_Ed.Tables.Add(dt_Ed);
                ds_Ed.WriteXml(ENABLEDISABLE_FILE);
            }
            catch
            {
            }
        }
    }
}
