/*
 * Counts consecutive high-memory samples in one shared instance and signals when a threshold is
 * reached. incrementCnt is called once per sample and resetValue restarts the run. Loadtime keeps
 * the time of the run's first sample.
 */
using System;

namespace ZenbeZa
{
    class MemUsageNotification
    {
        private static MemUsageNotification singleton;
        private DateTime loadtime;
        public int memcnt;
        public static bool MEMORYBusy;
        public static bool isAlreadyNotified;

        public static MemUsageNotification getInstance()
        {
            if (singleton == null)
            {
                singleton = new MemUsageNotification();
            }
            return singleton;
        }

        private MemUsageNotification()
        {
            memcnt = 0;
        }

        /// <summary>
        /// Returns true once the calls since the last reset reach duration, and stays true until
        /// reset. A duration of 0 or 1 is met on the first call. Only the first call of a run
        /// stamps loadtime.
        /// </summary>
        public bool incrementCnt(int duration)
        {
            if (memcnt == 0)
            {
                loadtime = DateTime.Now;
            }
            memcnt++;
            if (duration <= memcnt)
            {
                return true;
            }
            return false;
        }

        public void resetValue()
        {
            memcnt = 0;
        }

        public int Memcnt
        {
            get
            {
                return memcnt;
            }
            set
            {
                memcnt = value;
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
    }
}
