// Stand-in for the update server's patcher.exe: it only records that it ran, in patcher.log
// beside itself (the service runs it from its Patches folder).
using System;
using System.IO;

class Patcher
{
    static void Main(string[] args)
    {
        string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "patcher.log");
        File.AppendAllText(log, "patcher ran " + DateTime.Now.ToString("s") + Environment.NewLine);
    }
}
