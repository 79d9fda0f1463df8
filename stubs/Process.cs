// Stand-in for System.Diagnostics.Process in the settings window under Mono, with the members
// that the window and its stand-ins call, each handed to Mono's own Process through the extern
// alias "mono" on System.dll (Directory.Build.targets). Two differ, as on Windows: ProcessName
// of another Mono process is the assembly on its command line, not the runtime's file name, and
// Start of a web address hands it to the desktop's opener, xdg-open, as Windows' shell does.
extern alias mono;

using System.IO;

namespace System.Diagnostics
{
    public class Process : IDisposable
    {
        private readonly mono::System.Diagnostics.Process process;

        private Process(mono::System.Diagnostics.Process process)
        {
            this.process = process;
        }

        public int Id
        {
            get { return process.Id; }
        }

        /// <summary>
        /// Mono names another Mono process "mono" or "mono-sgen"; Windows would name it after its
        /// assembly, the first .exe in /proc/pid/cmdline, without ".exe".
        /// </summary>
        public string ProcessName
        {
            get
            {
                string name = process.ProcessName;
                if (!name.StartsWith("mono"))
                    return name;
                try
                {
                    foreach (string arg in File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0'))
                    {
                        if (arg.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                            return Path.GetFileNameWithoutExtension(arg);
                    }
                }
                catch (IOException)
                {
                }
                return name;
            }
        }

        public static Process[] GetProcesses()
        {
            return Array.ConvertAll(mono::System.Diagnostics.Process.GetProcesses(), p => new Process(p));
        }

        /// <summary>
        /// Windows' shell opens what it is given (here web addresses) with the desktop's program;
        /// xdg-open does that here.
        /// </summary>
        public static Process Start(string fileName)
        {
            return Start(new ProcessStartInfo("xdg-open", "\"" + fileName + "\"") { UseShellExecute = false });
        }

        public static Process Start(ProcessStartInfo startInfo)
        {
            return new Process(mono::System.Diagnostics.Process.Start(startInfo));
        }

        public void WaitForExit()
        {
            process.WaitForExit();
        }

        public void Dispose()
        {
            process.Dispose();
        }
    }
}
