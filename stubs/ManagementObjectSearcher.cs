// Stand-in for WMI (System.Management) under Mono, where every query returns nothing. Answers
// only the queries the project sends: Win32_LogicalDisk from /proc/self/mountinfo,
// Win32_ComputerSystem from /proc/meminfo, Win32_Service from the ServiceController stand-in.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Text.RegularExpressions;

// ConfigForm.cs has "using System.Management.Instrumentation;".
namespace System.Management.Instrumentation
{
}

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        /// <summary>
        /// "select props from Class [where P='v' or P='v' ...]"; strings are quoted with ' or " and
        /// escape \ and quotes with a backslash. Comparison ignores case, as in WQL.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            Match m = Regex.Match(query, @"^\s*select\s+(.+?)\s+from\s+(\w+)\s*(?:\s+where\s+(.*))?$",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success)
                throw new NotSupportedException("Unsupported WMI query: " + query);

            List<KeyValuePair<string, string>> conditions = ParseWhere(m.Groups[3].Value);
            List<ManagementObject> rows = new List<ManagementObject>();
            foreach (ManagementObject row in ReadClass(m.Groups[2].Value))
            {
                bool match = conditions.Count == 0;
                foreach (KeyValuePair<string, string> c in conditions)
                {
                    if (string.Equals(Convert.ToString(row[c.Key]), c.Value, StringComparison.OrdinalIgnoreCase))
                        match = true;
                }
                if (match)
                    rows.Add(row);
            }
            return new ManagementObjectCollection(rows);
        }

        /// <summary>
        /// Name = 'value' terms joined by OR; anything else is not supported.
        /// </summary>
        private List<KeyValuePair<string, string>> ParseWhere(string where)
        {
            List<KeyValuePair<string, string>> conditions = new List<KeyValuePair<string, string>>();
            int i = 0;
            while (i < where.Length)
            {
                Match term = Regex.Match(where.Substring(i), @"^\s*(\w+)\s*=\s*(['""])");
                if (!term.Success)
                    throw new NotSupportedException("Unsupported WMI query: " + query);
                i += term.Length;
                char quote = term.Groups[2].Value[0];
                StringBuilder value = new StringBuilder();
                while (i < where.Length && where[i] != quote)
                {
                    if (where[i] == '\\' && i + 1 < where.Length)
                        i++;
                    value.Append(where[i++]);
                }
                if (i >= where.Length)
                    throw new NotSupportedException("Unterminated string in WMI query: " + query);
                i++;
                conditions.Add(new KeyValuePair<string, string>(term.Groups[1].Value, value.ToString()));

                Match or = Regex.Match(where.Substring(i), @"^\s*(?:or\s+|$)", RegexOptions.IgnoreCase);
                if (!or.Success)
                    throw new NotSupportedException("Unsupported WMI query: " + query);
                i += Math.Max(or.Length, 1);
            }
            return conditions;
        }

        private IEnumerable<ManagementObject> ReadClass(string className)
        {
            switch (className.ToLowerInvariant())
            {
                case "win32_logicaldisk":
                    return LogicalDisks();
                case "win32_computersystem":
                    ManagementObject system = new ManagementObject();
                    system["Name"] = Environment.MachineName;
                    system["Caption"] = Environment.MachineName;
                    system["TotalPhysicalMemory"] = (ulong)MemInfoKb("MemTotal") * 1024;
                    return new ManagementObject[] { system };
                case "win32_service":
                    List<ManagementObject> services = new List<ManagementObject>();
                    foreach (ServiceController sc in ServiceController.GetServices())
                    {
                        ManagementObject service = new ManagementObject();
                        service["Name"] = sc.ServiceName;
                        service["DisplayName"] = sc.DisplayName;
                        service["Caption"] = sc.DisplayName;
                        service["State"] = sc.Status == ServiceControllerStatus.Running ? "Running" : "Stopped";
                        services.Add(service);
                    }
                    return services;
                default:
                    throw new NotSupportedException("Unsupported WMI class: " + className);
            }
        }

        // Mono's DriveInfo gives a tmpfs mount the sizes of "/", so sizes come from statvfs
        // (glibc's struct on 64-bit Linux).
        [StructLayout(LayoutKind.Sequential)]
        private struct StatVfs
        {
            public ulong f_bsize, f_frsize, f_blocks, f_bfree, f_bavail, f_files, f_ffree, f_favail, f_fsid, f_flag, f_namemax;
            private ulong spare1, spare2, spare3;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int statvfs(string path, out StatVfs buf);

        /// <summary>
        /// One disk per mount point of a storage file system, with WMI's DriveType numbers. Bind
        /// mounts of a folder (root other than "/"), like Docker's /etc/hosts, and mounts under
        /// /proc and /sys are left out.
        /// </summary>
        private static List<ManagementObject> LogicalDisks()
        {
            Dictionary<string, string[]> mounts = new Dictionary<string, string[]>();
            List<string> order = new List<string>();
            foreach (string line in File.ReadAllLines("/proc/self/mountinfo"))
            {
                // id parent major:minor root mountpoint options [optional...] - fstype source ...
                string[] f = line.Split(' ');
                int dash = Array.IndexOf(f, "-", 6);
                string point = Unescape(f[4]);
                if (dash < 0 || f[3] != "/" || point.StartsWith("/proc/") || point.StartsWith("/sys/"))
                    continue;
                if (!mounts.ContainsKey(point))
                    order.Add(point);
                // A later mount on the same point hides the earlier one.
                mounts[point] = new string[] { f[2], f[dash + 1] };
            }

            List<ManagementObject> disks = new List<ManagementObject>();
            foreach (string point in order)
            {
                int type = DriveType(mounts[point][1], mounts[point][0]);
                if (type == 0)
                    continue;
                StatVfs fs;
                if (statvfs(point, out fs) != 0)
                    continue;
                ManagementObject disk = new ManagementObject();
                disk["Caption"] = point;
                disk["Name"] = point;
                disk["DeviceID"] = point;
                // Linux mounts carry no volume label here.
                disk["VolumeName"] = "";
                disk["FileSystem"] = mounts[point][1];
                disk["DriveType"] = (uint)type;
                disk["Size"] = fs.f_blocks * fs.f_frsize;
                // Free space as df shows it (what an ordinary user can still write).
                disk["FreeSpace"] = fs.f_bavail * fs.f_frsize;
                disks.Add(disk);
            }
            return disks;
        }

        /// <summary>
        /// WMI's DriveType: 2 removable, 3 fixed, 4 network, 5 CD, 6 RAM disk; 0 for file systems
        /// that hold no files of their own (proc, sysfs, cgroup, devtmpfs ...), which are left out.
        /// </summary>
        private static int DriveType(string fsType, string device)
        {
            switch (fsType)
            {
                case "tmpfs":
                case "ramfs":
                    return 6;
                case "iso9660":
                case "udf":
                    return 5;
                case "nfs":
                case "nfs4":
                case "cifs":
                case "smb3":
                case "smbfs":
                case "9p":
                case "ceph":
                case "fuse.sshfs":
                    return 4;
                case "ext2":
                case "ext3":
                case "ext4":
                case "xfs":
                case "btrfs":
                case "zfs":
                case "f2fs":
                case "jfs":
                case "reiserfs":
                case "overlay":
                case "vfat":
                case "exfat":
                case "ntfs":
                case "ntfs3":
                case "fuseblk":
                case "hfsplus":
                    return Removable(device) ? 2 : 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The kernel marks USB sticks and the like as removable. A partition's flag is on its
        /// disk: the /sys/block/DISK folder that holds a folder named after the partition.
        /// </summary>
        private static bool Removable(string device)
        {
            string sys = "/sys/dev/block/" + device;
            if (File.Exists(sys + "/removable"))
                return ReadFlag(sys + "/removable");
            try
            {
                foreach (string line in File.ReadAllLines(sys + "/uevent"))
                {
                    if (!line.StartsWith("DEVNAME="))
                        continue;
                    foreach (string disk in Directory.GetDirectories("/sys/block"))
                    {
                        if (Directory.Exists(disk + "/" + line.Substring(8)))
                            return ReadFlag(disk + "/removable");
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        private static bool ReadFlag(string path)
        {
            try
            {
                return File.ReadAllText(path).Trim() == "1";
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// mountinfo writes space, tab, newline and backslash as \040, \011, \012, \134.
        /// </summary>
        private static string Unescape(string path)
        {
            return Regex.Replace(path, @"\\([0-7]{3})", e => ((char)Convert.ToInt32(e.Groups[1].Value, 8)).ToString());
        }

        /// <summary>
        /// A "Name:   value kB" line of /proc/meminfo, in kB.
        /// </summary>
        internal static long MemInfoKb(string name)
        {
            foreach (string line in File.ReadAllLines("/proc/meminfo"))
            {
                if (line.StartsWith(name + ":"))
                    return Convert.ToInt64(line.Substring(name.Length + 1).Trim().Split(' ')[0]);
            }
            throw new NotSupportedException(name + " is not in /proc/meminfo");
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            get { return objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Property names ignore case, as in WMI; an unknown name throws "Not found".
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                object value;
                if (!properties.TryGetValue(propertyName, out value))
                    throw new ArgumentException("Not found: " + propertyName);
                return value;
            }
            set { properties[propertyName] = value; }
        }

        public void Dispose()
        {
        }
    }
}
