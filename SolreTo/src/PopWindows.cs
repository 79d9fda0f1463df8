/*
 * Shows a fixed, screen-centred tool window whose label asks the user to download an updated
 * version from a website. Clicking the label opens that site, and the Close button closes the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using SolreTo;

namespace SolreTo
{
    /// <summary>
    /// Small centred window asking the user to download an update. Without a control box, the Close
    /// button dismisses it.
    /// </summary>
    public class PopWindows : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;


        public PopWindows()
        {

            // Creates label1 and button1 and wires their click and hover handlers.
            InitializeComponent();

        }

		/// <summary>
		/// Clicking the message opens the product site in the default browser.
		/// </summary>
		private void label1_Click(object sender, EventArgs e)
		{
            System.Diagnostics.Process.Start("http://www.product-site.example");
		}


		private void button1_Click(object sender, EventArgs e)
		{
			// The only way to close it from the window, since ControlBox is false and the title
			// bar has no close button.
			this.Close();
		}

        private void label1_MouseHover(object sender, EventArgs e)
        {
            // Set on the first hover and never reset, so the hand cursor stays over the label
            // afterwards.
            label1.Cursor = Cursors.Hand;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(71, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(282, 75);
            this.label1.TabIndex = 0;
            this.label1.Text = "Please visit our website http://www.product-site.example and download the updated version for Windows Server Monitor";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            this.label1.MouseHover += new System.EventHandler(this.label1_MouseHover);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(293, 84);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PopWindows
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = SolreTo.Properties.Resources.skinToolWindowFinal1;
            this.ClientSize = new System.Drawing.Size(357, 111);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PopWindows";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Windows Server Monitor";
            this.ResumeLayout(false);

        }
       
    }
}
