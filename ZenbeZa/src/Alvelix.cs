/*
 * Reads an expiry date out of a serial string and gives it back as a DateTime or as a count of
 * days from now. Decoder splits the serial on dashes and thins out its second and third parts.
 * Both date methods then read the second part as yyyyMMdd.
 */
using System;
using System.Text;

namespace ZenbeZa
{
    public class Alvelix
    {
        public static int getDaysLeft(String serialNumber)
        {
            string[] values = Decoder(serialNumber);


            //Checking days left locally
            String dt = values[1];
            // The decoded date part holds the year in characters 0-3, the month in 4-5 and the day
            // from 6 on, so it needs at least seven digits or Substring throws.
            int day = Convert.ToInt32(dt.Substring(6));
            int month = Convert.ToInt32(dt.Substring(4, 2));
            int year = Convert.ToInt32(dt.Substring(0, 4));

            DateTime local = new DateTime(year, month, day);

            DateTime now = DateTime.Now;

            // TimeSpan.Days truncates. With local at midnight and now at 10:00 the day before, the
            // 14-hour gap gives 0.
            return local.Subtract(now).Days;
        }

        public static DateTime getExpiryDate(String serialNumber)
        {
            string[] values = Decoder(serialNumber);


            String dt = values[1];
            int day = Convert.ToInt32(dt.Substring(6));
            int month = Convert.ToInt32(dt.Substring(4, 2));
            int year = Convert.ToInt32(dt.Substring(0, 4));

            DateTime local = new DateTime(year, month, day);

            return local;
        }
        public static string[] Decoder(string EncodedValue)
        {
            try
            {
                String[] splittedResult = EncodedValue.Split(new char[] { '-' });
                String datepart = string.Empty;
                // Each loop steps by two, so it keeps only the characters at even indices:
                // "a1b2c3" becomes "abc".
                for (int i = 0; i < splittedResult[1].Length; i++)
                {
                    datepart = datepart + splittedResult[1].Substring(i, 1);
                    i = i + 1;
                }
                String TypeOfKey = string.Empty;
                for (int j = 0; j < splittedResult[2].Length; j++)
                {
                    TypeOfKey = TypeOfKey + splittedResult[2].Substring(j, 1);
                    j = j + 1;
                }
                splittedResult[1] = datepart;
                splittedResult[2] = TypeOfKey;
                return splittedResult;
            }
            catch
            {
                // A serial with fewer than three dash-separated parts fails the indexing above and
                // lands here.
                return null;
            }


        }
    }

}
