/*
 * Counts consecutive network-usage samples that are over a limit, using one shared instance that
 * is created on first use. On each over-limit sample, a caller invokes incrementCnt, which returns
 * true once the count reaches the given duration. resetValue clears the count to start a new
 * streak.
 */
using System;
using System.ServiceProcess;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Web;
namespace ZenbeZa
{
    class NetworkUsageNotification
    {
        private static NetworkUsageNotification singleton;
        // consecutive samples over the limit
        public int networkcnt;
        private DateTime loadtime;
        public static Boolean NetworkUBusy = false;
        public static Boolean isAlreadyNotified=false;
    


        /// <summary>
        /// The instance is created on the first call, and later calls return the same object, so
        /// the count carries over from one sample to the next.
        /// </summary>
        public static NetworkUsageNotification getInstance()
        {
            if (singleton == null)
            {
                singleton = new NetworkUsageNotification();
            }
            return singleton;

        }


        /// <summary>
        /// With a duration of 3, the calls return false, false, then true, and keep returning true
        /// until resetValue is called. A duration of 0 or less returns true on the first call.
        /// </summary>
        public bool incrementCnt(int duration)
        {

            if (networkcnt == 0)
            {
                // The time is recorded only on the first sample of a streak, so Loadtime shows
                // when the current streak began.
                loadtime = DateTime.Now;
            }
            networkcnt++;
            if (duration <= networkcnt )
            {
                return true;
            }
            return false;

        }

        public void resetValue()
        {

            networkcnt = 0;

        }

        public int Networkcnt
        {
            get
            {
                return networkcnt;
            }
            set
            {
                networkcnt = value;
            }
        }
        public DateTime Loadtime
        {
            get
            {
                return loadtime;
            }
            set
            {
                loadtime = value;
            }
        }

        private NetworkUsageNotification()
        {
            networkcnt = 0;
        }

        public void networkUsageIncrement(int duration)
        {
        }



    }
}
