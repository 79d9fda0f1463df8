extern alias window;
extern alias service;
using System;
using System.IO;
using Microsoft.Win32;

namespace WindowsServerMonitor.Tests
{
    /// <summary>
    /// A throw-away install folder: the working folder of the window and the service's
    /// APPLICATION_PATH, with the Config, Logs and Reports folders.
    /// </summary>
    public static class TestFolder
    {
        public static string create()
        {
            // Windows always has HKLM\SOFTWARE\Classes; a new Mono registry does not.
            Registry.LocalMachine.CreateSubKey("SOFTWARE\\Classes").Close();
            string folder = Path.Combine(Path.GetTempPath(), "wsm-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Config"));
            Directory.CreateDirectory(Path.Combine(folder, "Logs"));
            Directory.CreateDirectory(Path.Combine(folder, "Reports"));
            Environment.CurrentDirectory = folder;
            service::ZenbeZa.GlobalParameters.APPLICATION_PATH = folder;
            window::ZenbeZa.GlobalParameters.APPLICATION_PATH = folder;
            return folder;
        }

        public static void remove(string folder)
        {
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(folder, true);
        }
    }
}
