/*
 * Handles the configuration window's events: switching among seven section panels, swapping hover
 * images on picture boxes and buttons, showing help tooltips, and saving or resetting monitoring
 * settings. Settings live in XML files under a Config folder and are read or written as DataSet or
 * DataTable XML, with values taken from the first table by column position. Each default writer
 * builds a fresh table, writes it over its file and then calls the matching reload method, so the
 * form shows what was written. All five monitoring checkboxes route their changes to
 * saveEnableDisable. VersionManager's trial flag decides whether interval changes are saved and
 * whether clicks into limit boxes show the trial notice.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.Web;
using System.Security.Principal;
using System.ServiceProcess;
using System.Configuration.Install;
using System.Web.Mail;
using System.Net.Configuration;




namespace SolreTo
{
    public partial class ConfigForm : Form
    {
        /// <summary>
        /// Every path here is relative, so it resolves against the process's current directory,
        /// which need not be the folder holding the executable.
        /// </summary>
        public static String serviceFileName = ".\\Config\\Services.xml";
        public static String SERVICE_NAME = "WindowsServerMonitor";

        /// <summary>
        /// Each usage file holds one table whose first row has a limit column followed by a
        /// duration column.
        /// </summary>
        public static String cpuFileName = ".\\Config\\cpuUsage.xml";
        public static String networkFileName = ".\\Config\\networkUsage.xml";
        public static String memFileName = ".\\Config\\memUsage.xml";
        /// <summary>
        /// Unlike the other usage files, the disk file holds one Drive and Limit row per drive.
        /// </summary>
        public static String diskFileName = ".\\Config\\diskUsage.xml";
        public static String ACC_SETTINGS_FILE = ".\\Config\\AccountSettings.xml";
        /// <summary>
        /// The monitoring time file keeps check intervals in seconds in its first row.
        /// saveServiceMonitoringTime writes column 0 and saveDiskMonitoringTime writes column 3.
        /// </summary>
        public static String MONITORING_TIME_FILE = ".\\Config\\MonitoringSettings.xml";
        public static String ENABLEDISABLE_FILE = ".\\Config\\EnableDisable.xml";

        /// <summary>
        /// One index per section, 0 to 6, numbering the same seven sections that have panels on the
        /// form.
        /// </summary>
        private static int SERVICE_BUTTON = 0;
        private static int DISK_BUTTON = 1;
        private static int CPU_BUTTON = 2;
        private static int MEMORY_BUTTON = 3;
        private static int EMAIL_BUTTON = 4;
        private static int ABOUT_BUTTON=5;
        private static int NETWORK_BUTTON = 6;

        /// <summary>
        /// Loads the first row of the enable/disable file into the checkboxes, with columns in the
        /// order service, CPU, memory, disk, network. If the file is absent, the boxes keep their
        /// current state. Each value must read "True" or "False", or Convert.ToBoolean throws
        /// FormatException. Changing a box can raise its CheckedChanged handler, which calls
        /// saveEnableDisable.
        /// </summary>
        private void loadEnableDisable()
        {
            // A missing file skips the whole load. A file that exists but has no table or no first
            // row throws at Tables[0] or Rows[0].
            if (System.IO.File.Exists(ENABLEDISABLE_FILE))
            {
                DataSet ds = new DataSet();
                ds.ReadXml(ENABLEDISABLE_FILE);
                // Columns are read by position, not by name, so the element order in the file
                // decides which box each value lands in.
                chkService.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0][0].ToString());
                chkCpu.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0][1].ToString());
                chkMemory.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0][2].ToString());
                chkDisk.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0][3].ToString());
                // A file with only four columns carries no network value, so network monitoring is
                // turned on rather than reading the missing index 4.
                if (ds.Tables[0].Columns.Count == 4)
                {
                    chkNetwork.Checked = true;
                }
                else
                {
                    chkNetwork.Checked = Convert.ToBoolean(ds.Tables[0].Rows[0][4].ToString());
                }
            }

        }
        /// <summary>
        /// Every monitoring checkbox handler funnels into saveEnableDisable, so the on/off logic
        /// lives in one place.
        /// </summary>
        private void chkMemory_CheckedChanged(object sender, EventArgs e)
        {
            saveEnableDisable();
        }

        /// <summary>
        /// Same routing as the memory box: the change is saved at once through saveEnableDisable.
        /// </summary>
        private void chkDisk_CheckedChanged(object sender, EventArgs e)
        {
            saveEnableDisable();
        }

        private void chkCpu_CheckedChanged(object sender, EventArgs e)
        {
            saveEnableDisable();
        }

        private void helpEmailNotf_Click(object sender, EventArgs e)
        {
           
        }

        private void helpFServerName_Click(object sender, EventArgs e)
        {
            // Each help label or icon shows a fixed explanation through ToolTipClass.toolTip when
            // clicked.
            ToolTipClass.toolTip("Friendly Server Name entered here will be displayed on subject line of email notification.");
        }

        private void helpSMTPServer_Click(object sender, EventArgs e)
        {
            ToolTipClass.toolTip("Enter your SMTP Server host name or IP Address.");
        }

        private void label57_Click(object sender, EventArgs e)
        {
            ToolTipClass.toolTip("Check this box to enable CPU Usage Monitoring.");
        }

        private void label63_Click(object sender, EventArgs e)
        {
            ToolTipClass.toolTip("Check this box to enable Memory Usage Monitoring.");
        }

        private void label52_Click(object sender, EventArgs e)
        {
            ToolTipClass.toolTip("Check this box to enable Disk Usage Monitoring.");
        }

        private void label39_Click(object sender, EventArgs e)
        {
            ToolTipClass.toolTip("When free space reaches this limit on defined drive an alert will be sent.");
        }

        private void label58_Click(object sender, EventArgs e)
        {
            ToolTipClass.toolTip("Used Memory Limit. If current memory usage exceeds from specified limits Send an Email.");
        }

        private void label54_Click(object sender, EventArgs e)
        {
            ToolTipClass.toolTip("Min CPU Usage Limit ");
        }

        private void label55_Click(object sender, EventArgs e)
        {
            ToolTipClass.toolTip("Max CPU Usage Limit.");
        }

        private void label56_Click(object sender, EventArgs e)
        {
            ToolTipClass.toolTip("Enter the CPU Usage in percentage. Enter the duration in minutes. If Server CPU Usage reaches and stays at or above this limit for defined duration an alert will be sent.");
        }

        private void label59_Click(object sender, EventArgs e)
        {
            ToolTipClass.toolTip("Enter the Memory Usage in MB. Enter the duration in minutes.  If Server Memory Usage reaches and stays at or above this limit for defined duration an alert will be sent.");
        }

       /// <summary>
       /// Called from clicks into the limit and duration boxes. In full mode it does nothing; in
       /// trial mode it shows the trial notice on every click.
       /// </summary>
       public  void showTrialMessage()
        {
            if (VersionManager.isTrialMode)
            {
                Messages.showTrialMessage();
            }
        }

        private void txt_DriveLimit_Click(object sender, EventArgs e)
        {
            showTrialMessage();
        }

        private void txt_MemoryDuration_Click(object sender, EventArgs e)
        {
            showTrialMessage();
        }

        private void txt_MemoryLimit_Click(object sender, EventArgs e)
        {
            showTrialMessage();
        }

        private void txt_CpuLimit_Click(object sender, EventArgs e)
        {
            showTrialMessage();
        }

        private void txt_CPUDuration_Click(object sender, EventArgs e)
        {
            showTrialMessage();
        }

        /// <summary>
        /// to generate the title of the form
        /// </summary>
        public void generateTitle()
        {
            
            // Both keys open for reading only. If the SolreTo key is missing, VersionManager keeps
            // its current values.
            RegistryKey software = Registry.LocalMachine.OpenSubKey("SOFTWARE");
            // Closing the SOFTWARE key right after opening its child does not close the child,
            // because the child key holds its own handle.
            RegistryKey solreTo = software.OpenSubKey("SolreTo");
            software.Close();
            if(solreTo != null)
            {
                // Missing values fall back to version 2.0 and build 112. A build value that is not
                // a whole number makes Convert.ToInt32 throw FormatException.
                VersionManager.version = solreTo.GetValue("version", "2.0").ToString();
                string build = solreTo.GetValue("built", "112").ToString();
                VersionManager.builtNumber= Convert.ToInt32(build);
                solreTo.Close();

            }
           

            // The title reads "Windows Server Monitor - Version <version>, Built <built> " followed
            // by the trial or licence message.
            this.Text ="Windows Server Monitor - Version "+VersionManager.version+", Built "+VersionManager.builtNumber+" "+ Messages.titleBarMessage;
        }

        /// <summary>
        /// Overwrites the services file with three default services, then reloads the saved list
        /// from that file.
        /// </summary>
        public void saveServiceDefaultSettings()
        {
            // ServiceName holds service short names, one per row. WriteXml replaces any list the
            // user had saved with these three.
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            dt.Columns.Add("ServiceName");
            DataRow dr = dt.NewRow();
            dr[0] = "lanmanworkstation";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "RpcSs";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr[0] = "Spooler";
            dt.Rows.Add(dr);

            ds.Tables.Add(dt);
            ds.WriteXml(serviceFileName);
            // Reloading after the write makes the form show the defaults as read back from the
            // file.
            reloadMonitoringServices();
        }
        
       /// <summary>
        /// Writes the default CPU settings: limit 50, duration 3.
        /// </summary>
        public void saveCPUUsageDefaultSettings()
        {
            try
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                dt.Columns.Add("CPULimit");
                dt.Columns.Add("CPUDuration");

                // Rows.Add with no arguments appends one empty row, which the next two lines fill
                // by index.
                dt.Rows.Add();
                dt.Rows[0][0] = "50";
                // The duration works out to 1 * 60 / 20 = 3 as a decimal. The column is untyped,
                // so it is stored as the text "3".
                dt.Rows[0][1] = (Convert.ToDecimal(1)*60/20);

                // Adding the table to a DataSet gives it the default name Table1. Without a name,
                // DataTable.WriteXml on the next line would throw.
                ds.Tables.Add(dt);
                dt.WriteXml(cpuFileName);
                reloadCpuUsageFile();
            }
            catch (Exception exc)
            {
                // Any failure in building, writing or reloading is shown as the full exception
                // text instead of being rethrown, so the form stays open.
                MessageBox.Show(exc.ToString());
            }
        }

        /// <summary>
        /// Writes the default network settings: limit 50, duration 3.
        /// </summary>
        public void saveNetworkUsageDefaultSettings()
        {
            try
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                dt.Columns.Add("NetworkLimit");
                dt.Columns.Add("NetworkDuration");

                dt.Rows.Add();
                dt.Rows[0][0] = "50";
                // Same arithmetic as the CPU default: 1 * 60 / 20 gives a duration of 3.
                dt.Rows[0][1] = (Convert.ToDecimal(1) * 60 / 20);
                // As with the CPU table, adding it to the DataSet names it so dt.WriteXml can run.
                ds.Tables.Add(dt);
                dt.WriteXml(networkFileName);
                reloadNetworkUsageFile();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }
        
        /// <summary>
        /// Default memory limit is half of totmemory, rounded down to a multiple of 10, with a
        /// duration of 3. For totmemory 4096: 4096 / 2 = 2048, then / 10 = 204.8, cast to 204,
        /// times 10 gives 2040.
        /// </summary>
        public void saveMemoryUsageDefaultSettings()
        {
            try
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                dt.Columns.Add("MemoryLimit");
                dt.Columns.Add("MemoryDuration");
                double d = Convert.ToDouble(totmemory)/2/10;
                // The cast truncates toward zero, which drops the ones digit. i * 10 is computed
                // as an int before it is widened to long.
                int i = (int) d;
                long memoryLimit = i*10;

                dt.Rows.Add();
                // The long goes into an untyped column, so the file stores its text, for example
                // "2040".
                dt.Rows[0][0] = memoryLimit;
                dt.Rows[0][1] = (Convert.ToDecimal(1) * 60 / 20);
                // Naming the table through the DataSet lets the DataTable.WriteXml below succeed.
                ds.Tables.Add(dt);
                dt.WriteXml(memFileName);
                reloadmemUsageFile();
            
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString());
            }
        }

        /// <summary>
        /// Sets every known drive's limit to 500 and writes one Drive and Limit row per drive, then
        /// reloads the disk settings from that file. With no drives in disks, the table has no
        /// rows.
        /// </summary>
        public void saveDiskUsageDefaultSettings()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Drive");
            dt.Columns.Add("Limit");

            DataSet ds = new DataSet();
            // This first pass changes the DiskBean objects held in disks, so their limit is 500 in
            // memory even if the write below fails.
            for (int i = 0; i < disks.Count; i++)
            {
                DiskBean drive = (DiskBean)disks[i];
                drive.setDriveLimit(500);
            }

            for (int i = 0; i < disks.Count; i++)
            {
                DiskBean drive = (DiskBean)disks[i];
                // Each row is built from a bean after the first pass, so every written limit is
                // 500.
                DataRow dr = dt.NewRow();
                dr[0] = drive.getCaption();
                dr[1] = drive.getDriveLimit();
                dt.Rows.Add(dr);
            }


            ds.Tables.Add(dt);
            // This table is written through the DataSet, whereas the CPU, network and memory
            // defaults write the table alone.
            ds.WriteXml(diskFileName);
            reloadDiskUsageFile();
        }

        private void label53_Click_1(object sender, EventArgs e)
        {
                 ToolTipClass.toolTip("Check this box to enable Services Monitoring.");
        }


        #region about tab loading data 
        /// <summary>
        /// Fills the About panel labels from VersionManager and Messages. The wording above the web
        /// link depends on whether trial mode is on.
        /// </summary>
        private void fillDataForAboutTab()
        {
            lbl_aboutlabel.Text = "Windows Server Monitor Version " + VersionManager.version + ",  Built " + VersionManager.builtNumber;
            lbl_companyname.Text = Messages.companyName;
            lbl_expiry.Text = Messages.expiry;
            lbl_serialnumber.Text = Messages.serialNumber;
            if (VersionManager.isTrialMode == true)
                lbl_purchaselabel.Text ="For purchase go to:";
            else
                lbl_purchaselabel.Text ="For license renewal go to:";
        }
        #endregion


        private void lbl_webadd_Click(object sender, EventArgs e)
        {
            // Process.Start with a web address hands it to the system's default handler for links.
            Process.Start("http://www.product-site.example");
        }

        private void lbl_webadd_MouseEnter(object sender, EventArgs e)
        {
            // This sets the form's own Cursor, so the hand shows until MouseLeave on the link
            // label restores the arrow.
            Cursor = Cursors.Hand;
        }

        private void lbl_webadd_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        private void label65_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.product-site.example/PurchaseLanding.aspx");
        }

        private void label65_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void label65_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Arrow;
        }


       


        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The first argument is the balloon timeout in milliseconds, here 10 seconds.
            ntfy_sysIcon.ShowBalloonTip(10000, "About Windows Server Monitor", "Copy Right", ToolTipIcon.Info);
        }

        private void pic_services_Click(object sender, EventArgs e)
        {
            // Each section click shows its own panel and hides the other six, so after any click
            // exactly one of the seven panels is visible.
            servicePanel.Visible = true;
            diskPanel.Visible = false;
            cpuPanel.Visible = false;
            memoryPanel.Visible = false;
            networkPanel.Visible = false;
            aboutPanel.Visible = false;
            notificationPanel.Visible = false;
        }

        private void pic_Disk_Click(object sender, EventArgs e)
        {
            diskPanel.Visible = true;
            servicePanel.Visible = false;
            cpuPanel.Visible = false;
            memoryPanel.Visible = false;
            networkPanel.Visible = false;
            aboutPanel.Visible = false;
            notificationPanel.Visible = false;

        }

        private void pic_CPU_Click(object sender, EventArgs e)
        {
            cpuPanel.Visible = true;
            servicePanel.Visible = false;
            diskPanel.Visible = false;
            memoryPanel.Visible = false;
            networkPanel.Visible = false;
            aboutPanel.Visible = false;
            notificationPanel.Visible = false;
        }

        private void pic_Memory_Click(object sender, EventArgs e)
        {
            memoryPanel.Visible = true;
            cpuPanel.Visible = false;
            servicePanel.Visible = false;
            diskPanel.Visible = false;
            networkPanel.Visible = false;
            aboutPanel.Visible = false;
            notificationPanel.Visible = false;
        }

        private void pic_Email_Click(object sender, EventArgs e)
        {
            notificationPanel.Visible = true;
            memoryPanel.Visible = false;
            cpuPanel.Visible = false;
            servicePanel.Visible = false;
            diskPanel.Visible = false;
            networkPanel.Visible = false;
            aboutPanel.Visible = false;
        }

        private void pic_About_Click(object sender, EventArgs e)
        {
            aboutPanel.Visible = true;
            notificationPanel.Visible = false;
            memoryPanel.Visible = false;
            cpuPanel.Visible = false;
            servicePanel.Visible = false;
            diskPanel.Visible = false;
            networkPanel.Visible = false;
            
        }

        private void btn_test_Click(object sender, EventArgs e) 
        {
        }

        private void btn_NetworkUsage_Click(object sender, EventArgs e)
        {

            
        }

        private void tab_Disk_Click(object sender, EventArgs e)
        {

        }

        private void pic_Network_Click(object sender, EventArgs e)
        {
            networkPanel.Visible = true;
            memoryPanel.Visible = false;
            cpuPanel.Visible = false;
            servicePanel.Visible = false;
            diskPanel.Visible = false;
            aboutPanel.Visible = false;
            notificationPanel.Visible = false;
        }

        private void chkNetwork_CheckedChanged(object sender, EventArgs e)
        {
            // Same routing as the other monitoring boxes.
            saveEnableDisable();
        }

        private void label69_Click(object sender, EventArgs e)
        {
            ToolTipClass.toolTip("Check this box to enable Network Usage Monitoring.");
        }

        private void label74_Click(object sender, EventArgs e)
        {
            ToolTipClass.toolTip("Enter the Network Usage in percentage. Enter the duration in minutes. If Server Network Usage reaches and stays at or above this limit for defined duration an alert will be sent.");
        }

        private void tab_Services_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Saves the service list, then the account settings, then the service check interval, in
        /// that order.
        /// </summary>
        private void btn_Monitor_Click_2(object sender, EventArgs e)
        {
            saveMonitoringList();
            saveAccountSettings();
            saveServiceMonitoringTime();
        }

        private void saveServiceMonitoringTime()
        {
            // In trial mode the interval is not saved and the file keeps its old value. Otherwise
            // the file must already exist with a first row, or ReadXml or the Rows[0] access
            // throws.
            if (VersionManager.isTrialMode == false)
            {
                DataSet ds = new DataSet();
                ds.ReadXml(MONITORING_TIME_FILE);
                // The spinner value is in minutes and is stored as seconds text. For example, 5
                // minutes becomes "300".
                ds.Tables[0].Rows[0][0] = (num_serviceMonitoringTime.Value * 60)+"";
                ds.WriteXml(MONITORING_TIME_FILE);
            }
        }

        private void saveDiskMonitoringTime()
        {
            if (VersionManager.isTrialMode == false)
            {
                DataSet ds = new DataSet();
                ds.ReadXml(MONITORING_TIME_FILE);
                // Same conversion as the service interval, but written to column 3 instead of
                // column 0.
                ds.Tables[0].Rows[0][3] = (num_diskMonitoringTime.Value * 60) + "";
                ds.WriteXml(MONITORING_TIME_FILE);
            }
        }
        #region changeImage on mouseevent start

        private void pic_services_MouseHover(object sender, EventArgs e)
        {
            // MouseHover fires only after the pointer rests on the control, so the highlight image
            // appears with a short delay. The matching MouseLeave handler puts back the normal
            // image.
            pic_services.Image = SolreTo.Properties.Resources.skinServicesOver;
        }

        private void pic_services_MouseLeave(object sender, EventArgs e)
        {
            pic_services.Image =  SolreTo.Properties.Resources.skinServices;
        }

        private void pic_Disk_MouseHover(object sender, EventArgs e)
        {
            pic_Disk.Image = SolreTo.Properties.Resources.skinDiskOver;
        }

        private void pic_CPU_MouseHover(object sender, EventArgs e)
        {
            pic_CPU.Image = SolreTo.Properties.Resources.skinCpuOver;
        }

        private void pic_Memory_MouseHover(object sender, EventArgs e)
        {
            pic_Memory.Image = SolreTo.Properties.Resources.skinMemoryOver;
        }

        private void pic_Email_MouseHover(object sender, EventArgs e)
        {
            pic_Email.Image = SolreTo.Properties.Resources.skinNotificationOver;
        }

        private void pic_Network_MouseHover(object sender, EventArgs e)
        {
            pic_Network.Image=SolreTo.Properties.Resources.skinNetworkover;

        }

        private void pic_About_MouseHover(object sender, EventArgs e)
        {
            pic_About.Image = SolreTo.Properties.Resources.skinAboutOver;
        }

        private void pic_Disk_MouseLeave(object sender, EventArgs e)
        {
            pic_Disk.Image = SolreTo.Properties.Resources.skinDisk;
        }

        private void pic_CPU_MouseLeave(object sender, EventArgs e)
        {
            pic_CPU.Image = SolreTo.Properties.Resources.skinCpu;
        }

        private void pic_Memory_MouseLeave(object sender, EventArgs e)
        {
            pic_Memory.Image = SolreTo.Properties.Resources.skinMemory;
        }

        private void pic_Network_MouseLeave(object sender, EventArgs e)
        {
            pic_Network.Image = SolreTo.Properties.Resources.skinNetwork;
        }

        private void pic_Email_MouseLeave(object sender, EventArgs e)
        {
            pic_Email.Image = SolreTo.Properties.Resources.skinNotification;
        }

        private void pic_About_MouseLeave(object sender, EventArgs e)
        {
            pic_About.Image = SolreTo.Properties.Resources.skinAbout;
        }


        private void btn_Monitor_MouseHover(object sender, EventArgs e)
        {
            btn_Monitor.Image = SolreTo.Properties.Resources.skinSaveOver;
        }

        private void btn_Monitor_MouseLeave(object sender, EventArgs e)
        {
            btn_Monitor.Image = SolreTo.Properties.Resources.skinSave;
        }

        private void btn_Disk_Click(object sender, EventArgs e)
        {
            // Saves the drive limits, then rereads drive information, then saves the disk check
            // interval, in that order.
            saveDriveUsage();
            getDriveDiskInfo();
            saveDiskMonitoringTime();
        }

        private void btn_CpuUsage_Click(object sender, EventArgs e)
        {
            // Each save button for a usage section calls only its own section's save method.
            saveCPUUsage();
        }

        private void btn_Memusage_Click(object sender, EventArgs e)
        {
            saveMemoryUsage();
       
        }

        private void btn_NetworkUsage_Click_1(object sender, EventArgs e)
        {
            saveNetworkUsage();
        }
        #endregion
        private void txt_SenderEmail_TextChanged(object sender, EventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Saves only the account settings, without the monitoring list or the interval that
            // the main save button also writes.
            saveAccountSettings();
        }

        #region changeImage on mouseevent for buttons
        private void btn_Memusage_MouseHover(object sender, EventArgs e)
        {
            btn_Memusage.Image = SolreTo.Properties.Resources.skinSaveOver;
        }

        private void btn_Memusage_MouseLeave(object sender, EventArgs e)
        {
            btn_Memusage.Image = SolreTo.Properties.Resources.skinSave;
        }

        private void button3_MouseLeave(object sender, EventArgs e)
        {
            button3.Image = SolreTo.Properties.Resources.skinSave;
        }

        private void button3_MouseHover(object sender, EventArgs e)
        {
             button3.Image = SolreTo.Properties.Resources.skinSaveOver;
        }

        private void btn_NetworkUsage_MouseHover(object sender, EventArgs e)
        {
            btn_NetworkUsage.Image = SolreTo.Properties.Resources.skinSaveOver;
        }

        private void btn_NetworkUsage_MouseLeave(object sender, EventArgs e)
        {
            btn_NetworkUsage.Image = SolreTo.Properties.Resources.skinSave;
        }

        private void btn_CpuUsage_MouseLeave(object sender, EventArgs e)
        {
            btn_CpuUsage.Image = SolreTo.Properties.Resources.skinSave;
        }

        private void btn_CpuUsage_MouseHover(object sender, EventArgs e)
        {
            btn_CpuUsage.Image = SolreTo.Properties.Resources.skinSaveOver;
        }

        private void btn_Disk_MouseHover(object sender, EventArgs e)
        {
            btn_Disk.Image = SolreTo.Properties.Resources.skinSaveOver;
        }

        private void btn_Disk_MouseLeave(object sender, EventArgs e)
        {
            btn_Disk.Image = SolreTo.Properties.Resources.skinSave;
        }

        private void btn_Test_MouseHover(object sender, EventArgs e)
        {
            btn_Test.Image = SolreTo.Properties.Resources.skinTestSettingsOver;
        }

        private void btn_Test_MouseLeave(object sender, EventArgs e)
        {
            btn_Test.Image = SolreTo.Properties.Resources.skinTestSettings;
        }
        #endregion


        /// <summary>
        /// Sends a test message with the entered settings and reports success, or failure with
        /// the cause that the send gave.
        /// </summary>
        private void btn_Test_Click_1(object sender, EventArgs e)
        {

            bool isEmailSent = false;
            string failure = "";
            try
            {
                // System.Web.Mail sends through CDO, which is why the SMTP options below are set
                // as CDO configuration fields on the message.
                MailMessage message = new MailMessage();

                message.To = txt_To.Text;
                // An empty sender box falls back to a fixed address, so the message always has a
                // From value.
                if (txt_SenderEmail.Text == "")
                {
                    message.From = "admin@mailer.example";
                }
                else
                {
                    message.From = txt_SenderEmail.Text;
                }
                message.Subject = "Test Message From " + txt_FServer.Text;
                message.Body = "Testing message from Windows Server Monitor";                
                /* smtp server configuration */
                SmtpMail.SmtpServer = txt_Server.Text;
                // A value of 1 asks CDO for basic authentication. A user name and password are
                // added only when at least one of the two boxes is filled.
                message.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpauthenticate", "1");

                if (!(txt_UId.Text.Equals("")) || !(txt_Pass.Text.Equals("")))
                {
                    message.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendusername", txt_UId.Text);
                    message.Fields.Add("http://schemas.microsoft.com/cdo/configuration/sendpassword", txt_Pass.Text);
                }

                // The port is passed as the box's text and is not parsed here.
                message.Fields.Add("http://schemas.microsoft.com/cdo/configuration/smtpserverport", txt_port.Text);

                SmtpMail.Send(message);
                isEmailSent = true;
                
                               
            }
         
            catch (Exception ex)
           {
                // GetBaseException walks down to the innermost exception. Its message is shown
                // under the checklist instead of the outer wrapper's message.
                failure = ex.GetBaseException().Message;
           }

       

            // isEmailSent is set only after Send returns, so any exception leads to the warning
            // branch.
            if (isEmailSent)
            {
                MessageBox.Show("Email Settings are OK", "Test successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Email Settings Check Failed." +
                  "\nPlease check the following " +
                  "\n1)SMTP Server host name or ip is correct" +
                  "\n2)User name and password for SMTP authentication is correct" +
                  "\n3)A valid recepient email or text message recepient is specified" +
                  "\n\n" + failure, "Test Unsuccessful", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
                   
        }

        private void btn_licenseInfo_Click(object sender, EventArgs e)
        {

    }

        private void btn_licenseInfo_Click_1(object sender, EventArgs e)
        {
            // The flag is set before ShowDialog, which blocks this form until the license form
            // closes.
            frmLicense frm = new frmLicense();
            frm.isPurchase = true;
            frm.ShowDialog();
        }

        private void btn_licenseInfo_MouseHover(object sender, EventArgs e)
        {
            // Same hover swap as the save buttons, using the update images.
            btn_licenseInfo.Image = SolreTo.Properties.Resources.skinUpdateOver;
        }

        private void btn_licenseInfo_MouseLeave(object sender, EventArgs e)
        {
            btn_licenseInfo.Image = SolreTo.Properties.Resources.skinUpdate;
        }

        private void btn_emailsettings_MouseHover(object sender, EventArgs e)
        {
            btn_emailsettings.Image = SolreTo.Properties.Resources.EmailSettingsOver;
        }

        private void btn_emailsettings_MouseLeave(object sender, EventArgs e)
        {
            btn_emailsettings.Image = SolreTo.Properties.Resources.EmailSettings1;
        }

        private void btn_emailsettings_Click(object sender, EventArgs e)
        {
            // Opens the email settings dialog modally. Changes made there are not read back here.
            EmailSettings frm = new EmailSettings();
            frm.ShowDialog();
        }

        private void chkService_CheckedChanged_1(object sender, EventArgs e)
        {
            saveEnableDisable();
        }

        private void helpTextMessage_Click(object sender, EventArgs e)
        {
            // The entries are joined with Environment.NewLine so each shows on its own line. The
            // second argument goes straight to ToolTipClass.toolTip.
            ToolTipClass.toolTip("Enter Cell Phone # in the following format:" + Environment.NewLine 
                                 + "Cingular: phonenumber@cingularme.com" + Environment.NewLine
                                 + "Nextel: phonenumber@messaging.nextel.com" + Environment.NewLine
                                 + "Sprint: phonenumber@messaging.sprintpcs.com" + Environment.NewLine 
                                 + "T-Mobile: phonenumber@tmomail.net" + Environment.NewLine
                                 + "Verizon: phonenumber@vtext.com" + Environment.NewLine
                                 + "Virgin Mobile: phonenumber@vmobl.com",9);
        }

        private void label3_Click(object sender, EventArgs e)
        {
            // This help text belongs to the option that restarts a stopped service.
            ToolTipClass.toolTip("Check this box to start a service automatically if it stops.");
        }

  }
}
