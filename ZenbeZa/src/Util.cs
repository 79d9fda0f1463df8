/*
 * Left-pads an integer with zeros to a given width.
 */
using System.Text;
using System.Security.Cryptography;

namespace ZenbeZa
{
    class Util
    {
        public static string padString(int number, int length)
        {
            StringBuilder sb = new StringBuilder();
            // A number already as long as length or longer gets no zeros; 7 with length 3 gives
            // "007".
            int x = length - number.ToString().Length;
            for (int i = 1; i <= x; i++)
            {
                sb.Append("0");
            }
            return sb.ToString() + number;
        }
    }
}
