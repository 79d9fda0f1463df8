/*
 * Appends typed, timestamped lines to log files in the Logs folder under
 * GlobalParameters.APPLICATION_PATH. writeLog looks up the file name from a log-file number and
 * the tag from a type number, and drops any error, so a failed write never reaches the caller.
 */
using System;
using System.IO;

namespace ZenbeZa
{
    class Logging
    {
        /// <summary>
        /// Log-file numbers for writeLog's first argument; the type numbers below are a separate
        /// scale, so INFO and LOG_APPLICATION share the value 1.
        /// </summary>
        public static int LOG_APPLICATION = 1;
        public static int LOG_REGISTRATION_EMAIL=2;
        public static int ERROR = 0;
        public static int INFO = 1;
        public static int WARN = 2;
        public static int DEBUG = 3;
        
       public static void writeLog(int logfile,String text,int type)
       {
           try
           {
               String filename = GlobalParameters.APPLICATION_PATH + "\\Logs\\" + getLogFileName(logfile) + ".log" ;
               using (FileStream logfiles = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite))
               {
                   // Seeking to the end makes OpenOrCreate append, instead of overwriting the
                   // start of an existing file.
                   logfiles.Seek(logfiles.Length, SeekOrigin.Begin);
                   String logtext = "[" + getTypeString(type) + "][" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "]--" + text + "\r\n";
                   Byte[] lbyteArray = System.Text.Encoding.UTF8.GetBytes(logtext);
                   logfiles.Write(lbyteArray, 0, lbyteArray.Length);
                   logfiles.Flush();
                   logfiles.Close();
               }
           }
           catch
           {
               
           }
       }

       private static string getTypeString(int type)
       {
           if (type == ERROR)
               return "ERROR";
           if (type == INFO)
               return "INFO";
           if (type == WARN)
               return "WARN";
           if (type == DEBUG)
               return "DEBUG";
           return "INVALID";
       }

       private static String getLogFileName(int type)
       {
           // The application log starts a new file each month, named from the current month and
           // year.
           if (type == LOG_APPLICATION)
               return "Application_" +Util.padString( DateTime.Now.Month,2) + DateTime.Now.Year;
           if (type == LOG_REGISTRATION_EMAIL)
               return "RegistrationEmail";
           // An unmatched number still writes, to Invalid.log, rather than failing.
           return "Invalid";
       }
         

    }
}
