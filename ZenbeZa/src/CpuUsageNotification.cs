/*
 * Counts consecutive high-CPU samples in one shared instance and reports when the count reaches a
 * threshold. Callers call incrementCnt once per sample and resetValue to start over, and Loadtime
 * holds the time the current run began.
 */
using System;

namespace ZenbeZa
{
    class CpuUsageNotification
    {

        private static CpuUsageNotification singleton;
        private DateTime loadtime;
        public int cpucnt;
        public static bool CPUBusy;
        public static bool isAlreadyNotified;

        public static CpuUsageNotification getInstance()
        {
            if (singleton == null)
            {
                singleton = new CpuUsageNotification();
            }
            return singleton;
        }

        private CpuUsageNotification()
        {
            cpucnt = 0;
        }

        /// <summary>
        /// Returns true once the calls since the last reset reach duration, and stays true until
        /// reset. With duration 3, the calls return false, false, true, true. Only the first call
        /// after a reset stamps loadtime.
        /// </summary>
        public bool incrementCnt(int duration)
        {
            if (cpucnt == 0)
            {
                loadtime = DateTime.Now;
            }
            cpucnt++;
            if (duration <= cpucnt)
            {
                return true;
            }
            return false;
        }

        public void resetValue()
        {
            cpucnt = 0;
        }

        public int Cpucnt
        {
            get
            {
                return cpucnt;
            }
            set
            {
                cpucnt = value;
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

        public void cpuUsageIncrement(int duration)
        {

        }
    }
}
