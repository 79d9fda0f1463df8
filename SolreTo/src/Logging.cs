/*
 * Builds one UTF-8 line from a severity tag, a timestamp and the message, and appends it to a log
 * file that changes each month. padString supplies the zero-padded month used in the file name.
 */
using System;
using System.Text;
using System.IO;

namespace SolreTo
{
    /// <summary>
    /// Appends one line per call to a monthly file under APPLICATION_PATH\Logs.
    /// </summary>
    class Logging
    {
        public static int ERROR = 0;
        public static int INFO = 1;
        public static int WARN = 2;
        public static int DEBUG = 3;

        public static void writeLog(String text, int type)
        {
            try
            {
                
                // The file name is "Application_" plus a two-digit month plus the year, so each
                // calendar month gets its own file.
                string fileName = ZenbeZa.GlobalParameters.APPLICATION_PATH  + "\\Logs\\" + getLogFileName() + ".log";
                using (FileStream logFileStream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    // OpenOrCreate leaves the position at the start, so seeking to the end makes
                    // each write an append instead of an overwrite.
                    logFileStream.Seek(logFileStream.Length, SeekOrigin.Begin);
                    string str = "[" + getTypeString(type) + "][" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "]" + "--" + text + "\r\n";
                    byte[] bytearray = Encoding.UTF8.GetBytes(str);
 
                    logFileStream.Write(bytearray, 0, bytearray.Length );
                    logFileStream.Flush();
                    logFileStream.Close();
                }
            

            }
            catch
            {
            }

            
           
        }

        private static String getTypeString(int type)
        {
            if (type == ERROR)
            {
                return "ERROR";
            }
            else if (type == INFO)
            {
                return "INFO";
            }
            else if (type == WARN)
            {
                return "WARN";

            }
            else if (type == DEBUG)
            {
                return "DEBUG";
            }
            // Any value other than the four constants is tagged INVALID instead of being rejected.
            return "INVALID";


        }

        private static String getLogFileName()
        {
            return "Application_" + padString(DateTime.Now.Month, 2) + DateTime.Now.Year;
        }

        public static string padString(int number, int length)
        {
            StringBuilder zero = new StringBuilder();
            // max is the number of missing digits: padString(3, 2) gives max 1 and "03", while
            // padString(123, 2) gives max -1, no pass through the loop, and "123".
            int max = length - number.ToString().Length;
            for (int i = 1; i <= max; i++)
            {
                zero.Append("0");
            }
            return zero.ToString() + number;
        }

    }
}
