/*
 * Shared static text: the license details and title-bar suffix that Program fills in, plus a
 * dialog for changes blocked in free mode.
 */
using System.Windows.Forms;

namespace SolreTo
{
    class Messages
    {
        public static void showTrialMessage()
        {
            MessageBox.Show("You can't make any changes becuase you are in Free Mode", "Trail Mode ! ", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        public static string titleBarMessage = "";

        public static string companyName = "";
        public static string expiry = "";
        public static string serialNumber = "";
    }
}
