/*
 * Watches selected Windows services, CPU load, memory use, free disk space and network load, and
 * emails an alert when a limit is crossed and again when the condition clears. Startup is
 * deferred: OnStart only reads the install path and license and switches the timers off, and the
 * one-minute starter timer later enables the monitors, loads the XML configuration and creates the
 * counters. Each monitor timer compares a fresh sample with settings cached in DataSets and static
 * fields. It keeps per-area notification state so an episode is reported when it starts and when
 * it ends, not on every tick. A ten-second main timer reloads configuration files written since
 * they were last read, while other timers recheck the license, send the periodic summary and look
 * for updates.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.ServiceProcess;
using System.Text;
using System.Diagnostics;
using System.Net;
using System.Configuration.Install;
using Microsoft.Win32;

namespace ZenbeZa
{
    public partial class Service1 : ServiceBase
    {
        /// <summary>
        /// Processor '% Processor Time' counter for the '_Total' instance, built by
        /// createCpuCounter during the starter tick and sampled by the CPU timer handler.
        /// </summary>
        protected PerformanceCounter cpuCounter;
        /// <summary>
        /// Threshold and duration used by checkCpuUsage. They are overwritten on each check from
        /// the trial constants or the CPU file, and keep their previous values (initially 0) when
        /// neither applies.
        /// </summary>
        float cpuLimit;
        float cpuDuration;

        /// <summary>
        /// Adapters found by NetworkMonitor in getNetworkSpeed. Only the first entry is monitored
        /// and read by the network timer, so this array must be filled before that timer's first
        /// tick.
        /// </summary>
        NetworkAdapter[] adapters;
        NetworkMonitor monitor;
        /// <summary>
        /// Latest download and upload rates in kbps, copied from the first adapter on each network
        /// tick and then combined into the usage figure passed to checkNetworkUsage.
        /// </summary>
        public Double dlspeed;
        public Double ulspeed;

        /// <summary>
        /// Network threshold and duration, set like the CPU pair: trial constants or row 0 of the
        /// network file, otherwise the last values kept.
        /// </summary>
        float networkLimit;
        float networkDuration;

        protected PerformanceCounter ramCounter;
        /// <summary>
        /// Memory figures in megabytes. TotMem is set from WMI at startup, AvaMem on each memory
        /// tick, and CurrMem is their difference computed by getCurrentMem.
        /// </summary>
        long TotMem;
        long AvaMem;
        long CurrMem;
        /// <summary>
        /// Limit and latest usage compared by checkMemoryUsage, both in megabytes. memDuration is
        /// the value passed to the memory notification counter.
        /// </summary>
        long memLimit;
        long memUsage;
        float memDuration;
        public static string SERVICE_FILE = @"Config\Services.xml";
        /// <summary>
        /// Scratch values shared between getServicesStatus and Send_Email; the caption of the
        /// service being reported also appears in Send_Email's success log line.
        /// </summary>
        public string description = "";
        public string servicename = "";
        public string state = "";
        public string time = "";
       
        /// <summary>
        /// Rows of the services file, where column 0 of each row is a Win32_Service Name.
        /// readServiceFile replaces the whole DataSet on each load.
        /// </summary>
        DataSet dsService = new DataSet();
        DataSet ds_email = new DataSet();
       
        /// <summary>
        /// Mail settings copied from the account settings file by checkingAccountSettings. They are
        /// static, so every timer thread sees the last values read.
        /// </summary>
        public static string To = "", textAddress = "", Server = "", UserId = "", Password = "", FServerName = "", From="";
        /// <summary>
        /// SMTP port kept as text and converted with Convert.ToInt32 at send time, so a non-numeric
        /// value makes Send_Email return false.
        /// </summary>
        public static string smtpPort = "25";

        /// <summary>
        /// Also loaded from the account file: whether stopped services are started again, and
        /// whether and how often, in whole days, the summary email goes out.
        /// </summary>
        public static bool restartService = false;
        public static int daysToSendSummary = 0;
        public static bool sendSummary = false;

        /// <summary>
        /// Prefix text read from the emailsubject and emailbody files. It is joined to each alert's
        /// own subject and body with ':::'.
        /// </summary>
        public static string emailSubject="";
        public static string emailBody="";

        /// <summary>
        /// Caption of the drive currently being examined by getDiskData, such as 'C:', used in its
        /// alerts and logs.
        /// </summary>
        string disk = "";
        public static string ACC_FILE = @"Config\AccountSettings.xml";
        public static string CPU_FILE = @"Config\cpuUsage.xml";
        public static string NETWORK_FILE = @"Config\networkUsage.xml";
        public static string MEM_FILE = @"Config\memUsage.xml";
        public static string DISK_FILE = @"Config\diskUsage.xml";
        public static string CHECK_CONFIG_FILE = @"Setting.txt";
        public static string MONITORING_SETTINGS = @"Config\MonitoringSettings.xml";
        /// <summary>
        /// Write times of the configuration files as last acted on. Each check*FileModified method
        /// reloads its file only when the file's write time is later than the stored value, and
        /// then stores that write time.
        /// </summary>
        public static DateTime onLoadMonitoringFileTime;
        public static DateTime onLoadServiceFileTime;
        public static DateTime onLoadCPUFileTime;
        public static DateTime onLoadMemoryFileTime;
        public static DateTime onLoadDiskFileTime;
        public static DateTime onLoadAccSettingFileTime;
        public static DateTime onLoadNetworkFileTime;
        /// <summary>
        /// Timer intervals in milliseconds, derived from seconds in the monitoring settings file or
        /// from the trial constants.
        /// </summary>
        long serviceInterval;
        long cpuInterval;
        long memoryInterval;
        long diskInterval;
        long networkInterval;

        /// <summary>
        /// Re-entrancy flags. System.Timers.Timer raises Elapsed on thread-pool threads, so a slow
        /// tick can overlap the next one; each handler returns at once while its flag is set.
        /// </summary>
        public static bool isMainTimerRunning = false;
        public static bool isServiceTimerRunning = false;
        public static bool isCPUUsageTimerRunning = false;
        public static bool isMemoryUsageTimerRunning = false;
        public static bool isDiskUsageTimerRunning = false;
        public static bool isNetworkUsageTimerRunning = false;

        /// <summary>
        /// Per-area log files. Each write*Log method appends to its own file and sends its own
        /// write failures to the main log.
        /// </summary>
        public static string DISK_LOG_FILE = @"Logs\Disklog.txt";
        public static string CPU_LOG_FILE = @"Logs\CPUlog.txt";
        public static string MEMORY_LOG_FILE = @"Logs\Memorylog.txt";
        public static string SERVICE_LOG_FILE = @"Logs\Servicelog.txt";
        public static string CURRENTMEM_LOG_FILE = @"Logs\ServiceMemorylog.txt";
        public static string MAIN__LOG_FILE = @"Logs\Mainlog.txt";
        public static string NETWORK_LOG_FILE = @"Logs\Networklog.txt";
        /// <summary>
        /// When false, the logging methods drop every DEBUG entry before opening any file.
        /// </summary>
        public static Boolean isDebugModeOn = false;

        /// <summary>
        /// Holds one row of five flags, for services, CPU, memory, disk and network. Only the exact
        /// text 'False' turns a monitor's timer off.
        /// </summary>
        public static string ENABLEDISABLE_CONF_FILE = @"Config\EnableDisable.xml";

        /// <summary>
        /// Flags that the monitor handlers and the starter check before doing work. They begin
        /// true, while the enable/disable file controls whether each timer runs at all.
        /// </summary>
        public bool enableService = true;
        public bool enableCpuUsage = true;
        public bool enableMemoryUsage = true;
        public bool enableDiskUsage = true;
        public bool enableNeworkUsage = true;

        /// <summary>
        /// Update locations: tm_update_Elapsed reads the version file, performUpdate downloads the
        /// patcher, and submitInfoToWeb builds the status report query.
        /// </summary>
        private string updateURL = "http://updates.example/ServerMonitor/patcher.exe";
        private static string UPDATE_INFO_URL = "http://updates.example/UpdateLog.aspx?";
        private string versionCheckFile = "http://updates.example/ServerMonitor/version.txt";

        /// <summary>
        /// Only builds the timers; all monitoring setup is left to OnStart and the starter timer.
        /// </summary>
        public Service1()
        {
            InitializeComponent();
        }
       

        /// <summary>
        /// Reads the install path, sets the trial flag from the license check, and disables every
        /// timer except the starter. The designer enabled the starter with a one-minute interval,
        /// and the real startup work runs in tm_starter_Elapsed.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            try
            {
                // The install path comes from the 'Path' value of the application's key under
                // HKLM\SOFTWARE. If the key or the value is absent, the chain of calls throws and
                // the rest of OnStart is skipped for the catch.
                RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                RegistryKey localKey = rk.OpenSubKey("SolreTo", true);
                GlobalParameters.APPLICATION_PATH = localKey.GetValue("Path").ToString();

                if (!verifyLicense())
                {
                    //running as trial
                    VersionManager.isTrialMode = true;
                    Logging.writeLog(Logging.LOG_APPLICATION, "Running in Trial Mode", Logging.INFO);
                }
                else
                {
                    //full version
                    VersionManager.isTrialMode = false;
                    Logging.writeLog(Logging.LOG_APPLICATION, "Running in Full Mode", Logging.INFO);
                }

                // Switched off so that nothing samples or emails before the starter tick has
                // loaded the settings and created the counters the handlers read.
                tm_Main.Enabled = false;
                tm_Services.Enabled = false;
                tm_CPUUsage.Enabled = false;
                tm_DiskUsage.Enabled = false;
                tm_MemoryUsage.Enabled = false;
                tm_NetworkUsage.Enabled = false;
                tm_update.Enabled = false;
                tm_WeeklyTimer.Enabled = false;
                tm_license.Enabled = false;

                // Loads the subject and body prefixes now; Send_Email reloads them before every
                // message as well.
                getEmailText();
            }
            catch (Exception ex)
            {
                
                writeLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Reloads the per-area files in one pass. Each reader checks for its file and keeps its
        /// old data when the file is absent.
        /// </summary>
        private void loadConfigurationFiles()
        {
            readServiceFile();
            readCpuUsageFile();
            readMemoryUsageFile();
            readDiskData();
            readNetworkUsageFile();
            writeLog("Configuration Files Loaded Sucessfully", LogType.INFO);
        }

        /// <summary>
        /// Prepares a value for a single-quoted WQL string literal. Backslashes are doubled first,
        /// then quotes get a backslash, so my'svc becomes my\'svc. Escaping quotes first would
        /// double the backslash just added.
        /// </summary>
        private static string escapeWql(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Queries WMI once for all monitored services and drives the stopped/restarted email cycle
        /// through FailureNotification. Its per-service status records whether a stop has already
        /// been reported.
        /// </summary>
        private void getServicesStatus()
        {
            try
            {
                // A missing services file skips the whole check, even if rows loaded earlier are
                // still cached in dsService.
                if (!System.IO.File.Exists(GlobalParameters.APPLICATION_PATH + @"\" + SERVICE_FILE))
                {
                    writeServiceLog("Services Monitoring File Not Exists", LogType.INFO);
                    return;
                }

                // No table means the file was never loaded, so there is no list to query.
                if (this.dsService.Tables.Count != 0)
                {
                    writeServiceLog("Services Monitoring File Exists", LogType.DEBUG);
                    StringBuilder sb = new StringBuilder();
                    // Trial mode queries at most the first two rows, matching the two services
                    // readServiceFile registers in trial mode.
                    if (VersionManager.isTrialMode)
                    {
                        writeServiceLog("Trial Mode True", LogType.INFO);
                        // limit is the smaller of 2 and the row count: with one row the loop runs
                        // once, with five rows it stops after two.
                        int limit = 2;
                        if (dsService.Tables[0].Rows.Count < 2)
                        {
                            limit = dsService.Tables[0].Rows.Count;
                        }
                        // Builds a WQL filter of names joined with OR. For example, rows Spooler
                        // and W32Time give Name='Spooler' or Name='W32Time'.
                        for (int j = 0; j < limit; j++)
                        {
                            if (j == 0)
                            {
                                sb.Append("Name='" + escapeWql(dsService.Tables[0].Rows[j][0].ToString()) + "'");
                            }
                            else
                            {
                                sb.Append(" or Name='" + escapeWql(dsService.Tables[0].Rows[j][0].ToString()) + "'");
                            }
                        }
                    }
                    else
                    {
                        // Full mode puts every row of the services file into the filter.
                        for (int j = 0; j < dsService.Tables[0].Rows.Count; j++)
                        {
                            if (j == 0)
                            {
                                sb.Append("Name='" + escapeWql(dsService.Tables[0].Rows[j][0].ToString()) + "'");
                            }
                            else
                            {
                                sb.Append(" or Name='" + escapeWql(dsService.Tables[0].Rows[j][0].ToString()) + "'");
                            }
                        }
                    }
                    writeServiceLog("Services " + sb.ToString(), LogType.DEBUG);
                    // Only State, Caption and Name are selected, and the loop below reads just
                    // those three properties.
                    ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select state,caption,Name from Win32_Service where " + sb.ToString());
                    ManagementObjectCollection myServices = searcher.Get();

                    foreach (ManagementObject service in myServices)
                    {
                        servicename = service["Name"].ToString();
                        writeServiceLog(servicename, LogType.DEBUG);
                        state = service["State"].ToString();

                        // Only the exact state 'Stopped' counts as down; every other state, such
                        // as running, paused or pending, goes to the recovery branch.
                        if (state == "Stopped")
                        {
                            // The stop is emailed once. The service is marked notified only after
                            // Send_Email returns true, so a failed send is retried on the next
                            // tick.
                            if (!FailureNotification.getInstance().isAlreadyNotified(servicename))
                            {
                                description = service["caption"].ToString();
                                writeServiceLog("***********Stopped Mail**************************", LogType.INFO);
                                writeServiceLog("Mail To Be Sent for" + description, LogType.INFO);
                                writeServiceLog("***********Stopped Mail**************************", LogType.INFO);
                                if (Send_Email(description + " Service Has Stopped on " + FServerName, description + " Service Has Stopped: " + DateTime.Now.ToString(),false))
                                {
                                    ReportGenerator.addSummary(ReportGenerator.SERVICE, description + " Service Has Stopped on " + FServerName, DateTime.Now.ToString());
                                    FailureNotification.getInstance().changeNotificationStatus(servicename, true);
                                }
                            }
                            // The restart attempt does not depend on the email, so it repeats on
                            // every tick while the service stays stopped and restartService is on.
                            if (restartService)
                            {
                                startService(servicename);
                            }
                        }
                        else
                        {
                            // Status 'true' means a stop was reported earlier, and only then is a
                            // restarted email sent.
                            if (FailureNotification.getInstance().getServiceStatus(servicename).ToLower() == "true")
                            {
                                description = service["caption"].ToString();
                                writeServiceLog("***********Restarted Mail**************************", LogType.INFO);
                                writeServiceLog("Mail To Be Sent for" + description, LogType.INFO);
                                writeServiceLog("***********Restarted Mail**************************", LogType.INFO);
                                if (Send_Email(description + " Service Has Restarted on " + FServerName, description + " Service Has Started On " + DateTime.Now.ToString(),false))
                                {
                                    ReportGenerator.addSummary(ReportGenerator.SERVICE, description + " Service Has Restarted on " + FServerName, DateTime.Now.ToString());
                                    writeServiceLog("Service " + servicename + " Restarted mail sent successfully", LogType.INFO);
                                }
                            }
                            // Cleared whether or not the restarted email went out, so a failed
                            // recovery mail is not sent again.
                            FailureNotification.getInstance().changeNotificationStatus(servicename, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                writeServiceLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Starts a service with a 30-second wait for the Running state; the overload logs any
        /// failure.
        /// </summary>
        private void startService(string servicename)
        {
            writeServiceLog("Starting Service:" + servicename, LogType.INFO);
            startService(servicename, 30000);
            writeServiceLog("Starting Service:\"" + servicename + "\" started successfully", LogType.INFO);
        }

        /// <summary>
        /// Asks the Service Control Manager to start the service and blocks the timer thread until
        /// it reports Running or the timeout passes. A service that is already running, cannot
        /// start or misses the timeout throws, and that is only logged.
        /// </summary>
        public void startService(string serviceName, int timeoutMilliseconds)
        {
            ServiceController service = new ServiceController(serviceName);
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch(Exception e)
            {
                writeServiceLog("Unable to auto start service", LogType.ERROR);
                Logging.writeLog(Logging.LOG_APPLICATION, "Unable to start service:" + serviceName, Logging.ERROR);
                Logging.writeLog(Logging.LOG_APPLICATION, "Actual Error:" + e.ToString(), Logging.ERROR);
            }
        }
        /// <summary>
        /// Loads the services file and makes FailureNotification's list match it. Names in the file
        /// are added, at most two in trial mode, and names no longer in the file are removed, so
        /// the status of services that stay listed survives a reload.
        /// </summary>
        private void readServiceFile()
        {
            try
            {

                if (System.IO.File.Exists(GlobalParameters.APPLICATION_PATH + @"\" + SERVICE_FILE))
                {
                    // A new DataSet on each load, so rows from the previous file do not mix with
                    // the new ones.
                    dsService = new DataSet();
                    dsService.ReadXml(GlobalParameters.APPLICATION_PATH + @"\" + SERVICE_FILE);
                
                    writeServiceLog("Read Service Data File Success", LogType.DEBUG);
                    writeServiceLog("******** Creating List Of Monitoring Services *********", LogType.INFO);
                    int count=0;
                    foreach (DataRow row in dsService.Tables[0].Rows)
                    {
                        if (VersionManager.isTrialMode)
                        {
                            writeServiceLog("Trial Mode True", LogType.DEBUG);
                            // Trial cap: count goes 0, 1, 2 as rows are added, and the third row
                            // sees count 2 and stops the loop, so only two services are
                            // registered.
                            if (count > 1)
                            {
                                break;
                            }
                            count++;
                        }
                        // Adding only unknown names keeps the notified status of services that
                        // were already tracked.
                        if (!FailureNotification.getInstance().isServiceAdded(row[0].ToString()))
                        {
                            FailureNotification.getInstance().addService(row[0].ToString());
                        }
                    }
                    { 
                    // The second pass removes tracked names that are absent from the file. The
                    // comparison uses every row of the file, not just the rows kept by the trial
                    // cap.
                    string[] serviceNames= FailureNotification.getInstance().getAllServiceNames();
                    int k=0;
                    for (int i = 0; i < serviceNames.Length; i++)
                    {
                        k = 0;
                        writeServiceLog(serviceNames[i], LogType.INFO);
                        writeServiceLog(serviceNames.Length.ToString(), LogType.DEBUG);
                        foreach (DataRow row in dsService.Tables[0].Rows)
                        {
                            if (serviceNames[i] == row[0].ToString())
                            {
                                k++;
                                break;
                            }
                        } 
                        // k stays 0 only when no row matched this name.
                        if (k == 0)
                        {
                            FailureNotification.getInstance().removeService(serviceNames[i]);
                        }
                    }
                    }
                }

            }
            catch (Exception ex)
            {

                writeLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Copies row 0 of the account settings file into the static mail fields by column
        /// position. The file's column order must therefore be: to, text address, server, user,
        /// password, server name, from, send summary, summary days, port, restart services.
        /// </summary>
        private void checkingAccountSettings()
        {
            try
            {
                writeLog("Checking Account Settings", LogType.DEBUG);

                // A missing file leaves the previously loaded values, empty strings at start, in
                // place.
                if (!System.IO.File.Exists(GlobalParameters.APPLICATION_PATH + @"\" + ACC_FILE))
                {
                    writeLog("Account Settings File Doesn't Exists", LogType.INFO);
                    return;
                }
                
                    writeLog("Account Settings File Exists", LogType.DEBUG);
                    // Fields are assigned one at a time. If a later column is missing or fails to
                    // convert, the exception is logged; fields already assigned keep their new
                    // values and the rest keep their old ones.
                    ds_email = new DataSet();
                    ds_email.ReadXml(GlobalParameters.APPLICATION_PATH + @"\" + ACC_FILE);

                    FServerName = ds_email.Tables[0].Rows[0][5].ToString();
                    To = ds_email.Tables[0].Rows[0][0].ToString();

                    textAddress = ds_email.Tables[0].Rows[0][1].ToString();

                    Server = ds_email.Tables[0].Rows[0][2].ToString();

                    UserId = ds_email.Tables[0].Rows[0][3].ToString();
                    Password = ds_email.Tables[0].Rows[0][4].ToString();
                    From = ds_email.Tables[0].Rows[0][6].ToString();
                    // Convert.ToBoolean accepts 'True' or 'False' in any letter case, and
                    // Convert.ToInt32 needs a whole number such as 7.
                    sendSummary = Convert.ToBoolean(ds_email.Tables[0].Rows[0][7].ToString());
                    daysToSendSummary = Convert.ToInt32(ds_email.Tables[0].Rows[0][8].ToString());
                smtpPort = ds_email.Tables[0].Rows[0][9].ToString();
                // bool.Parse follows the same text rule; this column decides whether stopped
                // services are started again.
                restartService = bool.Parse(ds_email.Tables[0].Rows[0][10].ToString());

                    writeLog("Email Address to which the mail has to be sent = " + To + "," + textAddress, LogType.INFO);
            
            }
            catch (Exception ex)
            {

                writeLog(ex.ToString(), LogType.ERROR);
            }
        }


        /// <summary>
        /// Sends an alert through EmailSender and reports success, which callers use to decide
        /// whether to mark a condition as notified. The account settings and text prefixes are
        /// reread before every send, so edits to those files apply to the next email.
        /// </summary>
        private bool Send_Email(string Subject, string Body, Boolean isHtml)
        {
            try
            {
                checkingAccountSettings();

                string fromAddr = "";
                // An empty From setting falls back to the built-in sender address.
                if (From == "")
                {
                    fromAddr = "alerts@mailhost.example";
                }
                else
                {
                    fromAddr = From;
                }

                // Recipients are the To address and the text address joined with a comma; for
                // example 'ops' and 'pager' give 'ops,pager'. Either one alone is used as is, and
                // if both are empty the list is empty.
                string toAddr = "";
                if (To.Trim() != "")
                {
                    toAddr = To;
                }
                if (textAddress.Trim() != "")
                {
                    if (toAddr.Trim() != "")
                    {
                        toAddr = toAddr + "," + textAddress;
                    }
                    else
                    {
                        toAddr = textAddress;
                    }
                }
                getEmailText();
                // The configured prefix and the alert's own text are joined with ':::', so prefix
                // 'Server alert' and subject 'C: low' give 'Server alert:::C: low'. A non-numeric
                // port makes Convert.ToInt32 throw, and the catch turns that into false.
                if (!EmailSender.sendEmail(Server, UserId, Password, Convert.ToInt32(smtpPort), fromAddr, toAddr, emailSubject+":::"+Subject, emailBody+":::"+Body, true))
                {
                    return false;
                }

                // Reached only when EmailSender reported success.
                writeServiceLog("Mail Sent for " + description + " Successfully At " + DateTime.Now.ToLongTimeString(), LogType.INFO);
                writeLog("Email Adddress to which the mail has to be sent =" + To, LogType.INFO);

                return true;
            }
            catch (Exception ex)
            {
                writeLog(ex.ToString(), LogType.ERROR);
                return false;

            }
        }

        /// <summary>
        /// Logs this process's own working set in kilobytes. WorkingSet64 is in bytes, so
        /// 52,428,800 bytes is logged as 51200 Kb; Refresh makes the figure current rather than
        /// cached in the Process object.
        /// </summary>
        private void getCurrentMemoryUsage()
        {
            long memUsage = 0;
            Process p=Process.GetCurrentProcess();
            if (!p.HasExited)
            {
                p.Refresh();
                memUsage = p.WorkingSet64 / 1024;
                writeServiceMemoryLog("Memory Usage By ITA Service " + memUsage.ToString() + " Kb", LogType.DEBUG);
            }
        }

        /// <summary>
        /// Full mode only: trial mode uses fixed CPU limits and does not load this file.
        /// </summary>
        private void readCpuUsageFile()
        {
                if (VersionManager.isTrialMode == false)
            {
                if (System.IO.File.Exists(GlobalParameters.APPLICATION_PATH + @"\" + CPU_FILE))
                {
                    // Replaced only when the file exists; otherwise the last loaded limits stay in
                    // effect.
                    dsCpuUsage = new DataSet();
                    dsCpuUsage.ReadXml(GlobalParameters.APPLICATION_PATH + @"\" + CPU_FILE);
                }
            }
        }

        /// <summary>
        /// Same rule as the CPU file: full mode only, and the old settings survive a missing file.
        /// </summary>
        private void readNetworkUsageFile()
        {
            if (VersionManager.isTrialMode == false)
            {
                if (System.IO.File.Exists(GlobalParameters.APPLICATION_PATH + @"\" + NETWORK_FILE))
                {
                    dsNetworkUsage = new DataSet();
                    dsNetworkUsage.ReadXml(GlobalParameters.APPLICATION_PATH + @"\" + NETWORK_FILE);
                }
            }
        }
        /// <summary>
        /// CPU settings: row 0 holds the limit in percent in column 0 and the duration passed to
        /// the notification counter in column 1.
        /// </summary>
        DataSet dsCpuUsage = new DataSet();
        /// <summary>
        /// Compares one CPU sample with the limit and runs the high/normal email cycle. The shared
        /// CpuUsageNotification object carries state between ticks: a counter advanced on high
        /// samples and reset on normal ones, plus the isAlreadyNotified and CPUBusy flags, so each
        /// change of state is emailed once.
        /// </summary>
        private void checkCpuUsage(float cpuUsage)
        {
            try
            {
                if (VersionManager.isTrialMode)
                {
                    writeCPuUsageLog("Trial Mode", LogType.INFO);
                    writeCPuUsageLog("Cpu Usage Trial Limit =100 ", LogType.INFO);
                    writeCPuUsageLog("CPU Usage Trial Monitoring Duration = 6", LogType.INFO);
                    writeCPuUsageLog("Current CPU Usage = " + cpuUsage, LogType.INFO);
                    // Trial mode uses fixed values: a limit of 5 percent and a duration of 6.
                    cpuLimit = 5;
                    cpuDuration = 6;
                }
                else
                {
                    // With no CPU table loaded, the previous limit and duration are reused. Before
                    // any load both are 0, so any positive sample counts as high.
                    if (this.dsCpuUsage.Tables.Count != 0)
                    {
                        writeCPuUsageLog("Read CPU Usage File Success", LogType.DEBUG);
                        writeCPuUsageLog("Cpu Usage Limit = " + this.dsCpuUsage.Tables[0].Rows[0][0].ToString(), LogType.INFO);
                        writeCPuUsageLog("CPU Usage Monitoring Duration = " + this.dsCpuUsage.Tables[0].Rows[0][1].ToString(), LogType.INFO);
                        writeCPuUsageLog("Current CPU Usage = " + cpuUsage, LogType.INFO);

                        // Convert.ToSingle uses the current culture, so the file's decimal
                        // separator must match it. An invalid value throws and the whole check is
                        // skipped for this tick.
                        cpuLimit = Convert.ToSingle(this.dsCpuUsage.Tables[0].Rows[0][0].ToString());
                        writeCPuUsageLog("Reading CPU Limit", LogType.DEBUG);
                        writeCPuUsageLog("Reading Current CPU Usage ", LogType.DEBUG);
                        cpuDuration = Convert.ToSingle(this.dsCpuUsage.Tables[0].Rows[0][1].ToString());
                        writeCPuUsageLog("Reading Monitoring Duaration ", LogType.DEBUG);
                    }
                }
                // Strictly greater than: with a limit of 80, a sample of 80 is treated as normal
                // and resets the counter.
                if (cpuLimit < cpuUsage)
                {
                    writeCPuUsageLog("Cpu Usage Has Reached Above Its Limit", LogType.INFO);
                    writeCPuUsageLog("Current CPU USage =" + cpuUsage, LogType.DEBUG);
                    writeCPuUsageLog("Cpu Counter Variable Contain =" + CpuUsageNotification.getInstance().cpucnt, LogType.DEBUG);
                    // The duration is truncated to int, so 2.9 becomes 2. A high email is
                    // considered only when incrementCnt returns true for this sample.
                    if (CpuUsageNotification.getInstance().incrementCnt((int)cpuDuration))
                    {
                        // isAlreadyNotified is tested first, so Send_Email is not called again
                        // during a high period that was already reported.
                        if (CpuUsageNotification.isAlreadyNotified == false && Send_Email(FServerName + " CPU Usage is High", " This System Usage is High Since " + DateTime.Now.ToString(),false))
                        {
                            ReportGenerator.addSummary(ReportGenerator.CPU, FServerName + " CPU Usage is High", DateTime.Now.ToString());
                            writeCPuUsageLog("CPU USage limit=" + cpuLimit, LogType.DEBUG);
                            writeCPuUsageLog("CPU USage duration=" + cpuDuration, LogType.DEBUG);
                            writeCPuUsageLog("Email Sent SUccessfully" , LogType.INFO);
                            // After a successful send the counter restarts and both flags are set,
                            // which arms the normal email for when usage drops.
                            CpuUsageNotification.getInstance().resetValue();
                            writeCPuUsageLog("Reset Counter " + CpuUsageNotification.getInstance().cpucnt, LogType.INFO);
                            CpuUsageNotification.isAlreadyNotified = true;
                            CpuUsageNotification.CPUBusy = true;
                        }
                    }
                }
                else
                {
                    // A normal email goes out only after a high one succeeded. If it fails,
                    // CPUBusy stays true and the next normal sample tries again.
                    if (CpuUsageNotification.CPUBusy == true && Send_Email(FServerName + " CPU Usage Normal", " This System CPU Usage is Normal Since " + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString(),false))
                    {
                        ReportGenerator.addSummary(ReportGenerator.CPU, FServerName + " CPU Usage is NORMAL", DateTime.Now.ToString());
                        CpuUsageNotification.CPUBusy = false;
                        CpuUsageNotification.isAlreadyNotified = false;
                        writeCPuUsageLog("Sent Mail For CPU In Normal State", LogType.INFO);
                    }
                    // Any sample at or below the limit resets the counter, whether or not an email
                    // was sent.
                    CpuUsageNotification.getInstance().resetValue();
                }
            }
            catch (Exception ex)
            {
                writeCPuUsageLog(ex.ToString(), LogType.ERROR);
            }
        }


        /// <summary>
        /// Runs the same cycle as checkCpuUsage for the network figure, using
        /// NetworkUsageNotification's counter and its isAlreadyNotified and NetworkUBusy flags. For
        /// example, with a limit of 50, a reading of 60 advances the counter and any reading of 50
        /// or less resets it.
        /// </summary>
        private void checkNetworkUsage(double networkUsage)
        {
            try
            {
                if (VersionManager.isTrialMode)
                {
                    
                    writeNetworkUsageLog("Trial Mode", LogType.INFO);
                    writeNetworkUsageLog("Network Usage Trial Limit =100 ", LogType.INFO);
                    writeNetworkUsageLog("Network Usage Trial Monitoring Duration = 6", LogType.INFO);
                    writeNetworkUsageLog("Current Network Usage = " + networkUsage, LogType.INFO);
                    // Trial mode fixes the limit at 5 and the duration at 6.
                    networkLimit =5;
                    networkDuration =6;
                    
                    
                }
                else
                {
                    // Without a loaded network table, the previous limit and duration are kept;
                    // both start at 0.
                    if (this.dsNetworkUsage.Tables.Count != 0)
                    {
                        writeNetworkUsageLog("Read Network Usage File Success", LogType.DEBUG);
                        writeNetworkUsageLog("Network Usage Limit = " + this.dsNetworkUsage.Tables[0].Rows[0][0].ToString(), LogType.INFO);
                        writeNetworkUsageLog("Network Usage Monitoring Duration = " + this.dsNetworkUsage.Tables[0].Rows[0][1].ToString(), LogType.INFO);
                        writeNetworkUsageLog("Current Network Usage = " + networkUsage, LogType.INFO);

                        networkLimit = Convert.ToSingle(this.dsNetworkUsage.Tables[0].Rows[0][0].ToString());
                        writeNetworkUsageLog("Reading Network Limit", LogType.DEBUG);
                        writeNetworkUsageLog("Reading Current Network Usage ", LogType.DEBUG);
                        networkDuration = Convert.ToSingle(this.dsNetworkUsage.Tables[0].Rows[0][1].ToString());
                        writeNetworkUsageLog("Reading Monitoring Duaration ", LogType.DEBUG);
                    }
                }
                // Strict comparison: a usage equal to the limit takes the normal branch.
                if (networkLimit < networkUsage)
                {
                    writeNetworkUsageLog("Network Usage Has Reached Above Its Limit", LogType.INFO);
                    writeNetworkUsageLog("Current Network USage =" + networkUsage, LogType.DEBUG);
                    writeNetworkUsageLog("Network Counter Variable Contain =" + NetworkUsageNotification.getInstance().networkcnt, LogType.DEBUG);
                    // The duration is truncated to int before it reaches the notification counter.
                    if (NetworkUsageNotification.getInstance().incrementCnt((int)networkDuration))
                    {
                        if (NetworkUsageNotification.isAlreadyNotified == false && Send_Email(FServerName + " Network Usage is High", " This System Network Usage is High Since " + DateTime.Now.ToString(),false))
                        {
                            ReportGenerator.addSummary(ReportGenerator.NETWORK, FServerName + " Network Usage is High", DateTime.Now.ToString());
                            writeNetworkUsageLog("Network USage limit=" + networkLimit, LogType.DEBUG);
                            writeNetworkUsageLog("Network USage duration=" + networkDuration, LogType.DEBUG);
                            writeNetworkUsageLog("Email Sent SUccessfully", LogType.INFO);
                            // After a successful high email the counter restarts and NetworkUBusy
                            // arms the later normal email.
                            NetworkUsageNotification.getInstance().resetValue();
                            writeNetworkUsageLog("Reset Counter " + NetworkUsageNotification.getInstance().networkcnt, LogType.INFO);
                            NetworkUsageNotification.isAlreadyNotified = true;
                            NetworkUsageNotification.NetworkUBusy = true;
                        }
                    }
                }
                else
                {
                    // A normal email only follows a reported high period. If it fails, the flags
                    // stay set and the next normal tick tries again.
                    if (NetworkUsageNotification.NetworkUBusy == true && Send_Email(FServerName + " Network Usage is Normal", " This System's Network Usage is Normal Since " + DateTime.Now.ToString(),false))
                    {
                        ReportGenerator.addSummary(ReportGenerator.NETWORK, FServerName + " Network Usage is NORMAL", DateTime.Now.ToString());
                        NetworkUsageNotification.NetworkUBusy = false;
                        NetworkUsageNotification.isAlreadyNotified = false;
                        writeNetworkUsageLog("Sent Mail For Network In Normal State", LogType.INFO);
                    }
                    // Every reading at or below the limit restarts the counter.
                    NetworkUsageNotification.getInstance().resetValue();
                }
            }
            catch (Exception ex)
            {
                writeNetworkUsageLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Full mode only; trial mode uses a fixed memory limit.
        /// </summary>
        private void readMemoryUsageFile()
        {
            if (VersionManager.isTrialMode == false)
            {
                if (System.IO.File.Exists(GlobalParameters.APPLICATION_PATH + @"\" + MEM_FILE))
                {
                    dsMemUsage = new DataSet();
                    dsMemUsage.ReadXml(GlobalParameters.APPLICATION_PATH + @"\" + MEM_FILE);

                }
            }
        }
        /// <summary>
        /// Memory settings: row 0, column 0 is the used-memory limit in megabytes and column 1 is
        /// the duration.
        /// </summary>
        DataSet dsMemUsage = new DataSet();
        /// <summary>
        /// Compares used physical memory with the limit and runs the high/normal email cycle
        /// through MemUsageNotification. Used memory is TotMem minus AvaMem, so the check relies on
        /// the memory timer having refreshed AvaMem just before this call.
        /// </summary>
        private void checkMemoryUsage()
        {
            try
            {
                if (VersionManager.isTrialMode)
                {
                    
                        writeMemUsageLog("Trial Mode",LogType.INFO);
                        writeMemUsageLog("MEM Usage Trial Limit = " + TotMem, LogType.INFO);
                        writeMemUsageLog("MEM Usage Trial Monitoring Duration =6 ", LogType.INFO);
                        writeMemUsageLog("Current MEMORY Usage = " + getCurrentMem(), LogType.INFO);

                        // Trial mode uses a limit of 250 MB of used memory and a duration of 6.
                        memLimit = 250;
                        writeMemUsageLog("Reading Memory Limit", LogType.DEBUG);
                        memUsage = getCurrentMem();
                        writeMemUsageLog("Reading Current Memory Usage ", LogType.DEBUG);
                        memDuration = 6;
                        writeMemUsageLog("Reading Monitoring Duaration ", LogType.DEBUG);
                    
                }
                else
                {
                    // With no memory table loaded, neither the limit nor memUsage is updated, so
                    // the comparison below reuses the values from the last successful read.
                    if (this.dsMemUsage.Tables.Count != 0)
                    {
                        writeMemUsageLog("Read MEM Usage File Success", LogType.DEBUG);
                        writeMemUsageLog("MEM Usage Limit = " + this.dsMemUsage.Tables[0].Rows[0][0].ToString(), LogType.INFO);
                        writeMemUsageLog("MEM Usage Monitoring Duration = " + this.dsMemUsage.Tables[0].Rows[0][1].ToString(), LogType.INFO);
                        writeMemUsageLog("Current MEMORY Usage = " + getCurrentMem(), LogType.INFO);

                        // Convert.ToInt64 needs a whole number of megabytes; a value like '4096.5'
                        // throws and skips this tick.
                        memLimit = Convert.ToInt64(this.dsMemUsage.Tables[0].Rows[0][0].ToString());
                        writeMemUsageLog("Reading Memory Limit", LogType.DEBUG);
                        memUsage = getCurrentMem();
                        writeMemUsageLog("Reading Current Memory Usage ", LogType.DEBUG);
                        memDuration = Convert.ToSingle(this.dsMemUsage.Tables[0].Rows[0][1].ToString());
                        writeMemUsageLog("Reading Monitoring Duaration ", LogType.DEBUG);
                    }
                }
                // Example: TotMem 8192 and AvaMem 3000 give a usage of 5192, which is normal with
                // a limit of 6000 and high with a limit of 5000.
                if (memLimit < memUsage)
                {
                    writeMemUsageLog("MEMORY Usage Has Reached Above Its Limit", LogType.INFO);
                    writeMemUsageLog("Current MEMORY USage =" + getCurrentMem(), LogType.DEBUG);
                    writeMemUsageLog("MEMORY Counter Variable Contain =" + MemUsageNotification.getInstance().memcnt, LogType.DEBUG);
                    // The duration is truncated to int before it goes to the counter.
                    if (MemUsageNotification.getInstance().incrementCnt((int)memDuration))
                    {
                        if (MemUsageNotification.isAlreadyNotified == false && Send_Email(FServerName + " Memory Usage is High", " This System Memory Usage is High Since " + DateTime.Now.ToString(),false))
                        {
                            ReportGenerator.addSummary(ReportGenerator.MEMORY, FServerName + " Memory Usage is HIGH", DateTime.Now.ToString());
                            writeMemUsageLog("Email Sent SUccessfully", LogType.INFO);
                            MemUsageNotification.getInstance().resetValue();
                            writeMemUsageLog("Reset Counter " + MemUsageNotification.getInstance().memcnt, LogType.DEBUG);
                            // After a successful high email the counter is reset and MEMORYBusy
                            // and isAlreadyNotified are set, so nothing repeats until usage
                            // returns to normal.
                            MemUsageNotification.MEMORYBusy = true;
                            MemUsageNotification.isAlreadyNotified = true;
                        }
                    }
                }
                else
                {
                    // Sent only after a reported high period. If it fails, MEMORYBusy stays true
                    // and the next normal tick tries again.
                    if (MemUsageNotification.MEMORYBusy == true && Send_Email(FServerName + "'s  Memory Usage is Normal", " System Memory Usage is Normal Since " + DateTime.Now.ToString(),false))
                    {
                        ReportGenerator.addSummary(ReportGenerator.MEMORY, FServerName + " Memory Usage is Normal", DateTime.Now.ToString());
                        MemUsageNotification.MEMORYBusy = false;
                        writeMemUsageLog("Sent Mail For Memory In Normal State", LogType.INFO);
                        MemUsageNotification.isAlreadyNotified = false;
                    }
                    MemUsageNotification.getInstance().resetValue();
                }
            }
            catch (Exception ex)
            {
                writeMemUsageLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Creates the available-memory counter that getAvailableRAM reads; the starter calls it
        /// when memory monitoring is on.
        /// </summary>
        public void createRamCounter()
        {
            ramCounter = new PerformanceCounter("Memory", "Available MBytes");
        }

        /// <summary>
        /// Builds the total processor time counter. Like other rate counters, its first NextValue
        /// has no earlier reading to compare with and returns 0, so the first reading after
        /// creation is 0.
        /// </summary>
        public void createCpuCounter()
        {
            try
            {
                cpuCounter = new System.Diagnostics.PerformanceCounter();

                cpuCounter.CategoryName = "Processor";
                cpuCounter.CounterName = "% Processor Time";
                cpuCounter.InstanceName = "_Total";
            }

            catch (Exception ex)
            {

                writeCPuUsageLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Reads the counter twice, once for the debug log and once for the result. The returned
        /// value is the later sample, covering the short time since the first read.
        /// </summary>
        public float getCurrentCpuUsage()
        {
            writeCPuUsageLog("Printed By getCurrentCpuUsage Method  " + cpuCounter.NextValue(), LogType.DEBUG);
            return cpuCounter.NextValue();
        }

        /// <summary>
        /// Samples available memory in megabytes into AvaMem and returns it as text. The counter is
        /// read twice, so the stored and returned values can differ slightly; on failure it logs,
        /// returns an empty string, and AvaMem keeps its previous value.
        /// </summary>
        public string getAvailableRAM()
        {
            try
            {
                // The float reaches Convert.ToInt64 as text, so only a whole-number rendering
                // converts; anything else throws into the catch.
                AvaMem = Convert.ToInt64(ramCounter.NextValue().ToString());

                return ramCounter.NextValue() + "";
            }
            catch (Exception ex)
            {
                writeMemUsageLog(ex.ToString(), LogType.ERROR);
            }

            return "";

        }

        /// <summary>
        /// Loads the disk file and makes DiskUsageNotification's drive list match it. It uses the
        /// same add-then-prune scheme readServiceFile uses for services, with no trial cap.
        /// </summary>
        public void readDiskData()
        {
            try
            {
               
                    if (System.IO.File.Exists(GlobalParameters.APPLICATION_PATH + @"\" + DISK_FILE))
                    {
                        // A new DataSet on each load, so rows from an older file do not linger.
                        dsDiskData = new DataSet();
                        dsDiskData.ReadXml(GlobalParameters.APPLICATION_PATH + @"\" + DISK_FILE);
                        writeDiskLog("Read Disk Data File Success", LogType.DEBUG);
                        foreach (DataRow row in dsDiskData.Tables[0].Rows)
                        {
                            // Only unknown drives are added, so the notified status of existing
                            // drives survives a reload.
                            if (!DiskUsageNotification.getInstance().isDriveAdded(row[0].ToString()))
                            {
                                DiskUsageNotification.getInstance().addDrive(row[0].ToString());
                            }
                        }
                        {
                            // Prune pass: a tracked drive with no row whose column 0 equals it
                            // exactly is removed.
                            string[] drives = DiskUsageNotification.getInstance().getAllDrives();
                            int k = 0;
                            for (int i = 0; i < drives.Length; i++)
                            {
                                k = 0;
                                foreach (DataRow row in dsDiskData.Tables[0].Rows)
                                {
                                    if (drives[i] == row[0].ToString())
                                    {
                                        k++;
                                        break;
                                    }
                                }
                                if (k == 0)
                                {
                                    DiskUsageNotification.getInstance().removeDrive(drives[i]);
                                }
                            }
                        }
                    }
                    writeDiskLog("Reading Disk Data", LogType.DEBUG);
            }
            catch (Exception ex)
            {
                writeDiskLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Disk settings: column 0 is a drive caption such as 'C:', and column 1 is the minimum
        /// free space in megabytes.
        /// </summary>
        DataSet dsDiskData = new DataSet();
        /// <summary>
        /// Checks free space on each local disk listed in the disk file, emailing when it drops
        /// below the configured minimum and when it recovers. DiskUsageNotification's per-drive
        /// status makes each change be reported once.
        /// </summary>
        public void getDiskData()
        {
            try
            {
                // There is nothing to compare against until the disk file has been loaded.
                if (this.dsDiskData.Tables.Count == 0)
                {
                    return;
                }
                // Every logical disk is returned. The DriveType test below keeps only value 3, the
                // WMI code for local disks, so removable, network and optical drives are skipped
                // even when the file lists them.
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_LogicalDisk");
                ManagementObjectCollection logicalDisks = searcher.Get();
                string drive = "";
                long limitSpace = 0;
                int diskDataCounter = 0;
                foreach (ManagementObject MyDisk in logicalDisks)
                {
                    disk = MyDisk["Caption"].ToString();
                    if (MyDisk["DriveType"].ToString() == "3")
                    {
                        // The settings row of this drive, wherever the file lists it.
                        drive = "";
                        foreach (DataRow row in this.dsDiskData.Tables[0].Rows)
                        {
                            // If the file lists the same caption twice, the later row wins,
                            // because the loop does not stop at the first match.
                            if (row[0].ToString() == disk)
                            {
                                drive = disk;
                                diskDataCounter = this.dsDiskData.Tables[0].Rows.IndexOf(row);
                            }
                        }

                        // A local disk with no row in the file is skipped.
                        if (drive == disk)
                        {
                            if (VersionManager.isTrialMode)
                            {
                                writeDiskLog("Trial Mode", LogType.INFO);
                                // Trial mode uses a fixed minimum of 2048 MB instead of the file's
                                // value.
                                limitSpace =2048;
                            }
                            else
                            {
                                limitSpace = Convert.ToInt64(this.dsDiskData.Tables[0].Rows[diskDataCounter][1].ToString());
                            }
                            long freeSpace = Convert.ToInt64(MyDisk["FreeSpace"].ToString());

                            writeDiskLog("Monitoring LIMIT Space=" + limitSpace, LogType.INFO);

                            // WMI reports FreeSpace in bytes, and two divisions by 1024 give
                            // megabytes. For example, 4,294,967,296 bytes is 4096 MB, which is
                            // below a 5120 MB limit and raises the alert.
                            if (limitSpace > (freeSpace / 1024 / 1024))
                            {
                                writeDiskLog("Limit space exceeds", LogType.INFO);
                                // The per-drive status prevents repeats. It is set only after a
                                // successful send, so a failed email is retried on the next tick.
                                if (!DiskUsageNotification.getInstance().isDriveAlreadyNotified(disk))
                                {
                                    writeDiskLog("Free Space In " + disk + Convert.ToString(freeSpace / 1024 / 1024), LogType.INFO);
                                    if (Send_Email("Limit Exceeded for Drive " + disk + " On " + FServerName, disk + " Drive Has Exceeded Its Limits On " + DateTime.Now.ToString(),false))
                                    {
                                        ReportGenerator.addSummary(ReportGenerator.DISK, "Drive " + disk + " Limits Exceeded On " + FServerName, DateTime.Now.ToString());
                                        writeDiskLog("Email Sent for " + disk, LogType.INFO);
                                        DiskUsageNotification.getInstance().changeDriveNotificatinStatus(disk, true);
                                    }
                                }
                            }
                            else
                            {
                                // A recovered drive is reported only if its low-space state was
                                // reported before, and the status is cleared only when this email
                                // succeeds.
                                if(DiskUsageNotification.getInstance().getDriveStatus(disk).ToLower()=="true")
                                {
                                if (Send_Email("Drive " + disk + " Limit Back to Normal On " + FServerName, disk + " Drive Limit Back to Normal at " + DateTime.Now.ToString(),false))
                                {
                                    ReportGenerator.addSummary(ReportGenerator.DISK, "Drive " + disk + " Limit back to Normal On " + FServerName, DateTime.Now.ToString());
                                    DiskUsageNotification.getInstance().changeDriveNotificatinStatus(disk, false);
                                    writeDiskLog("Drive " + disk + " Limit Back To Normal  mail sent successfully", LogType.INFO);
                                }
                              }
                            }
                        }
                        diskDataCounter++;
                    }
                    writeDiskLog("OOOOK ", LogType.DEBUG);
                }
            }
            catch (Exception ex)
            {
                writeDiskLog(ex.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Reads total physical memory from WMI in bytes and stores it in megabytes, so
        /// 8,589,934,592 bytes becomes 8192. The starter calls it once when memory monitoring is
        /// on.
        /// </summary>
        private void getTotalMemory()
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystem");
            ManagementObjectCollection results = searcher.Get();
            writeMemUsageLog("Query Collection OK", LogType.DEBUG);

            foreach (ManagementObject system in results)
            {
                writeMemUsageLog("FOR EACH LOOP", LogType.DEBUG);
                TotMem = Convert.ToInt64(system["totalphysicalmemory"]) / 1024 / 1024;
                writeMemUsageLog(TotMem.ToString(), LogType.DEBUG);
            }
            writeMemUsageLog("Ok", LogType.DEBUG);
        }
        /// <summary>
        /// Returns used memory in megabytes as TotMem minus AvaMem. It does not sample the counter
        /// itself, so it reflects the last getAvailableRAM call.
        /// </summary>
        private long getCurrentMem()
        {
            writeMemUsageLog("Ok", LogType.DEBUG);
            writeMemUsageLog("Total Memory = " + TotMem, LogType.INFO);
            CurrMem = TotMem - AvaMem;
            writeMemUsageLog("Available Memory = " + AvaMem, LogType.INFO);
            writeMemUsageLog("Current Usage Memory = " + CurrMem, LogType.INFO);
            return CurrMem;

        }
        /// <summary>
        /// Main log writer and the fallback for every other writer. DEBUG lines are dropped unless
        /// isDebugModeOn is set, and an unknown type is written with an empty tag. Each call opens
        /// the file, appends one line such as '[INFO][short date long time]--text' and closes it;
        /// any failure here is swallowed, since there is no further log to report it to.
        /// </summary>
        private void writeLog(string text, int type)
        {
            try
            {




                string typeMSG = "";
                if (type == LogType.INFO)
                {
                    typeMSG = "INFO";
                }
                else if (type == LogType.ERROR)
                {
                    typeMSG = "ERROR";
                }
                else if (type == LogType.DEBUG)
                {
                    typeMSG = "DEBUG";
                    if (!isDebugModeOn)
                    {
                        return;
                    }
                }

                // OpenOrCreate plus a seek to the end appends without truncating. Because the file
                // is opened on every call, two timer threads writing at once can collide, and the
                // losing write ends in the catch.
                using (System.IO.FileStream file = new System.IO.FileStream(GlobalParameters.APPLICATION_PATH + @"\" + MAIN__LOG_FILE, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite))
                {
                    file.Seek(file.Length, System.IO.SeekOrigin.Begin);

                    // Each line ends with CRLF and is encoded as UTF-8.
                    string logText = "[" + typeMSG + "][" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "]--" + text + "\r\n";
                    byte[] baLogText = Encoding.UTF8.GetBytes(logText);
                    file.Write(baLogText, 0, baLogText.Length);
                    file.Flush();
                    file.Close();
                }
            }
            catch
            {
            }




        }

        /// <summary>
        /// Memory log writer with the same format and DEBUG rule as writeLog; if its own write
        /// fails, the exception text goes to the main log.
        /// </summary>
        private void writeMemUsageLog(string text, int type)
        {
            try
            {




                string typeMSG = "";
                if (type == LogType.INFO)
                {
                    typeMSG = "INFO";
                }
                else if (type == LogType.ERROR)
                {
                    typeMSG = "ERROR";
                }
                else if (type == LogType.DEBUG)
                {
                    typeMSG = "DEBUG";
                    if (!isDebugModeOn)
                    {
                        return;
                    }
                }

                using (System.IO.FileStream file = new System.IO.FileStream(GlobalParameters.APPLICATION_PATH + @"\" + MEMORY_LOG_FILE, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite))
                {
                    file.Seek(file.Length, System.IO.SeekOrigin.Begin);

                    string logText = "[" + typeMSG + "][" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "]--" + text + "\r\n";
                    byte[] baLogText = Encoding.UTF8.GetBytes(logText);
                    file.Write(baLogText, 0, baLogText.Length);
                    file.Flush();
                    file.Close();
                }
            }
            catch (Exception ex)
            {
                writeLog(ex.ToString(), LogType.ERROR);
            }




        }

        /// <summary>
        /// CPU log writer with the same format and DEBUG rule; failures go to the main log.
        /// </summary>
        private void writeCPuUsageLog(string text, int type)
        {
            try
            {




                string typeMSG = "";
                if (type == LogType.INFO)
                {
                    typeMSG = "INFO";
                }
                else if (type == LogType.ERROR)
                {
                    typeMSG = "ERROR";
                }
                else if (type == LogType.DEBUG)
                {
                    typeMSG = "DEBUG";
                    if (!isDebugModeOn)
                    {
                        return;
                    }
                }

                using (System.IO.FileStream file = new System.IO.FileStream(GlobalParameters.APPLICATION_PATH + @"\" + CPU_LOG_FILE, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite))
                {
                    file.Seek(file.Length, System.IO.SeekOrigin.Begin);

                    string logText = "[" + typeMSG + "][" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "]--" + text + "\r\n";
                    byte[] baLogText = Encoding.UTF8.GetBytes(logText);
                    file.Write(baLogText, 0, baLogText.Length);
                    file.Flush();
                    file.Close();
                }
            }
            catch (Exception ex)
            {
                writeLog(ex.ToString(), LogType.ERROR);
            }




        }

        /// <summary>
        /// Network log writer with the same format and DEBUG rule; failures go to the main log.
        /// </summary>
        private void writeNetworkUsageLog(string text, int type)
        {
            try
            {




                string typeMSG = "";
                if (type == LogType.INFO)
                {
                    typeMSG = "INFO";
                }
                else if (type == LogType.ERROR)
                {
                    typeMSG = "ERROR";
                }
                else if (type == LogType.DEBUG)
                {
                    typeMSG = "DEBUG";
                    if (!isDebugModeOn)
                    {
                        return;
                    }
                }

                using (System.IO.FileStream file = new System.IO.FileStream(GlobalParameters.APPLICATION_PATH + @"\" + NETWORK_LOG_FILE, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite))
                {
                    file.Seek(file.Length, System.IO.SeekOrigin.Begin);

                    string logText = "[" + typeMSG + "][" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "]--" + text + "\r\n";
                    byte[] baLogText = Encoding.UTF8.GetBytes(logText);
                    file.Write(baLogText, 0, baLogText.Length);
                    file.Flush();
                    file.Close();
                }
            }
            catch (Exception ex)
            {
                writeLog(ex.ToString(), LogType.ERROR);
            }




        }

        /// <summary>
        /// Writes the service's own memory figures from getCurrentMemoryUsage; failures go to the
        /// main log.
        /// </summary>
        private void writeServiceMemoryLog(string text, int type)
        {
            try
            {




                string typeMSG = "";
                if (type == LogType.INFO)
                {
                    typeMSG = "INFO";
                }
                else if (type == LogType.ERROR)
                {
                    typeMSG = "ERROR";
                }
                else if (type == LogType.DEBUG)
                {
                    typeMSG = "DEBUG";
                    if (!isDebugModeOn)
                    {
                        return;
                    }
                }

                using (System.IO.FileStream file = new System.IO.FileStream(GlobalParameters.APPLICATION_PATH + @"\" + CURRENTMEM_LOG_FILE, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite))
                {
                    file.Seek(file.Length, System.IO.SeekOrigin.Begin);

                    string logText = "[" + typeMSG + "][" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "]--" + text + "\r\n";
                    byte[] baLogText = Encoding.UTF8.GetBytes(logText);
                    file.Write(baLogText, 0, baLogText.Length);
                    file.Flush();
                    file.Close();
                }
            }
            catch (Exception ex)
            {
                writeLog(ex.ToString(), LogType.ERROR);
            }




        }


        /// <summary>
        /// Disk log writer with the same format and DEBUG rule; failures go to the main log.
        /// </summary>
        private void writeDiskLog(string text, int type)
        {
            try
            {




                string typeMSG = "";
                if (type == LogType.INFO)
                {
                    typeMSG = "INFO";
                }
                else if (type == LogType.ERROR)
                {
                    typeMSG = "ERROR";
                }
                else if (type == LogType.DEBUG)
                {
                    typeMSG = "DEBUG";
                    if (!isDebugModeOn)
                    {
                        return;
                    }
                }

                using (System.IO.FileStream file = new System.IO.FileStream(GlobalParameters.APPLICATION_PATH + @"\" + DISK_LOG_FILE, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite))
                {
                    file.Seek(file.Length, System.IO.SeekOrigin.Begin);

                    string logText = "[" + typeMSG + "][" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "]--" + text + "\r\n";
                    byte[] baLogText = Encoding.UTF8.GetBytes(logText);
                    file.Write(baLogText, 0, baLogText.Length);
                    file.Flush();
                    file.Close();
                }
            }
            catch (Exception ex)
            {
                writeLog(ex.ToString(), LogType.ERROR);
            }




        }
        /// <summary>
        /// Service-monitoring log writer with the same format and DEBUG rule; failures go to the
        /// main log.
        /// </summary>
        private void writeServiceLog(string text, int type)
        {
            try
            {




                string typeMSG = "";
                if (type == LogType.INFO)
                {
                    typeMSG = "INFO";
                }
                else if (type == LogType.ERROR)
                {
                    typeMSG = "ERROR";
                }
                else if (type == LogType.DEBUG)
                {
                    typeMSG = "DEBUG";
                    if (!isDebugModeOn)
                    {
                        return;
                    }
                }

                using (System.IO.FileStream file = new System.IO.FileStream(GlobalParameters.APPLICATION_PATH + @"\" + SERVICE_LOG_FILE, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite))
                {
                    file.Seek(file.Length, System.IO.SeekOrigin.Begin);

                    string logText = "[" + typeMSG + "][" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "]--" + text + "\r\n";
                    byte[] baLogText = Encoding.UTF8.GetBytes(logText);
                    file.Write(baLogText, 0, baLogText.Length);
                    file.Flush();
                    file.Close();
                }
            }
            catch (Exception ex)
            {
                writeLog(ex.ToString(), LogType.ERROR);
            }




        }

        /// <summary>
        /// Service monitor tick: logs this process's memory, then checks the listed services unless
        /// the previous tick is still running.
        /// </summary>
        private void tm_Services_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Overlap guard. The timer keeps firing during a slow WMI query or a 30-second
                // start wait, and a second concurrent run could send the same email twice.
                if (isServiceTimerRunning)
                {
                    return;
                }
                    getCurrentMemoryUsage();
                    writeServiceLog("Service Monitoring Is Running " + DateTime.Now.ToLongTimeString(), LogType.INFO);
                    // The flag is raised only after the memory log line, so the guarded work
                    // starts here.
                    isServiceTimerRunning = true;

                    if (enableService)
                    {
                        getServicesStatus();
                    }
                    isServiceTimerRunning = false;
            }
            catch (Exception ex)
            {
                writeLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// CPU tick: samples the counter once and passes the value to checkCpuUsage.
        /// </summary>
        private void tm_CPUUsage_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
                if (isCPUUsageTimerRunning)
                {
                    return;
                }
                isCPUUsageTimerRunning = true;
                writeCPuUsageLog("CPUUsage Monitoring Started At " + DateTime.Now.ToLongTimeString(), LogType.INFO);
                float cpuUsage;

                if (enableCpuUsage)
                {
                    // cpuCounter must already exist; the starter tick creates it and also enables
                    // this timer.
                    cpuUsage = cpuCounter.NextValue();
                    checkCpuUsage(cpuUsage);
                }
                isCPUUsageTimerRunning = false;

        }

        /// <summary>
        /// Memory tick: refreshes AvaMem, then checks used memory. The order matters because
        /// getCurrentMem and checkMemoryUsage only read AvaMem and do not sample it.
        /// </summary>
        private void tm_MemoryUsage_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
                if (isMemoryUsageTimerRunning)
                {
                    return;
                }
                isMemoryUsageTimerRunning = true;
                writeMemUsageLog("Memory Monitoring Started At " + DateTime.Now.ToLongTimeString(), LogType.INFO);
                if (enableMemoryUsage)
                {
                    getAvailableRAM();
                    // This call only logs the figures; checkMemoryUsage computes the usage again.
                    getCurrentMem();


                    checkMemoryUsage();
                }
                isMemoryUsageTimerRunning = false;
        }

        /// <summary>
        /// Disk tick. Its first log line is written even while a previous run is still going,
        /// because it comes before the guard.
        /// </summary>
        private void tm_DiskUsage_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {


            writeDiskLog("DISK Usage Monitoring Started",LogType.DEBUG);
                if (isDiskUsageTimerRunning)
                {
                    return;
                }
                isDiskUsageTimerRunning = true;
                writeDiskLog("DISK Usage Monitoring Started At " + DateTime.Now.ToLongTimeString(), LogType.INFO);
                if (enableDiskUsage)
                {

                    getDiskData();

                }
                isDiskUsageTimerRunning = false;
        }
        /// <summary>
        /// Sets the monitor timers' intervals: fixed in trial mode, otherwise from row 0 of the
        /// monitoring settings file, whose values are in seconds and are multiplied by 1000.
        /// Changing Interval on a running System.Timers.Timer restarts its countdown.
        /// </summary>
        private void loadMonitoringSettings()
        {
            try
            {
                if (VersionManager.isTrialMode)
                {
                    writeLog("Loading Trial Mode Monitoring Settings", LogType.DEBUG);
                    // Trial mode: ten minutes for services, CPU, network and memory, and one hour
                    // for disk.
                    serviceInterval = 600 * 1000;
                    tm_Services.Interval = serviceInterval;
                    cpuInterval = 600 * 1000;
                    tm_CPUUsage.Interval = cpuInterval;
                    writeLog("CPU Usage Timer Interval Time Settings=" + cpuInterval, LogType.DEBUG);


                    networkInterval = 600 * 1000;
                    tm_NetworkUsage.Interval = networkInterval;
                    writeLog("Network Usage Timer Interval Time Settings=" + networkInterval, LogType.DEBUG);

                    memoryInterval = 600 * 1000;
                    tm_MemoryUsage.Interval = memoryInterval;
                    writeLog("Memory Usage Timer Interval Time Settings=" + memoryInterval, LogType.DEBUG);

                    diskInterval = 3600 * 1000;
                    tm_DiskUsage.Interval = diskInterval;

                }
                else
                {
                    writeLog("Loading Monitoring Services", LogType.DEBUG);
                    DataSet ds = new DataSet();
                    // A missing or unreadable settings file throws here, and the catch leaves
                    // every interval as it was.
                    ds.ReadXml(GlobalParameters.APPLICATION_PATH + @"\" + MONITORING_SETTINGS);


                    // A value of 30 gives 30000 ms. Zero or a negative value makes the Interval
                    // setter throw, and the intervals after it in this method are then left
                    // unchanged.
                    serviceInterval = Convert.ToInt64(ds.Tables[0].Rows[0][0].ToString()) * 1000;
                    tm_Services.Interval = serviceInterval;
                    writeLog("Service Timer Interval Time Settings=" + serviceInterval, LogType.DEBUG);


                    cpuInterval = Convert.ToInt64(ds.Tables[0].Rows[0][1].ToString()) * 1000;
                    tm_CPUUsage.Interval = cpuInterval;
                    writeLog("CPU Usage Timer Interval Time Settings=20000", LogType.DEBUG);


                    memoryInterval = Convert.ToInt64(ds.Tables[0].Rows[0][2].ToString()) * 1000;
                    tm_MemoryUsage.Interval = memoryInterval;
                    writeLog("Memory Usage Timer Interval Time Settings=20000", LogType.DEBUG);



                    diskInterval = Convert.ToInt64(ds.Tables[0].Rows[0][3].ToString()) * 1000;
                    tm_DiskUsage.Interval = diskInterval;
                    writeLog("Disk Usage Timer Interval Time Settings="+diskInterval, LogType.DEBUG);
                    // A file with four columns has no network interval, so the network timer uses
                    // 60 seconds; otherwise the fifth column supplies it.
                    if (ds.Tables[0].Columns.Count == 4)
                    {
                        networkInterval = 60 * 1000;
                    }
                    else
                    {
                        networkInterval = Convert.ToInt64(ds.Tables[0].Rows[0][4].ToString()) * 1000;
                    }
                    tm_NetworkUsage.Interval = networkInterval;
                    writeLog("Network Usage Timer Interval Time Settings="+networkInterval, LogType.DEBUG);
                }
            } 
            catch (Exception ex)
            {
                writeLog(ex.ToString(), LogType.ERROR);
            }
        }


        /// <summary>
        /// Main tick, every ten seconds: applies the enable/disable file and reloads any
        /// configuration file written since it was last loaded. It is guarded like the monitor
        /// ticks, so a slow reload does not run twice at once.
        /// </summary>
        private void tm_Main_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (isMainTimerRunning)
            {
                return;
            }
            isMainTimerRunning = true;
            loadEnableDisable();
            checkAccountSettingsFileModified();
            checkMonitoringFileModified();

            isMainTimerRunning = false;
        }
        /// <summary>
        /// Writes the default enable/disable file, one row with all five monitors on; the starter
        /// calls it when loadEnableDisable finds no file.
        /// </summary>
        private void createEnableDisable()
        {
            try
            {
                DataTable dt = new DataTable();
                DataSet ds = new DataSet();
                dt.Columns.Add("isServiceEnabled");
                dt.Columns.Add("isCPUUsageEnabled");
                dt.Columns.Add("isMemorUsageEnabled");
                dt.Columns.Add("isDiskUsageEnabled");
                dt.Columns.Add("isNetworkUsageEnabled");
                dt.NewRow();
                dt.Rows.Add();
                dt.Rows[0][0] = "true";
                dt.Rows[0][1] = "true";
                dt.Rows[0][2] = "true";
                dt.Rows[0][3] = "true";
                dt.Rows[0][4] = "true";
                ds.Tables.Add(dt);
                ds.WriteXml(GlobalParameters.APPLICATION_PATH + @"\" + ENABLEDISABLE_CONF_FILE);
            
            writeLog("ENABLE DISABLE CONFIGURATION FILE CREATED", LogType.DEBUG);
            }
            catch (Exception ex)
            {
                writeLog(ex.ToString(), LogType.ERROR);
            }

        }

        /// <summary>
        /// Applies the enable/disable file to the five monitor timers and, for each enabled
        /// monitor, reloads that monitor's configuration file if it has changed. It returns false
        /// only when the file does not exist; read errors reach the caller.
        /// </summary>
        private bool loadEnableDisable()
        {
            if (System.IO.File.Exists(GlobalParameters.APPLICATION_PATH + @"\" + ENABLEDISABLE_CONF_FILE))
            {
                DataSet ds = new DataSet();
                ds.ReadXml(GlobalParameters.APPLICATION_PATH + @"\" + ENABLEDISABLE_CONF_FILE);
                // Only the exact text 'False' disables; 'false', 'no' or an empty value leave the
                // timer enabled.
                if (ds.Tables[0].Rows[0][0].ToString() == "False")
                {
                    tm_Services.Enabled = false;
                    writeLog("Service Timer Is Disabled", LogType.INFO);
                }
                else
                {
                    tm_Services.Enabled = true;
                    writeLog("Service Timer Is Enabled", LogType.DEBUG);
                    checkServiceFileModified();
                }
                if (ds.Tables[0].Rows[0][1].ToString() == "False")
                {
                    tm_CPUUsage.Enabled = false;
                    writeLog("CPU Timer Is Disabled", LogType.INFO);
                }
                else
                {
                    tm_CPUUsage.Enabled = true;
                    writeLog("CPU Timer Is Enabled", LogType.DEBUG);
                    checkCPUFileModified();
                }
                if (ds.Tables[0].Rows[0][2].ToString() == "False")
                {
                    tm_MemoryUsage.Enabled = false;
                    writeLog("Memory Timer Is Disabled", LogType.INFO);
                }
                else
                {
                    tm_MemoryUsage.Enabled = true;
                    writeLog("Memory Timer Is Enabled", LogType.DEBUG);
                    checkMemoryFileModified();
                }
                if (ds.Tables[0].Rows[0][3].ToString() == "False")
                {
                    tm_DiskUsage.Enabled = false;
                    writeLog("Disk Timer Is Disabled", LogType.INFO);
                }
                else
                {
                    checkDiskFileModified();
                    tm_DiskUsage.Enabled = true;
                    writeLog("Disk Timer Is Enabled", LogType.DEBUG);
                }
                if (ds.Tables[0].Rows[0][4].ToString() == "False")
                {
                    tm_NetworkUsage.Enabled = false;
                    writeLog("Network Timer Is Disabled", LogType.INFO);
                }
                else
                {
                    tm_NetworkUsage.Enabled = true;
                    writeLog("Network Timer Is Enabled", LogType.DEBUG);
                    checkNetworkFileModified();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reloads the timer intervals when the monitoring settings file was written after the
        /// stored time, then stores the file's write time so the same edit is applied once.
        /// </summary>
        private void checkMonitoringFileModified()
        {
            DateTime lastWriteDate = System.IO.File.GetLastWriteTime(GlobalParameters.APPLICATION_PATH + @"\" + MONITORING_SETTINGS);
            writeLog("Monitoring File Time On Load " + onLoadMonitoringFileTime, LogType.DEBUG);
            // CompareTo gives -1 when the stored time is earlier than the write time. A missing
            // file reports a write time far in the past, so it does not trigger a reload.
            int result = onLoadMonitoringFileTime.CompareTo(lastWriteDate);
            if (result == -1)
            {
                writeLog("Monitoring File Readed at " + DateTime.Now, LogType.INFO);
                loadMonitoringSettings();
                writeLog("Monitoring File Modfified at " + DateTime.Now, LogType.INFO);
                onLoadMonitoringFileTime = lastWriteDate;
            }
        }
        /// <summary>
        /// Same write-time check for the account settings file. Send_Email also rereads that file
        /// before each message.
        /// </summary>
        private void checkAccountSettingsFileModified()
        {
            DateTime lastWriteDate = System.IO.File.GetLastWriteTime(GlobalParameters.APPLICATION_PATH + @"\" + ACC_FILE);
            writeLog("Account Setting Fiel Modified On =" + lastWriteDate, LogType.DEBUG);
            writeLog("Account Settings File Time On Load " + onLoadAccSettingFileTime, LogType.DEBUG);
            int result = onLoadAccSettingFileTime.CompareTo(lastWriteDate);
            writeLog(result.ToString(), LogType.DEBUG);
            if (result == -1)
            {
                writeLog("Account Settings File Readed at " + DateTime.Now, LogType.INFO);
                checkingAccountSettings();
                writeLog("Account Settings File Modfified at " + DateTime.Now, LogType.INFO);
                onLoadAccSettingFileTime = lastWriteDate;
            }
        }
        /// <summary>
        /// Write-time check for the memory settings file. The write time is stored even when trial
        /// mode made readMemoryUsageFile skip the file.
        /// </summary>
        private void checkMemoryFileModified()
        {
            DateTime lastWriteDate = System.IO.File.GetLastWriteTime(GlobalParameters.APPLICATION_PATH + @"\" + MEM_FILE);
            writeLog("Memory File Time on Load =" + onLoadMemoryFileTime, LogType.DEBUG);
            int result = onLoadMemoryFileTime.CompareTo(lastWriteDate);
            if (result == -1)
            {
                readMemoryUsageFile();
                writeLog("MEMORY File Readed at " + DateTime.Now, LogType.INFO);
                onLoadMemoryFileTime = lastWriteDate;
                writeLog("MEMORY File Modified at " + DateTime.Now, LogType.INFO);
            }
        }
        /// <summary>
        /// Write-time check for the services file; reloading it through readServiceFile also
        /// resyncs FailureNotification's list.
        /// </summary>
        private void checkServiceFileModified()
        {
            DateTime lastWriteDate = System.IO.File.GetLastWriteTime(GlobalParameters.APPLICATION_PATH + @"\" + SERVICE_FILE);
            writeLog("Service File Time On Load=" + onLoadServiceFileTime, LogType.DEBUG);
            int result = onLoadServiceFileTime.CompareTo(lastWriteDate);
            if (result == -1)
            {
                writeLog("Service File Modified  at " + DateTime.Now, LogType.INFO);

                readServiceFile();
                writeLog("Service File Readed at " + DateTime.Now, LogType.INFO);
                onLoadServiceFileTime = lastWriteDate;
            }
        }
        /// <summary>
        /// Write-time check for the CPU settings file, with the same trial-mode skip inside the
        /// reader.
        /// </summary>
        private void checkCPUFileModified()
        {
            DateTime lastWriteDate = System.IO.File.GetLastWriteTime(GlobalParameters.APPLICATION_PATH + @"\" + CPU_FILE);
            writeLog("CPU File Time on Load =" + onLoadCPUFileTime, LogType.DEBUG);
            int result = onLoadCPUFileTime.CompareTo(lastWriteDate);
            if (result == -1)
            {
                readCpuUsageFile();
                writeLog("CPU File Readed at " + DateTime.Now, LogType.INFO);
                onLoadCPUFileTime = lastWriteDate;
                writeLog("CPU USage File Modified", LogType.INFO);
            }
        }
        /// <summary>
        /// Write-time check for the network settings file, with the same trial-mode skip inside the
        /// reader.
        /// </summary>
        private void checkNetworkFileModified()
        {
            DateTime lastWriteDate = System.IO.File.GetLastWriteTime(GlobalParameters.APPLICATION_PATH + @"\" + NETWORK_FILE);
            writeLog("Network File Time on Load =" + onLoadNetworkFileTime, LogType.DEBUG);
            int result = onLoadNetworkFileTime.CompareTo(lastWriteDate);
            if (result == -1)
            {
                readNetworkUsageFile();
                writeLog("Nework File Readed at " + DateTime.Now, LogType.INFO);
                onLoadNetworkFileTime = lastWriteDate;
                writeLog("Network USage File Modified", LogType.INFO);
            }
        }
        /// <summary>
        /// Write-time check for the disk settings file; reloading it also resyncs
        /// DiskUsageNotification's drive list.
        /// </summary>
        private void checkDiskFileModified()
        {
            DateTime lastWriteDate = System.IO.File.GetLastWriteTime(GlobalParameters.APPLICATION_PATH + @"\" + DISK_FILE);
            writeLog("DISK File Time On Load =" + onLoadDiskFileTime, LogType.DEBUG);
            int result = onLoadDiskFileTime.CompareTo(lastWriteDate);
            if (result == -1)
            {
                readDiskData();
                writeLog("DISK File Readed at " + DateTime.Now, LogType.INFO);
                onLoadDiskFileTime = lastWriteDate;
                writeLog("DISK File Modified at " + DateTime.Now, LogType.INFO);
            }
        }

        /// <summary>
        /// Reads the version and build from the application's registry key, keeping the current
        /// VersionManager values when a value is absent, and records the trial flag there as 'True'
        /// or 'False'. It runs at startup and after every license check.
        /// </summary>
        private void readAndWriteRegistry()
        {
            try
            {
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                Microsoft.Win32.RegistryKey localKey = rk.OpenSubKey("SolreTo", true);

                if (localKey != null)
                {
                    try
                    {
                        VersionManager.version = localKey.GetValue("version", VersionManager.version).ToString();
                        // The build value must be a whole number; a conversion error is logged and
                        // the key is still closed.
                        VersionManager.built = Convert.ToInt32(localKey.GetValue("built", VersionManager.built).ToString());
                        localKey.SetValue("Trial", VersionManager.isTrialMode.ToString());
                    }
                    catch (Exception exp)
                    {
                        writeLog("Unable to write the service version number in registry" + exp.ToString(), LogType.ERROR);
                    }
                    localKey.Close();
                }
                rk.Close();
            }
            catch (Exception exp)
            {
                writeLog("unable To perform read and write registry operation " + exp.ToString(), LogType.ERROR);
            }
        }
        /// <summary>
        /// Summary tick, every twenty minutes. When summaries are on, it sends one if at least
        /// daysToSendSummary whole days have passed since the last one; times are stored in the
        /// registry as milliseconds since the Unix epoch in UTC.
        /// </summary>
        private void tm_WeeklyTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            writeLog("Summary Timer executed", LogType.INFO);
            if (sendSummary)
            {
                Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                Microsoft.Win32.RegistryKey localKey = rk.OpenSubKey("SolreTo", true);
                if (localKey != null)
                {
                    try
                    {
                        ulong lastDate = 0;
                        // Before the first summary there is no lastReportSent value, so the 'id'
                        // value serves as the starting point.
                        if (localKey.GetValue("lastReportSent") != null)
                        {
                            lastDate = Convert.ToUInt64(localKey.GetValue("lastReportSent"));
                        }
                        else
                        {
                            lastDate = Convert.ToUInt64(localKey.GetValue("id"));
                        }
                        // Example: a last value of 1,000,000,000,000 and a current value of
                        // 1,000,259,200,000 differ by 259,200,000 ms, exactly 3 days, which is
                        // enough when daysToSendSummary is 3. Integer division drops partial days,
                        // so 2.9 days counts as 2.
                        ulong todayDate = Convert.ToUInt64(Math.Round(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds));
                        ulong diff = todayDate - lastDate;
                        int days = (int)(diff / 1000 / 60 / 60 / 24);
                        // With daysToSendSummary set to 0 this is true on every tick, so a summary
                        // goes out every twenty minutes.
                        if (days >= daysToSendSummary)
                        {
                            // The new time is stored before sending, so a failed send is not
                            // retried until the next period. The summary covers events since the
                            // previous stored time.
                            localKey.SetValue("lastReportSent", Convert.ToUInt64(Math.Round(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds)));
                            
                            writeLog("Sending Summary Email", LogType.INFO);
                            string summary=ReportGenerator.getSummaryEmail(lastDate);
                            Send_Email("Monitoring Report for "+FServerName, summary, true);
                            writeLog("Summary Email sent successfully", LogType.INFO);
                        }
                    }
                    catch (Exception exp)
                    {
                        writeLog("Unable to write the service version number in registry" + exp.ToString(), LogType.ERROR);
                    }
                    localKey.Close();
                }
                rk.Close();
            }
        }

        /// <summary>
        /// Hourly license recheck. It switches trial mode on or off, which changes the limits the
        /// monitors use and the files their readers load, and records the result in the registry.
        /// </summary>
        private void tm_license_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            writeLog("exec", LogType.INFO);
            if (!verifyLicense())
            {
                VersionManager.isTrialMode = true;
            }
            else
            {
                VersionManager.isTrialMode = false;
            }
            readAndWriteRegistry();
            writeLog("execomlpete " + VersionManager.isTrialMode.ToString(), LogType.INFO);
        }
        /// <summary>
        /// Returns true for a valid license, as decided by License.check.
        /// </summary>
        private Boolean verifyLicense()
        {
            License license = new License();
            return license.check();
        }

        /// <summary>
        /// Update tick, every ten minutes. It acts only from 00:00 to 00:10 local time inclusive,
        /// an eleven-minute window that one or two ticks fall into; it then reads the 'version:'
        /// and 'built:' lines from the version file, updates when the remote version is higher or
        /// equal with a higher build, and reports the outcome either way.
        /// </summary>
        private void tm_update_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            DateTime currentTime = DateTime.Now;
            int hour = currentTime.Hour;
            int min = DateTime.Now.Minute;

            if (hour == 0 && min <= 10)
            {

                string versionFromWeb = "";
                string builtFromWeb = "";

                writeLog("Update thread Started", LogType.INFO);
                try
                {
                    Uri verCheckURI = new Uri(versionCheckFile);
                    HttpWebRequest verCheckReq = (HttpWebRequest)WebRequest.Create(verCheckURI);
                    WebResponse resp = verCheckReq.GetResponse();
                    System.IO.StreamReader stream = new System.IO.StreamReader(resp.GetResponseStream());
                    string sLine;
                    while (null != (sLine = stream.ReadLine()))
                    {
                        if (sLine.StartsWith("version:"))
                        {
                            // Substring(8) and Substring(6) drop the 'version:' and 'built:'
                            // prefixes, so 'version:2.1' gives '2.1'.
                            versionFromWeb = sLine.Substring(8);
                        }
                        else if (sLine.StartsWith("built:"))
                        {
                            builtFromWeb = sLine.Substring(6);
                        }
                    }
                    resp.Close();

                    // A missing line leaves an empty string, which the conversion rejects, so this
                    // tick neither updates nor reports. Versions parse with the current culture's
                    // decimal separator.
                    float updatedVersion = Convert.ToSingle(versionFromWeb);
                    int updatedBuild = Convert.ToInt32(builtFromWeb);

                    float currentVersion = Convert.ToSingle(VersionManager.version);
                    int currentBuild = VersionManager.built;


                    // Versions compare as floats, so 2.10 reads as 2.1 and is lower than 2.9.
                    // Remote 2.1 build 5 against local 2.0 build 40 updates on the version, and
                    // remote 2.0 build 41 against local 2.0 build 40 updates on the build.
                    if (updatedVersion > currentVersion)
                    {
                        writeLog("Performing auto update", LogType.INFO);
                        performUpdate();
                        submitInfoToWeb(true);
                    }
                    else if (updatedVersion == currentVersion)
                    {
                        if (updatedBuild > currentBuild)
                        {
                            writeLog("Performing auto update", LogType.INFO);
                            performUpdate();
                            submitInfoToWeb(true);
                        }
                        else
                        {
                            writeLog("Application is uptodate " + VersionManager.version + " " + VersionManager.built, LogType.INFO);
                            submitInfoToWeb(false);
                        }
                    }
                    else
                    {
                        writeLog("Application is uptodate " + VersionManager.version + " " + VersionManager.built, LogType.INFO);
                        submitInfoToWeb(false);
                    }
                }
                catch (Exception o)
                {
                    writeLog("Unable to get the info for auto update" + o.ToString(), LogType.ERROR);
                }

            }
        }
        /// <summary>
        /// Downloads the patcher into the Patches folder under the install path, creating the
        /// folder first, and starts it without waiting. A download or launch error is only logged,
        /// and the caller still reports an update.
        /// </summary>
        private void performUpdate()
        {
            try
            {
                if (!System.IO.Directory.Exists(GlobalParameters.APPLICATION_PATH + @"\Patches"))
                {
                    System.IO.Directory.CreateDirectory(GlobalParameters.APPLICATION_PATH + @"\Patches");
                    writeLog("Patches directory created", LogType.INFO);
                }
                using (WebClient Client = new WebClient())
                {
                    writeLog("Downloading patcher.exe", LogType.INFO);
                    Client.DownloadFile(updateURL, GlobalParameters.APPLICATION_PATH + @"\Patches\patcher.exe");
                    writeLog("Downloading patcher.exe complete", LogType.INFO);
                    writeLog("Executing the patcher", LogType.INFO);
                    System.Diagnostics.Process.Start(GlobalParameters.APPLICATION_PATH + @"\Patches\patcher.exe");
                    writeLog("patcher executed", LogType.INFO);
                }
            }
            catch (Exception e)
            {
                writeLog("Unable to auto update", LogType.ERROR);
                writeLog(e.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Reports the install state to the update service: serial number and company name from
        /// License.dat, the build and version, whether an update was started, and whether trial
        /// mode is on. The response is closed without being read, and errors are only logged.
        /// </summary>
        private void submitInfoToWeb(bool forUpdate)
        {
            string serialNO = "";
            string companyName = "";
            String trialmode = "";

            if (!VersionManager.isTrialMode)
            {
                trialmode = "N";
            }
            else
            {
                trialmode = "Y";
            }


            String build = "" + VersionManager.built;
            String version = VersionManager.version;
            string updateSts = "";

            if (forUpdate)
            {
                updateSts = "Y";
            }
            else
            {
                updateSts = "N";
            }
            try
            {
                // License.dat is read as 'Key=value' lines. If a key appears twice the last line
                // wins, and a missing key leaves an empty value.
                string[] license = System.IO.File.ReadAllLines(GlobalParameters.APPLICATION_PATH + @"\License.dat");

                foreach (string sLine in license)
                {
                    if (sLine.StartsWith("CompanyName="))
                    {
                        companyName = sLine.Substring(12);
                    }
                    if (sLine.StartsWith("SerialNo="))
                    {
                        serialNO = sLine.Substring(9);
                    }
                }
                // Text fields are escaped with Uri.EscapeDataString; the build number and the Y/N
                // flags are sent as they are.
                Uri infoURI = new Uri(UPDATE_INFO_URL + "s=" + Uri.EscapeDataString(serialNO) + "&c=" + Uri.EscapeDataString(companyName) + "&b=" + build + "&v=" + Uri.EscapeDataString(version) + "&u=" + updateSts + "&t=" + trialmode+"&pc=M");
                HttpWebRequest infoURIReq = (HttpWebRequest)WebRequest.Create(infoURI);
                WebResponse resp = infoURIReq.GetResponse();
                resp.Close();
                return;
            }
            catch (Exception e)
            {
                writeLog("Updated log not updated" + e.ToString(), LogType.ERROR);
            }
        }


     

        /// <summary>
        /// Network tick: reads the first adapter's speeds, asks NetworkSpeed to refresh, turns the
        /// two rates into a usage figure and checks it against the limit.
        /// </summary>
        private void tm_NetworkUsage_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                    if (isNetworkUsageTimerRunning)
                    {
                        return;
                    }
                    isNetworkUsageTimerRunning = true;
                    writeNetworkUsageLog("NetworkUsage Monitoring Started At " + DateTime.Now.ToLongTimeString(), LogType.INFO);

                    if (enableNeworkUsage)
                    {
                        writeNetworkUsageLog("enabled network usage", LogType.INFO);
                        // getNetworkSpeed fills adapters at startup. If that failed, the array is
                        // null, and the catch logs the error and clears the guard.
                        NetworkAdapter adapter = adapters[0];
                        dlspeed = adapter.DownloadSpeedKbps;
                        ulspeed = adapter.UploadSpeedKbps;
                        ns.checkNetworkSpeed();
                        writeNetworkUsageLog("Updload Speed " + ulspeed, LogType.INFO);
                        writeNetworkUsageLog("Download Speed " + dlspeed, LogType.INFO);
                        // Rounded to one decimal place before the comparison with the limit; 37.46
                        // becomes 37.5.
                        Double networkUsage = Math.Round(NetworkSpeed.FormatPercentage(dlspeed, ulspeed), 1);
                        checkNetworkUsage(networkUsage);
                    }
                    isNetworkUsageTimerRunning = false;
            }
            catch (Exception ex)
            {
                writeNetworkUsageLog(ex.ToString(), LogType.ERROR);
                // Clearing the guard here lets the next tick run after a failure.
                isNetworkUsageTimerRunning = false;
            }
        }

        /// <summary>
        /// Instance refreshed on each network tick; the static FormatPercentage on the same type
        /// turns the two rates into the usage figure.
        /// </summary>
        NetworkSpeed ns = new NetworkSpeed();
        /// <summary>
        /// Network settings: column 0 is the limit and column 1 the duration.
        /// </summary>
        DataSet dsNetworkUsage=new DataSet();
        /// <summary>
        /// Creates the network settings file with defaults only when it does not exist: a limit of
        /// 50 and a duration of 1 * 60 / 20 = 3. This method does not overwrite an existing file.
        /// </summary>
        public void saveNetworkUsageDefaultSettings()
        {
            try
            {
                if (!System.IO.File.Exists(GlobalParameters.APPLICATION_PATH + @"\"+NETWORK_FILE))
                {
                    DataSet ds = new DataSet();
                    DataTable dt = new DataTable();
                    dt.Columns.Add("NetworkLimit");
                    dt.Columns.Add("NetworkDuration");
                    dt.Rows.Add();
                    dt.Rows[0][0] = "50";
                    dt.Rows[0][1] = 1 * 60 / 20;
                    ds.Tables.Add(dt);
                    dt.WriteXml(GlobalParameters.APPLICATION_PATH + @"\"+NETWORK_FILE);
                }
            }
            catch (Exception ex)
            {
                writeNetworkUsageLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Builds the adapter list and starts monitoring the first adapter only, the one the
        /// network tick reads. With no adapters, the index throws and the error is logged.
        /// </summary>
        private void getNetworkSpeed()
        {
            try
            {
                monitor = new NetworkMonitor();
                adapters = monitor.Adapters;
                monitor.StopMonitoring();
                monitor.StartMonitoring(adapters[0]);
                writeNetworkUsageLog(adapters[0].ToString(), LogType.INFO);
            }
            catch (Exception ex)
            {
                writeNetworkUsageLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// One-shot startup, a minute after the designer enabled this timer. It enables the other
        /// timers and switches itself off, records the version and trial state, creates the default
        /// network file, stamps every config file time with now, applies or creates the
        /// enable/disable file, sets the intervals, loads all settings and creates the counters.
        /// </summary>
        private void tm_starter_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The timers are enabled before the settings and counters are loaded. The shortest
            // designer interval is ten seconds, which is how long this setup has before the first
            // monitor tick.
            tm_CPUUsage.Enabled = true;
            tm_DiskUsage.Enabled = true;
            tm_license.Enabled = true;
            tm_Main.Enabled = true;
            tm_MemoryUsage.Enabled = true;
            tm_NetworkUsage.Enabled = true;
            tm_Services.Enabled = true;
            tm_update.Enabled = true;
            tm_WeeklyTimer.Enabled = true;
            // Switched off at once so the startup steps run a single time.
            tm_starter.Enabled = false;
            readAndWriteRegistry();
            writeServiceLog("******************** Service Started " + VersionManager.version + "," + VersionManager.built + " ********************", LogType.INFO);
            saveNetworkUsageDefaultSettings();
            // Stamping the times with now means only edits made after startup trigger the main
            // timer's reloads; the current contents are loaded directly a few lines below.
            onLoadMonitoringFileTime = DateTime.Now;
            onLoadServiceFileTime = DateTime.Now;
            onLoadCPUFileTime = DateTime.Now;
            onLoadMemoryFileTime = DateTime.Now;
            onLoadDiskFileTime = DateTime.Now;
            onLoadAccSettingFileTime = DateTime.Now;
            onLoadNetworkFileTime = DateTime.Now;

            // The enable/disable file can turn off timers enabled above. When it is missing, the
            // default file with every monitor on is written and the timers stay enabled.
            if (!loadEnableDisable())
            {
                createEnableDisable();
            }
            
            // Intervals are set before the config files load, and both depend on
            // VersionManager.isTrialMode, set in OnStart.
            loadMonitoringSettings();
            loadConfigurationFiles();
            checkingAccountSettings();

            // Counters are created only for monitors whose flags are on, and the tick handlers use
            // them only under the same flags.
            if (enableCpuUsage)
            {
                createCpuCounter();
            }
            if (enableMemoryUsage)
            {
                getTotalMemory();
                createRamCounter();
            }
            if (enableNeworkUsage)
            {
                getNetworkSpeed();

            }

        }

        /// <summary>
        /// Loads the optional subject and body prefix files from the Config folder. A missing file
        /// gives an empty prefix, so an alert's subject then starts with ':::'.
        /// </summary>
        private void getEmailText()
        {
            string bodyFileLoc = GlobalParameters.APPLICATION_PATH + @"\Config\emailbody.txt";
            string subFileLoc = GlobalParameters.APPLICATION_PATH + @"\Config\emailsubject.txt";

            if (System.IO.File.Exists(bodyFileLoc))
            {
                emailBody = System.IO.File.ReadAllText(bodyFileLoc);
            }
            else
            {
                emailBody = "";
            }

            if (System.IO.File.Exists(subFileLoc))
            {
                emailSubject = System.IO.File.ReadAllText(subFileLoc);
            }
            else
            {
                emailSubject = "";
            }
        }
    }
}
