/*
 * Finds the speed of the first Ethernet adapter and keeps it in kilobits per second. Traffic is
 * then expressed as a percentage of that link speed.
 */
using System;
using System.Net.NetworkInformation;

namespace ZenbeZa
{
    class NetworkSpeed
    {
        long speed = 0;

        public void checkNetworkSpeed()
        {

            if (NetworkInterface.GetIsNetworkAvailable())
            {
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface ni in interfaces)
                {
                    if (ni.NetworkInterfaceType.ToString() == "Ethernet")
                    {
                        speed = ni.Speed;
                        // Called for its effect on linkSpeed; ni.Speed is in bits per second.
                        FormatSpeed(speed, "bps");
                        return;
                    }
                }
            }
        

            return;
        }


        static char[] prefixes = { ' ', 'K', 'M', 'G' };

        public  static double linkSpeed = 0;

        public static string FormatSpeed(double val, string unit)
        {
            int n = (int)Math.Log10(val) / 3 * 3;
            char prefix = prefixes[n / 3];
            double v = val / Math.Pow(10, n);
            linkSpeed = val / 1000;
            // The text is val/1000 with a K prefix and one decimal: 100000000 gives
            // "100000.0Kbps".
            return string.Format("{0:0.0}{1}{2}", linkSpeed, 'K', unit);
        }

        public static double FormatPercentage(double dl, double ul)
        {
            double usage = (dl * 8) + (ul * 8);
          
            // The rates are multiplied by 8 first. dl 100 and ul 25 give 1000, which on a 100000
            // link is 1 percent. While linkSpeed is 0, the result is Infinity, or NaN when both
            // rates are 0.
            double v = (usage / linkSpeed) * 100;
            return v;
        }
        

    }
        
}
