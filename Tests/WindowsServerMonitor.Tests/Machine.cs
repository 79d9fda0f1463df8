extern alias window;
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using ServiceController = window::System.ServiceProcess.ServiceController;

namespace WindowsServerMonitor.Tests
{
    /// <summary>
    /// Throw-away services in the keys the service manager keeps them in, and a small fixed
    /// drive (a loop-mounted ext4 image) for the disk jobs.
    /// </summary>
    public static class Machine
    {
        public const string SERVICES = "SYSTEM\\CurrentControlSet\\Services";

        /// <summary>
        /// Start takes the service manager's values: 2 starts automatically, 3 starts on demand, 4
        /// is disabled.
        /// </summary>
        public static void register(string name, string displayName, string imagePath, int start)
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey(SERVICES + "\\" + name);
            key.SetValue("ServiceName", name);
            key.SetValue("DisplayName", displayName);
            key.SetValue("ImagePath", imagePath);
            key.SetValue("Start", start);
            key.Close();
        }

        public static void unregister(string name)
        {
            // The key is checked first so no controller is made for a name that does not exist. A
            // running service is stopped before its key goes.
            if (exists(SERVICES + "\\" + name) && status(name) == "Running")
            {
                new ServiceController(name).Stop();
            }
            deleteKey(SERVICES + "\\" + name);
        }

        // Every key is closed at once: Mono keeps an open key's old view while another
        // process changes it.
        public static bool exists(string path)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
            {
                return key != null;
            }
        }

        public static object value(string path, string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        public static void setValue(string path, string name, object value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
            {
                key.SetValue(name, value);
            }
        }

        public static void deleteKey(string path)
        {
            if (exists(path))
            {
                // The parent is opened writable because the delete runs on it. The path must hold
                // at least one backslash, or there is no parent to split off.
                using (RegistryKey parent = Registry.LocalMachine.OpenSubKey(path.Substring(0, path.LastIndexOf('\\')), true))
                {
                    parent.DeleteSubKeyTree(path.Substring(path.LastIndexOf('\\') + 1));
                }
            }
        }

        public static string status(string name)
        {
            return new ServiceController(name).Status.ToString();
        }

        public static void run(string file, string args)
        {
            // The file is started directly rather than through a shell. Any nonzero exit code
            // throws, with the command in the message.
            Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false });
            p.WaitForExit();
            if (p.ExitCode != 0) throw new Exception(file + " " + args + " failed");
        }

        /// <summary>
        /// Mounts a sparse ext4 image of the given size; returns the mount point.
        /// </summary>
        public static string mountDrive(int megabytes)
        {
            // The empty temp file becomes the image, and its mount point is the same name plus
            // ".mnt".
            string image = Path.GetTempFileName();
            string mount = image + ".mnt";
            Directory.CreateDirectory(mount);
            // The image is sparse. "-m 0" keeps no blocks reserved for root, and "-F" lets mkfs
            // work on a plain file.
            run("truncate", "-s " + megabytes + "M " + image);
            run("mkfs.ext4", "-q -F -m 0 " + image);
            run("mount", "-o loop " + image + " " + mount);
            return mount;
        }

        public static void unmountDrive(string mount)
        {
            run("umount", mount);
            Directory.Delete(mount);
            // Cutting the four characters of ".mnt" gives back the image path, so only a mount
            // point from mountDrive fits here.
            File.Delete(mount.Substring(0, mount.Length - 4));
        }
    }
}
