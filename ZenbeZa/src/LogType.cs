/*
 * Integer log levels that writeReportLog and writeLog map to INFO, ERROR and DEBUG tags.
 */
namespace ZenbeZa
{
    class LogType
    {
        public static int DEBUG = 2;
        public static int INFO = 0;
        public static int ERROR = 1;

        public LogType()
        { 
        
        }
    }
}
