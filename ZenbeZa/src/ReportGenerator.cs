/*
 * Keeps monitoring events in an XML file and turns the recent ones into an HTML summary e-mail.
 * addSummary loads the shared DataSet once through readReportFile and appends a row of type,
 * description, time text and Unix-epoch milliseconds. It then rewrites Reports\summary.xml.
 * getSummaryEmail reads the same DataSet and keeps rows stamped at or after a given epoch time. It
 * groups them by type into five sections and renders each one through getArrayText. Progress and
 * errors go to Logs\Report.txt, falling back to the main service log.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Management;
using System.Collections;
using Microsoft.Win32;

namespace ZenbeZa
{
    class ReportGenerator
    {
    
       /// <summary>
       /// Type keys are compared case-sensitively with the first column. A row's type must match
       /// one of these exactly to appear in the e-mail.
       /// </summary>
       public static string SERVICE = "SERVICE";
        public static string DISK = "Disk";
        public static string MEMORY = "Memory";
        public static string CPU = "Cpu";
        public static string NETWORK = "Network";
        /// <summary>
        /// ds and dt are shared by every call in the process. Once ds holds a table, it is not
        /// reloaded from disk.
        /// </summary>
        public static DataSet ds = new DataSet("Report");
        public static DataTable dt = new DataTable("SummaryInfo");
        public static String WeekDate = "" ;
        public static String REPORT_FILE = "Reports\\summary.xml";
        public static String REPORT_LOG_FILE = "Logs\\Report.txt";

        
        
        public static void readReportFile()
        {
         
            // File.Exists is false for a folder, so CreateDirectory runs on each call. It does
            // nothing when the folder already exists.
            if (!File.Exists(GlobalParameters.APPLICATION_PATH + "\\" + "Reports"))
            {
                Directory.CreateDirectory(GlobalParameters.APPLICATION_PATH + "\\Reports");
            }
            if (ds.Tables.Count == 0)
            {
                if (File.Exists(GlobalParameters.APPLICATION_PATH + "\\" + REPORT_FILE))
                {
                    // The fresh DataSet takes its table and columns from the file, so the shared
                    // dt is not used in this path.
                    ds= new DataSet("Report");
                    ds.ReadXml(GlobalParameters.APPLICATION_PATH + "\\" + REPORT_FILE);
                }
                else
                {
                    createReportTable();
                }
            }
           

        }

        public static void createReportTable()
        {
            writeReportLog("Report Table Created", LogType.INFO);
            // Column order matters: addSummary and getSummaryEmail address the columns by position
            // 0 to 3.
            dt.Columns.Add("TYPE");
            dt.Columns.Add("DESCRIPTION");
            dt.Columns.Add("TIME");
            dt.Columns.Add("MILLIS");
            ds.Tables.Add(dt);
        }
        
        public static void addSummary(string type,string description,string time)
        {
            try
            {
                writeReportLog("Writing Summary Record", LogType.INFO);
                readReportFile();
                DataRow dr = ds.Tables[0].NewRow();
                dr[0] = type;
                dr[1] = description;
                dr[2] = time;
                // Milliseconds since the Unix epoch in UTC, rounded and stored as text.
                // getSummaryEmail compares this value with its lastTime.
                dr[3] = Convert.ToUInt64(Math.Round(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalMilliseconds)).ToString();
                ds.Tables[0].Rows.Add(dr);
                // The whole DataSet is rewritten on each call, so after a successful add the file
                // matches memory.
                ds.WriteXml(GlobalParameters.APPLICATION_PATH + "\\" + REPORT_FILE);
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so callers see no exception from this
                // method.
                writeReportLog("Error While trying to save summary", LogType.ERROR);
                writeReportLog(ex.ToString(), LogType.ERROR);
            }
        }

        public void getReportFiles()
        {
            DirectoryInfo dInfo = new DirectoryInfo(GlobalParameters.APPLICATION_PATH + "\\Reports");
            FileInfo[] fInfo = dInfo.GetFiles("*.xml");
            foreach (FileInfo fi in fInfo)
            {
                
                long fileDate;
                // Only file names that parse as integers count. The comparison value joins day,
                // month and year without padding, so day 5 and month 11 give 511 followed by the
                // year digits.
                if (Int64.TryParse(Path.GetFileNameWithoutExtension(fi.Name), out fileDate) && fileDate < Convert.ToInt64(DateTime.Now.Day.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Year.ToString()))
                {
                    MessageBox.Show(fi.Name);
                }
            }
        }


        public static String getSummaryEmail(ulong lastTime)
        {
            readReportFile();
            DateTime time1 = new DateTime(1970, 1, 1, 0,0,0, DateTimeKind.Utc);
            // lastTime is in epoch milliseconds in UTC; the heading shows it in local time.
            time1 = time1.AddMilliseconds(lastTime).ToLocalTime();
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><body>");
            sb.Append("<h3>Summary report for \"" + Service1.FServerName + "\" from " + time1.ToShortDateString() + " " + time1.ToShortTimeString() + " to " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + "</h3>");
            if (ds.Tables.Count ==0)
             {   sb.Append("System monitoring was normal</body></html>");
                 return sb.ToString();
            }
            DataTable dt = ds.Tables[0];
            ArrayList service = new ArrayList();
            ArrayList cpu = new ArrayList();
            ArrayList mem = new ArrayList();
            ArrayList disk = new ArrayList();
            ArrayList net = new ArrayList();
            foreach (DataRow dr in dt.Rows)
            {
                ReportBean bean = new ReportBean();
                bean.desc = dr[1].ToString();
                bean.dt = dr[2].ToString();
                bean.millis = Convert.ToUInt64(dr[3].ToString());
                // Rows older than lastTime are skipped. Rows whose type matches none of the five
                // keys are dropped.
                if (bean.millis >= lastTime)
                {

                    if (dr[0].ToString() == ReportGenerator.SERVICE)
                    {
                        service.Add(bean);
                    }
                    if (dr[0].ToString() == ReportGenerator.MEMORY)
                    {
                        mem.Add(bean);
                    }
                    if (dr[0].ToString() == ReportGenerator.CPU)
                    {
                        cpu.Add(bean);
                    }
                    if (dr[0].ToString() == ReportGenerator.DISK)
                    {
                        disk.Add(bean);
                    }
                    if (dr[0].ToString() == ReportGenerator.NETWORK)
                    {
                        net.Add(bean);
                    }
                }
               
              


            }
        

            // Sections appear in this fixed order, and an empty section reports no abnormal
            // activity.
            sb.Append("<br>");
            sb.Append("<h4><u>Services</u></h4>");
            getArrayText(service, sb);
            sb.Append("<h4><u>CPU</u></h4>");
            getArrayText(cpu, sb);
            sb.Append("<h4><u>Memory</u></h4>");
            getArrayText(mem, sb);
            sb.Append("<h4><u>Disk</u></h4>");
            getArrayText(disk, sb);
            sb.Append("<h4><u>Network</u></h4>");
            getArrayText(net, sb);
            sb.Append("</body></html>");



            return sb.ToString();


        }

        private static void getArrayText(ArrayList list,StringBuilder sb)
        {
            if (list.Count == 0)
            {
                sb.Append("<br>No abnormal activity was monitored<br>");
                return;
            }
            sb.Append("<table bgcolor=black border=0 cellpadding=1 cellspacing=1><th align=left bgcolor=white>Description</th><th align=left bgcolor=white>Time</th>");
            for (int i = 0; i < list.Count; i++)
            {
                ReportBean bean = (ReportBean)list[i];
                sb.Append("<tr>");
                sb.Append("<td bgcolor=white>" + bean.desc + "</td>");
                sb.Append("<td bgcolor=white>" + bean.dt + "</td>");
                // One row a line: an SMTP server takes at most 1,000 characters a line.
                sb.Append("</tr>\r\n");
            
            }
            sb.Append("</table>");


        }

        private static void writeReportLog(String text, int type)
        {
            try
            {
                String t = "";
                // An unknown type writes with an empty tag. DEBUG lines are written only while
                // Service1.isDebugModeOn is set.
                if (type == LogType.INFO)
                {
                    t = "INFO";
                }
                else if (type == LogType.ERROR)
                {
                    t = "ERROR";
                }
                else if (type == LogType.DEBUG)
                {
                    t = "DEBUG";
                    if (!Service1.isDebugModeOn)
                    {
                        return;
                    }
                }

                // OpenOrCreate plus a seek to the end appends to an existing log. The Logs folder
                // is not created here, so if it is missing the open throws and the catch below
                // handles it.
                using (FileStream logfile = new FileStream(GlobalParameters.APPLICATION_PATH + "\\" + REPORT_LOG_FILE, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    logfile.Seek(logfile.Length, SeekOrigin.Begin);
                    // Each line reads [TYPE][date time]--text, using the machine's short date and
                    // long time formats.
                    String logtext = "[" + t + "][" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "]--" + text + "\r\n";
                    Byte[] lbyteArray = Encoding.UTF8.GetBytes(logtext);
                    logfile.Write(lbyteArray, 0, lbyteArray.Length);
                    logfile.Flush();
                    logfile.Close();
                }
            }
            catch (Exception ex)
            {
                // A failed write falls back to the main log, whose own failures are swallowed, so
                // logging never throws to the caller.
                writeLog(ex.ToString(), LogType.ERROR);
            }
        }


        private static void writeLog(String text, int type)
        {
            try
            {
                String t = "";
                if (type == LogType.INFO)
                {
                    t = "INFO";
                }
                else if (type == LogType.ERROR)
                {
                    t = "ERROR";
                }
                else if (type == LogType.DEBUG)
                {
                    t = "DEBUG";
                    if (!Service1.isDebugModeOn)
                    {
                        return;
                    }
                }

                // Uses the same format and append steps as writeReportLog, but writes to the main
                // service log file.
                using (FileStream logfile = new FileStream(GlobalParameters.APPLICATION_PATH + "\\" + Service1.MAIN__LOG_FILE, FileMode.OpenOrCreate, FileAccess.ReadWrite))
                {
                    logfile.Seek(logfile.Length, SeekOrigin.Begin);
                    String logtext = "[" + t + "][" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString() + "]--" + text + "\r\n";
                    Byte[] lbyteArray = Encoding.UTF8.GetBytes(logtext);
                    logfile.Write(lbyteArray, 0, lbyteArray.Length);
                    logfile.Flush();
                    logfile.Close();
                }
            }
            catch
            {
            }
        }


    }

   }
