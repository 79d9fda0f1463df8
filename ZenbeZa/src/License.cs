/*
 * Decides whether the installed license is valid and sets VersionManager.isTrialMode to match.
 * checkLicense reads the SerialNo line from License.dat in the application folder. For a serial
 * starting with D, E, F or G, it asks Alvelix how many days remain. check first makes sure the
 * file exists.
 */
using System;
using System.IO;

namespace ZenbeZa
{
    class License
    {
      
        public static Boolean checkLicense()
        {

            String serialNo = "";
            try
            {
                string[] lines = File.ReadAllLines(GlobalParameters.APPLICATION_PATH + "\\License.dat");
                foreach (String line in lines)
                {
                    // If several lines start with SerialNo=, the last one wins.
                    if (line.StartsWith("SerialNo="))
                    {
                        serialNo = line.Substring("SerialNo=".Length);
                    }
                }
            }
            catch
            {
                // Any read failure, such as a missing file or folder, counts as no license and
                // leaves isTrialMode unchanged.
                return false;
            }


            // The four prefix branches act alike. Zero or fewer days left means expired, sets
            // trial mode and returns false; a positive count clears trial mode and returns true.
            if (serialNo.StartsWith("D"))
            {
                int days = Alvelix.getDaysLeft(serialNo);

                if (days <= 0)
                {
                    VersionManager.isTrialMode = true;
                    return false;
                }
                else
                {
                    VersionManager.isTrialMode = false;
                    return true;
                }
            }
            else if (serialNo.StartsWith("E"))
            {
  
                int days = Alvelix.getDaysLeft(serialNo);
                if (days <= 0)
                {
                    VersionManager.isTrialMode = true;
                    return false;
                }
                else
                {
                    VersionManager.isTrialMode = false;
                    return true;
                }
            }
            else if (serialNo.StartsWith("F"))
            {
                int days = Alvelix.getDaysLeft(serialNo);
                if (days <= 0)
                {
                    VersionManager.isTrialMode = true;
                    return false;
                }
                VersionManager.isTrialMode = false;
                return true;
            }

            else if (serialNo.StartsWith("G"))
            {
                int days = Alvelix.getDaysLeft(serialNo);
                if (days <= 0)
                {
                    VersionManager.isTrialMode = true;
                    return false;
                }
                VersionManager.isTrialMode = false;
                return true;
            }

            else
            {
                // Any other prefix fails here without touching isTrialMode. That includes an empty
                // serial when no SerialNo line was found.
                return false;
            }
            


        }

        public Boolean check()
        {
            if (File.Exists(GlobalParameters.APPLICATION_PATH + "\\License.dat"))
            {

                if (!checkLicense()) // Invalid Code or Number of Days Expired
                {
                    return false;
                }

            }
            else
            {
                return false; // License File Not Exists
            } 
            return true;
        }
    }
}
