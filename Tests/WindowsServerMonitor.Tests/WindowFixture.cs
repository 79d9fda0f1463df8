extern alias window;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using netDumbster.smtp;
using Xunit;
using ConfigForm = window::SolreTo.ConfigForm;
using WindowVersion = window::SolreTo.VersionManager;

namespace WindowsServerMonitor.Tests
{
    /// <summary>
    /// A settings window in a throw-away install folder, in the free edition that a machine
    /// without a licence runs.
    /// </summary>
    public abstract class WindowFixture : IDisposable
    {
        protected readonly string folder = TestFolder.create();
        protected ConfigForm form;

        protected WindowFixture()
        {
            WindowVersion.isTrialMode = true;
            form = new ConfigForm();
        }

        public virtual void Dispose()
        {
            form.Hide();
            form.Dispose();
            TestFolder.remove(folder);
        }

        protected T control<T>(string name)
        {
            return (T)Reflect.field(form, name);
        }

        protected decimal value(string name)
        {
            return control<NumericUpDown>(name).Value;
        }

        protected string saved(string file, int column)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.ReadXml(Path.Combine(folder, "Config", file));
            return ds.Tables[0].Rows[0][column].ToString();
        }

        /// <summary>
        /// Closes the form and opens a new one, as a restart of the window does.
        /// </summary>
        protected void restart()
        {
            form.Dispose();
            form = new ConfigForm();
        }
    }
}
