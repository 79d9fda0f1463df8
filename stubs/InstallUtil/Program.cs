// Installer tool for Mono, standing in for Windows' InstallUtil: hands its arguments
// ([/u] assembly...) to the ManagedInstallerClass stand-in.
using System;
using System.Configuration.Install;

namespace InstallUtil
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("Usage: mono InstallUtil.exe [/u] assembly...");
                return 1;
            }
            try
            {
                ManagedInstallerClass.InstallHelper(args);
                Console.WriteLine("Done: " + string.Join(" ", args));
                return 0;
            }
            catch (Exception ex)
            {
                // The real cause is usually the inner exception.
                for (Exception e = ex; e != null; e = e.InnerException)
                    Console.Error.WriteLine(e.GetType().FullName + ": " + e.Message);
                return 1;
            }
        }
    }
}
