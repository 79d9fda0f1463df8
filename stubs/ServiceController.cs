// Stand-in for Windows' service manager under Mono: a service is the registry key
// HKLM\SYSTEM\CurrentControlSet\Services\<name> (DisplayName, ImagePath, Start) in Mono's
// registry. Start() runs ImagePath (an .exe under mono-service, anything else under /bin/sh)
// and keeps the process id in the key; the service is Running while that process lives.
// Mono's registry keeps key names in lower case, so the real name is also kept in the value
// ServiceName.
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace System.ServiceProcess
{
    public class ServiceController
    {
        internal const string ServicesKey = @"SYSTEM\CurrentControlSet\Services";

        private readonly string name;

        public ServiceController(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// One controller per subkey of the Services key; none when the key is missing.
        /// </summary>
        public static ServiceController[] GetServices()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey))
            {
                if (key == null)
                    return new ServiceController[0];
                string[] names = key.GetSubKeyNames();
                ServiceController[] services = new ServiceController[names.Length];
                for (int i = 0; i < names.Length; i++)
                {
                    using (RegistryKey service = key.OpenSubKey(names[i]))
                        services[i] = new ServiceController(service == null ? names[i] : Convert.ToString(service.GetValue("ServiceName", names[i])));
                }
                return services;
            }
        }

        public string ServiceName
        {
            get { return name; }
        }

        /// <summary>
        /// The DisplayName value, or the service name when there is none.
        /// </summary>
        public string DisplayName
        {
            get
            {
                object value = ReadValue("DisplayName");
                return value == null ? name : value.ToString();
            }
        }

        /// <summary>
        /// Read afresh on every call (no cached state): Running while the recorded process is alive.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get { return ProcessAlive() ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped; }
        }

        public void Start()
        {
            object imagePath = ReadValue("ImagePath");
            if (imagePath == null)
                throw new InvalidOperationException("Cannot open " + name + " service on computer '.'.");
            if (Convert.ToInt32(ReadValue("Start") ?? 3) == 4)
                throw new InvalidOperationException("Cannot start service " + name + " on computer '.'. The service is disabled.");
            if (ProcessAlive())
                throw new InvalidOperationException("Cannot start service " + name + " on computer '.'. An instance of the service is already running.");

            string path = imagePath.ToString().Trim();
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.UseShellExecute = false;
            // setsid gives the service its own process group (Stop signals the whole group) and
            // keeps it alive when the caller's terminal closes; it execs, so the pid stays.
            psi.FileName = "setsid";
            if (IsAssembly(path))
            {
                // mono-service in the foreground, so the started process is the service itself.
                // The script splits its arguments on spaces: the exe goes by file name from its
                // own folder, and the lock file name keeps only letters and digits.
                string exe = Path.GetFullPath(path.Trim('"'));
                psi.WorkingDirectory = Path.GetDirectoryName(exe);
                psi.Arguments = "mono-service --no-daemon -l:" + LockFile + " \"" + Path.GetFileName(exe) + "\"";
                // mono-service creates its lock file exclusively and refuses to start while one
                // exists, so a file left by a killed run (its pid gone) is removed first.
                if (File.Exists(LockFile) && ProcessStartTime(ReadPid(LockFile)) == null)
                    File.Delete(LockFile);
            }
            else
            {
                // Mono splits Arguments like a POSIX shell: single quotes keep ImagePath whole.
                psi.Arguments = "/bin/sh -c '" + path.Replace("'", "'\\''") + "'";
            }

            int pid;
            using (Process p = Process.Start(psi))
                pid = p.Id;
            using (RegistryKey key = OpenKey(true))
            {
                key.SetValue("ProcessId", pid);
                key.SetValue("ProcessStart", ProcessStartTime(pid) ?? "");
            }
        }

        /// <summary>
        /// SIGTERM to the service's process group (mono-service then runs OnStop and removes its
        /// lock file), then waits up to 30 s for it to end, and kills it after that.
        /// </summary>
        public void Stop()
        {
            if (ReadValue("ImagePath") == null)
                throw new InvalidOperationException("Cannot open " + name + " service on computer '.'.");
            if (!ProcessAlive())
                throw new InvalidOperationException("Cannot stop " + name + " service on computer '.'. The service has not been started.");

            int pid = Convert.ToInt32(ReadValue("ProcessId"));
            DateTime end = DateTime.Now.AddSeconds(30);
            // mono-service sets its SIGTERM handler only after OnStart returns; a SIGTERM before
            // that kills it without OnStop and leaves its lock file.
            if (IsAssembly(ReadValue("ImagePath").ToString()))
            {
                while (ProcessAlive() && !CatchesSigterm(pid) && DateTime.Now < end)
                    System.Threading.Thread.Sleep(100);
            }
            Signal("TERM", pid);
            end = DateTime.Now.AddSeconds(30);
            while (ProcessAlive() && DateTime.Now < end)
                System.Threading.Thread.Sleep(100);
            if (ProcessAlive())
                Signal("KILL", pid);

            using (RegistryKey key = OpenKey(true))
            {
                key.DeleteValue("ProcessId", false);
                key.DeleteValue("ProcessStart", false);
            }
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.Now >= end)
                    throw new System.ServiceProcess.TimeoutException("Time out has expired and the operation has not been completed.");
                System.Threading.Thread.Sleep(100);
            }
        }

        private string LockFile
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (char c in name)
                    sb.Append(char.IsLetterOrDigit(c) ? c : '_');
                return "/tmp/" + sb + ".lock";
            }
        }

        /// <summary>
        /// An ImagePath naming an existing .exe file (quotes allowed) runs under mono-service.
        /// </summary>
        private static bool IsAssembly(string imagePath)
        {
            string exe = imagePath.Trim().Trim('"');
            return exe.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) && File.Exists(exe);
        }

        private static int ReadPid(string file)
        {
            int pid;
            int.TryParse(File.ReadAllText(file).Trim(), out pid);
            return pid;
        }

        /// <summary>
        /// SigCgt in /proc/pid/status has bit 14 (signal 15, SIGTERM) set once a handler is in place.
        /// </summary>
        private static bool CatchesSigterm(int pid)
        {
            try
            {
                foreach (string line in File.ReadAllLines("/proc/" + pid + "/status"))
                {
                    if (line.StartsWith("SigCgt:"))
                        return (Convert.ToUInt64(line.Substring(7).Trim(), 16) & 0x4000) != 0;
                }
            }
            catch (IOException)
            {
            }
            return false;
        }

        private RegistryKey OpenKey(bool writable)
        {
            return Registry.LocalMachine.OpenSubKey(ServicesKey + "\\" + name, writable);
        }

        /// <summary>
        /// Each read opens and closes the key, so a change written by another process is seen.
        /// </summary>
        private object ReadValue(string valueName)
        {
            using (RegistryKey key = OpenKey(false))
                return key == null ? null : key.GetValue(valueName);
        }

        /// <summary>
        /// The recorded process still exists, is no zombie and started when it was recorded (so a
        /// reused pid, e.g. after a reboot, does not count).
        /// </summary>
        private bool ProcessAlive()
        {
            object pid = ReadValue("ProcessId");
            if (pid == null)
                return false;
            string start = ProcessStartTime(Convert.ToInt32(pid));
            return start != null && start == Convert.ToString(ReadValue("ProcessStart"));
        }

        /// <summary>
        /// Field 22 of /proc/pid/stat (start time in ticks after boot); null when the process is
        /// gone or a zombie.
        /// </summary>
        private static string ProcessStartTime(int pid)
        {
            string stat;
            try
            {
                stat = File.ReadAllText("/proc/" + pid + "/stat");
            }
            catch (IOException)
            {
                return null;
            }
            // The command name in brackets may hold spaces, so fields are counted after it.
            string[] fields = stat.Substring(stat.LastIndexOf(')') + 2).Split(' ');
            if (fields[0] == "Z" || fields[0] == "X")
                return null;
            return fields[19];
        }

        private static void Signal(string signal, int pid)
        {
            // A negative pid names the process group that setsid made.
            using (Process p = Process.Start(new ProcessStartInfo("kill", "-" + signal + " -- -" + pid) { UseShellExecute = false }))
                p.WaitForExit();
        }
    }
}
