// Stand-in for Windows' installer tool (InstallUtil's InstallHelper) under Mono: runs the
// [RunInstaller(true)] installers of an assembly and registers (or, with /u, removes) their
// services in the registry the ServiceController stand-in reads. Mono's ServiceInstaller and
// ServiceProcessInstaller throw NotImplementedException from Install (and ServiceInstaller from
// Uninstall), so they are taken out of the installer tree and their registry step is done here.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using Microsoft.Win32;

namespace System.Configuration.Install
{
    public static class ManagedInstallerClass
    {
        /// <summary>
        /// args: assembly paths (relative to the working folder or absolute), "/u" (or
        /// "/uninstall") to uninstall, other "/name=value" options handed to the installers'
        /// context.
        /// </summary>
        public static void InstallHelper(string[] args)
        {
            bool uninstall = false;
            List<string> options = new List<string>();
            List<string> assemblies = new List<string>();
            foreach (string arg in args)
            {
                if (IsOption(arg))
                {
                    string option = arg.Substring(1).ToLowerInvariant();
                    if (option == "u" || option == "uninstall")
                        uninstall = true;
                    else
                        options.Add(arg);
                }
                else
                {
                    assemblies.Add(Path.GetFullPath(arg));
                }
            }
            if (assemblies.Count == 0)
                throw new InvalidOperationException("No assembly given to install.");

            foreach (string path in assemblies)
                RunInstallers(path, options, uninstall);
        }

        /// <summary>
        /// "/name", "/name=value" or "-name..." is an option; an absolute path such as
        /// "/opt/app/x.exe" (a second slash before any "=", or an existing file) is not.
        /// </summary>
        private static bool IsOption(string arg)
        {
            if (arg.StartsWith("-"))
                return true;
            if (!arg.StartsWith("/") || File.Exists(arg))
                return false;
            int equals = arg.IndexOf('=');
            return (equals < 0 ? arg : arg.Substring(0, equals)).LastIndexOf('/') == 0;
        }

        private static void RunInstallers(string path, List<string> options, bool uninstall)
        {
            Assembly assembly = Assembly.LoadFrom(path);
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                types = ex.Types;
            }

            foreach (Type type in types)
            {
                if (type == null || type.IsAbstract || !typeof(Installer).IsAssignableFrom(type))
                    continue;
                object[] attributes = type.GetCustomAttributes(typeof(RunInstallerAttribute), true);
                if (attributes.Length == 0 || !((RunInstallerAttribute)attributes[0]).RunInstaller)
                    continue;

                Installer installer = (Installer)Activator.CreateInstance(type);
                installer.Context = MakeContext(options, path);
                List<ServiceInstaller> services = new List<ServiceInstaller>();
                TakeServiceInstallers(installer, services);

                Hashtable state = new Hashtable();
                if (uninstall)
                {
                    foreach (ServiceInstaller service in services)
                        RemoveService(service.ServiceName);
                    installer.Uninstall(state);
                }
                else
                {
                    // As on Windows, an existing service stops the installation before it starts.
                    foreach (ServiceInstaller service in services)
                    {
                        if (ServiceExists(service.ServiceName))
                            throw new InvalidOperationException("The specified service already exists: " + service.ServiceName);
                    }
                    try
                    {
                        installer.Install(state);
                        foreach (ServiceInstaller service in services)
                            AddService(service, path);
                    }
                    catch (Exception ex)
                    {
                        foreach (ServiceInstaller service in services)
                            RemoveService(service.ServiceName);
                        installer.Rollback(state);
                        throw new InvalidOperationException("Installation failed, and the rollback has been performed.", ex);
                    }
                    installer.Commit(state);
                }
            }
        }

        /// <summary>
        /// Mono's InstallContext keeps the leading "/" in parameter names ("/assemblypath"), so
        /// the parameters are filled here the way Windows parses them ("assemblypath").
        /// </summary>
        private static InstallContext MakeContext(List<string> options, string path)
        {
            InstallContext context = new InstallContext();
            foreach (string option in options)
            {
                string text = option.Substring(1);
                int equals = text.IndexOf('=');
                if (equals < 0)
                    context.Parameters[text] = "";
                else
                    context.Parameters[text.Substring(0, equals)] = text.Substring(equals + 1);
            }
            context.Parameters["assemblypath"] = path;
            return context;
        }

        /// <summary>
        /// Removes the framework's ServiceInstaller and ServiceProcessInstaller from the tree (at
        /// any depth), keeping the ServiceInstallers in services.
        /// </summary>
        private static void TakeServiceInstallers(Installer parent, List<ServiceInstaller> services)
        {
            foreach (Installer child in new ArrayList(parent.Installers))
            {
                if (child is ServiceInstaller)
                    services.Add((ServiceInstaller)child);
                if (child is ServiceInstaller || child is ServiceProcessInstaller)
                    parent.Installers.Remove(child);
                else
                    TakeServiceInstallers(child, services);
            }
        }

        private static void AddService(ServiceInstaller service, string path)
        {
            int start = service.StartType == ServiceStartMode.Automatic ? 2
                : service.StartType == ServiceStartMode.Disabled ? 4 : 3;
            // Closed at once: Mono writes an unclosed key to disk only seconds later.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ServiceController.ServicesKey + "\\" + service.ServiceName))
            {
                // Mono keeps key names in lower case; the value keeps the name as given.
                key.SetValue("ServiceName", service.ServiceName);
                key.SetValue("DisplayName", string.IsNullOrEmpty(service.DisplayName) ? service.ServiceName : service.DisplayName);
                key.SetValue("ImagePath", path);
                key.SetValue("Start", start);
            }
        }

        /// <summary>
        /// Stops the service if it runs and deletes its key; a service that is not there is
        /// already uninstalled.
        /// </summary>
        private static void RemoveService(string name)
        {
            if (!ServiceExists(name))
                return;
            ServiceController controller = new ServiceController(name);
            if (controller.Status == ServiceControllerStatus.Running)
                controller.Stop();
            using (RegistryKey services = Registry.LocalMachine.OpenSubKey(ServiceController.ServicesKey, true))
                services.DeleteSubKeyTree(name);
        }

        private static bool ServiceExists(string name)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServiceController.ServicesKey + "\\" + name))
                return key != null;
        }
    }
}
