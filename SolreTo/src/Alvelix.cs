using System;
using System.Text;

namespace SolreTo
{
     /// <summary>
     /// This class is used for license verification
     /// </summary>
    public class Alvelix
    {
        #region Public Member Functions

        /// <summary>
        /// Calculates the number of days remaining from start or Trail Date.
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns>Days left until the expiry date.</returns>
        public static int getDaysLeft(string originalDate,string serialNumber)
        {
            try
            {
                //12345-11232009099-46464
                string[] serialNumberParts = Decoder(serialNumber);

                // The decoded part must be year (4 digits), month (2 digits), then the day from
                // position 6 onward; anything shorter or non-numeric throws.
                string EncodedDate = serialNumberParts[1];

                int Day = Convert.ToInt32(EncodedDate.Substring(6));

                int Month = Convert.ToInt32(EncodedDate.Substring(4, 2));

                int Year = Convert.ToInt32(EncodedDate.Substring(0, 4));

                DateTime ExpiryDate = new DateTime(Year, Month, Day);

                // Parsing follows the current culture's date format.
                DateTime oDate = DateTime.Parse(originalDate);

                TimeSpan t1 = ExpiryDate.Subtract(oDate);

                // Days are truncated toward zero and negative once expired.
                return t1.Days;
            }
            catch (Exception)
            {
                // Any failure, including a null from Decoder, also yields 0, indistinguishable
                // from the expiry day itself.
                return (0);
            }
        }

        /// <summary>
        /// Gets the serial Number and returns the expiray date from serial number.
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <returns>Expiry Date</returns>
        public static DateTime getExpiryDate(string serialNumber)
        {
            //12345-11232009099-46464
            string[] serialNumberParts = Decoder(serialNumber);

            // With no catch here, a null from Decoder or a bad date throws to the caller.
            string EncodedDate = serialNumberParts[1];

            int Day = Convert.ToInt32(EncodedDate.Substring(6));

            int Month = Convert.ToInt32(EncodedDate.Substring(4, 2));

            int Year = Convert.ToInt32(EncodedDate.Substring(0, 4));

            DateTime ExpiryDate = new DateTime(Year, Month, Day);

            return ExpiryDate;
        }

        /// <summary>
        ///  Breaks down the serial number into its constiuents parts.
        /// </summary>
        /// <param name="EncodedValue"></param>
        /// <returns></returns>
        public static string[] Decoder(string EncodedValue)
        {
            try
            {
                string[] SplitValues = EncodedValue.Split('-');

                string actualDays = string.Empty;

                // Keeps only the characters at even positions (0, 2, 4, ...), so "1a2b3" becomes
                // "123"; an odd length keeps the last character.
                for (int i = 0; i < SplitValues[1].Length; i++, i++)
                {
                    actualDays += SplitValues[1].Substring(i, 1);
                }

                string actualKey = string.Empty;

                for (int i = 0; i < SplitValues[2].Length; i++, i++)
                {
                    actualKey += SplitValues[2].Substring(i, 1);
                }
                SplitValues[1] = actualDays;
                SplitValues[2] = actualKey;
                return SplitValues;
            }
            catch
            {
                // Null input or fewer than three '-' parts ends here, so callers get null instead
                // of an exception.
                return null;
            }
        }
        #endregion
    }
}
