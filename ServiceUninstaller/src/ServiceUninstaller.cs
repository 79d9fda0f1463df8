using System.Collections;
using System.Configuration.Install;
using Microsoft.Win32;

namespace ServiceUninstaller
{
    /// <summary>
    /// Lets installer tools find and run this class.
    /// </summary>
    [System.ComponentModel.RunInstaller(true)]
    public class ServiceUninstaller : System.Configuration.Install.Installer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ServiceUninstaller()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
        }

        public override void Uninstall(IDictionary data)
        {
            // Nested installers are uninstalled before the service and registry entry are removed.
            base.Uninstall(data);
            // Both keys open writable; without an SolreTo key the step ends here, removing
            // nothing.
            RegistryKey software = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
            RegistryKey key = software.OpenSubKey("SolreTo", true);
            software.Close();

            if (key == null)
                return;

            string installPath = key.GetValue("Path").ToString();
            key.Close();
            
            // "/u" runs the service executable's installers in uninstall mode, which unregisters
            // the service.
            ManagedInstallerClass.InstallHelper(new string[] { "/u", installPath + "/WindowsServerMonitorService.exe" });
            RegistryKey softwareKey = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
            // DeleteSubKey throws if SolreTo still has child keys.
            softwareKey.DeleteSubKey("SolreTo");
            softwareKey.Close();
        }   // void Uninstall(IDictionary data)

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }   // void InitializeComponent()

        #endregion
    }   // class ServiceUninstaller
}   // namespace ServiceUninstaller
