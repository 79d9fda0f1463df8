// Stand-in for Windows' performance counters under Mono, which has no "Memory" category (its
// "Available MBytes" reads 0): that one counter is read from MemAvailable in /proc/meminfo, and
// every other counter ("Processor", "Network Interface" ...) is handed to Mono's own
// PerformanceCounter, reached through the extern alias "mono" on System.dll
// (Directory.Build.targets).
extern alias mono;

using System.Management;

namespace System.Diagnostics
{
    public class PerformanceCounter
    {
        private string categoryName = "";
        private string counterName = "";
        private string instanceName = "";
        // Mono's counter, made on the first NextValue after a name changes.
        private mono::System.Diagnostics.PerformanceCounter counter;

        public PerformanceCounter()
        {
        }

        public PerformanceCounter(string categoryName, string counterName)
            : this(categoryName, counterName, "")
        {
        }

        public PerformanceCounter(string categoryName, string counterName, string instanceName)
        {
            this.categoryName = categoryName;
            this.counterName = counterName;
            this.instanceName = instanceName ?? "";
        }

        public string CategoryName
        {
            get { return categoryName; }
            set { categoryName = value; counter = null; }
        }

        public string CounterName
        {
            get { return counterName; }
            set { counterName = value; counter = null; }
        }

        public string InstanceName
        {
            get { return instanceName; }
            set { instanceName = value ?? ""; counter = null; }
        }

        /// <summary>
        /// "Available MBytes" is whole MB, so its text converts to a long. Rate counters such as
        /// "% Processor Time" give 0 on the first call, as on Windows.
        /// </summary>
        public float NextValue()
        {
            if (string.Equals(categoryName, "Memory", StringComparison.OrdinalIgnoreCase)
                && string.Equals(counterName, "Available MBytes", StringComparison.OrdinalIgnoreCase))
                return ManagementObjectSearcher.MemInfoKb("MemAvailable") / 1024;

            if (counter == null)
                counter = new mono::System.Diagnostics.PerformanceCounter(categoryName, counterName, instanceName);
            return counter.NextValue();
        }
    }
}
