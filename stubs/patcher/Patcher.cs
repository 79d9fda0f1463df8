// Stand-in for the update server's patcher.exe: it only records that it ran, in patcher.log
// beside itself (the service runs it from its Patches folder).
using System;
using System.IO;

class Patcher
{
    static void Main(string[] args)
    {
        // The service names it with Windows separators, which MONO_IOMAP maps for the file only.
        string exe = Environment.GetCommandLineArgs()[0].Replace('\\', Path.DirectorySeparatorChar);
        string log = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(exe)), "patcher.log");
        File.AppendAllText(log, "patcher ran " + DateTime.Now.ToString("s") + Environment.NewLine);
    }
}
