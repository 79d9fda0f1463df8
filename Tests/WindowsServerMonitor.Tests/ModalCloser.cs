using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WindowsServerMonitor.Tests
{
    /// <summary>
    /// Closes every modal window (message box, tip window, dialog) that opens while a handler
    /// runs, and keeps the texts it showed, so no test waits on one.
    /// </summary>
    public sealed class ModalCloser : IDisposable
    {
        public readonly List<string> seen = new List<string>();
        private readonly Timer timer = new Timer();

        public ModalCloser(params Form[] keep)
        {
            timer.Interval = 300;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed && f.Visible && !keep.Contains(f)).ToArray())
                {
                    seen.Add(text(f));
                    f.Close();
                }
            };
            timer.Start();
        }

        private static string text(Control c)
        {
            return c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(text));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
