/*
 * One summary row as read back for the e-mail: text, time text and epoch milliseconds.
 */
namespace ZenbeZa
{
    class ReportBean
    {
        public string desc;
        public string dt;
        public ulong millis;
    }
}
