/*
 * Samples per-adapter network traffic through performance counters. NetworkMonitor lists the
 * adapters once in its constructor; a caller picks from Adapters and calls StartMonitoring, which
 * creates that adapter's counters and enables a one-second timer. Each tick calls refresh on every
 * monitored adapter, which updates the speed properties. StopMonitoring stops the timer and
 * forgets all adapters, and starting one again creates fresh counters.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace ZenbeZa
{
    /// <summary>
    /// One network adapter of the machine with its traffic, in KB per second, as last sampled
    /// by NetworkMonitor.
    /// </summary>
    public class NetworkAdapter
    {
        /// <summary>
        /// Adapter name, used as the counter instance name and returned by ToString.
        /// </summary>
        private string name;
        private PerformanceCounter dlCounter;
        private PerformanceCounter ulCounter;
        /// <summary>
        /// Last sampled speeds in KB/s; 0 until the first refresh after init.
        /// </summary>
        private double dlSpeed;
        private double ulSpeed;

        public NetworkAdapter(string name)
        {
            this.name = name;
        }

        public double DownloadSpeedKbps
        {
            get { return dlSpeed; }
        }

        public double UploadSpeedKbps
        {
            get { return ulSpeed; }
        }

        /// <summary>
        /// The counters are rate counters, so the first sample only sets the starting point.
        /// </summary>
        public void init()
        {
            dlCounter = new PerformanceCounter("Network Interface", "Bytes Received/sec", name);
            ulCounter = new PerformanceCounter("Network Interface", "Bytes Sent/sec", name);
            dlCounter.NextValue();
            ulCounter.NextValue();
        }

        public void refresh()
        {
            // Bytes per second divided by 1024: 2048 bytes/s gives 2 KB/s. The counters exist only
            // after init.
            dlSpeed = dlCounter.NextValue() / 1024;
            ulSpeed = ulCounter.NextValue() / 1024;
        }

        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// Lists the network adapters that are up (loopback left out) and samples the started ones
    /// every second.
    /// </summary>
    public class NetworkMonitor
    {
        private System.Timers.Timer timer;
        private ArrayList monitoredAdapters = new ArrayList();
        private NetworkAdapter[] adapters;

        public NetworkMonitor()
        {
            ArrayList list = new ArrayList();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Only adapters that are up at construction are listed; one that comes up later is
                // not added.
                if (ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    list.Add(new NetworkAdapter(ni.Name));
                }
            }
            // Copied to a typed array once; Adapters returns this same array on each call.
            adapters = (NetworkAdapter[])list.ToArray(typeof(NetworkAdapter));
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so refresh runs off the
            // caller's thread.
            timer = new System.Timers.Timer(1000);
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
        }

        public NetworkAdapter[] Adapters
        {
            get { return adapters; }
        }

        public void StartMonitoring(NetworkAdapter adapter)
        {
            // ArrayList.Contains uses Equals, which NetworkAdapter doesn't override, so this
            // reference check keeps one object from being initialised twice.
            if (!monitoredAdapters.Contains(adapter))
            {
                adapter.init();
                monitoredAdapters.Add(adapter);
            }
            // The timer is enabled on every call, even for an adapter already monitored.
            timer.Enabled = true;
        }

        public void StopMonitoring()
        {
            timer.Enabled = false;
            // Cleared adapters keep their last speeds until StartMonitoring initialises them
            // again.
            monitoredAdapters.Clear();
        }

        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Iterates a clone, so a StartMonitoring or StopMonitoring on another thread doesn't
            // change the list under the enumerator.
            foreach (NetworkAdapter adapter in (ArrayList)monitoredAdapters.Clone())
            {
                adapter.refresh();
            }
        }
    }
}
