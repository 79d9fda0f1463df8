/*
 * Starts the application. It exits if another copy is running, sets the application path, ensures
 * a Logs folder, shows a splash screen, then settles the license state and runs a single form.
 * When License.dat exists, checkLicense parses it and writes the license details and trial flag
 * into Messages and VersionManager before ConfigForm starts. Without that file, a registry subkey
 * decides between the license form and free mode.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ServiceProcess;
using SolreTo;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;

namespace SolreTo
{
    static class Program
    {
        
        public static bool isTrialMode = true;
        public static bool trialExpired = true;
        public static int DAYS_LEFT = 0;


        /// <summary>
        /// The main entry point of the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
    
            #region Checking for a duplicate instance
            // Processes are counted by a fixed name, so copies are detected only when this
            // executable runs under that name.
            if (isDuplicateInstance())
            {
                return;
            }
            #endregion
            // writeLog builds its path from APPLICATION_PATH, so this must be set before the first
            // log call.
            ZenbeZa.GlobalParameters.APPLICATION_PATH = Application.StartupPath;
            Logging.writeLog("Application Started", Logging.INFO);
            
            checkAndCreateLogFolder();
            // The returned instance is discarded; the call only happens before any form opens.
            XmlParameter.getInstance();

            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SplashScreen  alvelix = new SplashScreen();
            alvelix.Show();
            // Sleep blocks the UI thread, so the splash stays up for four seconds without
            // processing messages before the license check starts.
            Thread.Sleep(4000);
            alvelix.Hide();
         
            #region License Check
            // This relative path resolves against the working directory, not APPLICATION_PATH.
            if (File.Exists("License.dat"))
            {
                // checkLicense also returns true when it has set trial mode for 30 or fewer days
                // left, so ConfigForm opens here in both full and free mode.
                if (checkLicense())
                {
                    Application.Run(new ConfigForm());
                }
                else
                {
                    MessageBox.Show("Invalid License Info found, Application will start in free mode", "Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Messages.titleBarMessage = " (Free Edition)";
                    VersionManager.isTrialMode = true;
                    Application.Run(new ConfigForm());
                    return;
                }
            }
            else
            {
                // Opens a subkey under HKLM\SOFTWARE\Classes with write access. If that subkey is
                // missing, the license form runs instead of free mode.
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE", true).OpenSubKey("Classes", true).OpenSubKey("otino", true);
                if (key == null)
                {

                    Application.Run(new frmLicense());
                    return;
                }
                else
                {
                    VersionManager.isTrialMode = true;
                    DAYS_LEFT = 0;
                    Messages.titleBarMessage = "(Free Edition)";
                    Application.Run(new ConfigForm());
                    return;
                }
            
            }
            #endregion

        }
                    

        static bool isDuplicateInstance()
        {
            Process[] processes = Process.GetProcesses();
            int count =  0; 
            foreach (Process process in processes)
            {
                if (process.ProcessName == "WindowsServerMonitor")
                {
                    count++;
                }
            }

            // Returns true only when at least two processes carry that name, so a single running
            // copy passes.
            if (count > 1)
                return true;

            return false;
        }
        public static bool checkLicense()
        {        
            string serialNo = "";
            string companyName = "";
            string expirationDate = "";
            String[] license;
            try
            {
                license = File.ReadAllLines("License.dat");
                for (int i = 0; i < license.Length; i++)
                {
                    // The second line is taken whole as the expiration value passed to
                    // getDaysLeft, with no check for the ExpirationDate= prefix.
                    if(i==1)
                    {
                        expirationDate = license[i];

                    }
                    else
                    {

                        string str = license[i];

                        // Every other line is matched by prefix, and its value is everything after
                        // the first '='; for example, "SerialNo=E42" gives "E42".
                        if (str.StartsWith("CompanyName="))
                        {
                            companyName = str.Substring(str.IndexOf("=") + 1);
                            Messages.companyName = companyName;
                        }


                        if (str.StartsWith("SerialNo="))
                        {
                            serialNo = str.Substring(str.IndexOf("=") + 1);
                            Messages.serialNumber = serialNo;
                        }

                        if (str.StartsWith("ExpirationDate="))
                        {
                            // This value goes only to Messages; the day count below uses the raw
                            // second line instead.
                            Messages.expiry = str.Substring (str.IndexOf("=")+1);
                        }
                    }
                }

            }
            catch (Exception)
            {
                // Any read failure, such as a missing or locked file, counts as an invalid
                // license.
                return false;
            }

            int daysLeft = 0;

            // The D, E, F and G branches behave the same way. With 30 or fewer days left (for
            // example 30), they set free mode and the title suffix; with 31 or more, they set full
            // mode. Each branch returns true.
            if (serialNo.StartsWith("D"))
            {
                daysLeft = Alvelix.getDaysLeft(expirationDate, serialNo);
               

                if (daysLeft <= 30)
                {
                    Messages.titleBarMessage = "(Free Edition)";
                    VersionManager.isTrialMode = true;
                }
                else
                    VersionManager.isTrialMode = false;
                return true;
            }
            else if (serialNo.StartsWith("E"))
            {
                daysLeft = Alvelix.getDaysLeft(expirationDate, serialNo);

                if (daysLeft <= 30)
                {
                    Messages.titleBarMessage = "(Free Edition)";
                    VersionManager.isTrialMode = true;
                }
                else
                    VersionManager.isTrialMode = false;
                return true;
            }
            else if (serialNo.StartsWith("F"))
            {
                daysLeft = Alvelix.getDaysLeft(expirationDate, serialNo);

                if (daysLeft <= 30)
                {
                    Messages.titleBarMessage = "(Free Edition)";
                    VersionManager.isTrialMode = true;
                }
                else
                    VersionManager.isTrialMode = false;
                return true;
            }

            else if (serialNo.StartsWith("G"))
            {
                daysLeft = Alvelix.getDaysLeft(expirationDate, serialNo);

                if (daysLeft <= 30)
                {
                    Messages.titleBarMessage = "(Free Edition)";
                    VersionManager.isTrialMode = true;
                }
                else
                    VersionManager.isTrialMode = false;
                return true;
            }
            // An empty serial, or one starting with any other letter, returns false, and Main
            // reports that as invalid license info.
            return false;

        }

        static void checkAndCreateLogFolder()
        {
            // This relative path resolves against the working directory, while writeLog writes
            // under APPLICATION_PATH, so the two match only when they are the same folder.
            if (!Directory.Exists("Logs"))
            {
                Directory.CreateDirectory("Logs");
                // The check is repeated after creating the folder so the log records whether it
                // now exists.
                if (Directory.Exists("Logs"))
                    Logging.writeLog("Logs Folder Created", Logging.INFO);
                else
                    Logging.writeLog("Unable to create logs folder", Logging.ERROR);

            }

        } 
    }
}
