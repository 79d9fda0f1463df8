using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SolreTo
{
    /// <summary>
    /// Tells the user that no licence is installed and where to buy one. It never creates or
    /// accepts a licence. Program.Main runs it on first start (no License.dat and no otino key);
    /// the About page opens it modally with isPurchase set.
    /// </summary>
    public class frmLicense : Form
    {
        /// <summary>
        /// True when opened from the About page: Proceed only closes the window.
        /// </summary>
        public bool isPurchase = false;

        public static String PURCHASE_URL = "http://www.product-site.example/PurchaseLanding.aspx";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_Message;
        private System.Windows.Forms.Label lbl_PurchaseLink;
        private System.Windows.Forms.PictureBox pic_Proceed;
        private System.Windows.Forms.Label lbl_Proceed;

        public frmLicense()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the purchase page. A machine without a browser only gets a log line.
        /// </summary>
        private void lbl_PurchaseLink_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(PURCHASE_URL);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Unable to open " + PURCHASE_URL + ": " + ex.Message, Logging.ERROR);
            }
        }

        private void lbl_PurchaseLink_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void lbl_PurchaseLink_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        private void pic_Proceed_MouseHover(object sender, EventArgs e)
        {
            pic_Proceed.Image = SolreTo.Properties.Resources.skinProceedOver;
        }

        private void pic_Proceed_MouseLeave(object sender, EventArgs e)
        {
            pic_Proceed.Image = SolreTo.Properties.Resources.skinProceed;
        }

        /// <summary>
        /// From the About page this just closes. On first start it writes the free-edition marker,
        /// switches to free mode as Program.Main does for that marker, and opens the main window.
        /// </summary>
        private void pic_Proceed_Click(object sender, EventArgs e)
        {
            if (isPurchase)
            {
                this.Close();
                return;
            }

            // HKLM\SOFTWARE\Classes\otino is the marker Program.Main looks for. Keys are closed
            // at once, because under Mono unclosed registry changes reach the disk late.
            try
            {
                RegistryKey software = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
                RegistryKey classes = software.OpenSubKey("Classes", true);
                RegistryKey key = classes.CreateSubKey("otino");
                key.Close();
                classes.Close();
                software.Close();
            }
            catch (Exception ex)
            {
                // Without the marker this window simply shows again on the next start.
                Logging.writeLog("Unable to create free edition marker: " + ex.Message, Logging.ERROR);
            }

            VersionManager.isTrialMode = true;
            Program.DAYS_LEFT = 0;
            Messages.titleBarMessage = "(Free Edition)";

            // The message loop belongs to this form, so it is hidden, not closed. The main
            // window's Exit ends the application.
            this.Hide();
            ConfigForm frm = new ConfigForm();
            frm.Show();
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
            this.lbl_Message = new System.Windows.Forms.Label();
            this.lbl_PurchaseLink = new System.Windows.Forms.Label();
            this.pic_Proceed = new System.Windows.Forms.PictureBox();
            this.lbl_Proceed = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Proceed)).BeginInit();
            this.pic_Proceed.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Message.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Message.Location = new System.Drawing.Point(15, 15);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(390, 60);
            this.lbl_Message.TabIndex = 0;
            this.lbl_Message.Text = "No license is installed. Windows Server Monitor will run in the Free Edition. To buy a license go to:";
            // 
            // lbl_PurchaseLink
            // 
            this.lbl_PurchaseLink.BackColor = System.Drawing.Color.Transparent;
            this.lbl_PurchaseLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_PurchaseLink.ForeColor = System.Drawing.Color.Blue;
            this.lbl_PurchaseLink.Location = new System.Drawing.Point(15, 80);
            this.lbl_PurchaseLink.Name = "lbl_PurchaseLink";
            this.lbl_PurchaseLink.Size = new System.Drawing.Size(390, 20);
            this.lbl_PurchaseLink.TabIndex = 1;
            this.lbl_PurchaseLink.Text = "http://www.product-site.example/PurchaseLanding.aspx";
            this.lbl_PurchaseLink.Click += new System.EventHandler(this.lbl_PurchaseLink_Click);
            this.lbl_PurchaseLink.MouseEnter += new System.EventHandler(this.lbl_PurchaseLink_MouseEnter);
            this.lbl_PurchaseLink.MouseLeave += new System.EventHandler(this.lbl_PurchaseLink_MouseLeave);
            // 
            // pic_Proceed
            // 
            this.pic_Proceed.BackColor = System.Drawing.Color.Transparent;
            this.pic_Proceed.Controls.Add(this.lbl_Proceed);
            this.pic_Proceed.Image = SolreTo.Properties.Resources.skinProceed;
            this.pic_Proceed.Location = new System.Drawing.Point(315, 120);
            this.pic_Proceed.Name = "pic_Proceed";
            this.pic_Proceed.Size = new System.Drawing.Size(90, 28);
            this.pic_Proceed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Proceed.TabIndex = 2;
            this.pic_Proceed.TabStop = false;
            this.pic_Proceed.Click += new System.EventHandler(this.pic_Proceed_Click);
            this.pic_Proceed.MouseHover += new System.EventHandler(this.pic_Proceed_MouseHover);
            this.pic_Proceed.MouseLeave += new System.EventHandler(this.pic_Proceed_MouseLeave);
            // 
            // lbl_Proceed
            // 
            // Caption over the button image; it acts like the image itself.
            this.lbl_Proceed.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Proceed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Proceed.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Proceed.Location = new System.Drawing.Point(0, 0);
            this.lbl_Proceed.Name = "lbl_Proceed";
            this.lbl_Proceed.Size = new System.Drawing.Size(90, 28);
            this.lbl_Proceed.TabIndex = 3;
            this.lbl_Proceed.Text = "Proceed";
            this.lbl_Proceed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Proceed.Click += new System.EventHandler(this.pic_Proceed_Click);
            this.lbl_Proceed.MouseHover += new System.EventHandler(this.pic_Proceed_MouseHover);
            this.lbl_Proceed.MouseLeave += new System.EventHandler(this.pic_Proceed_MouseLeave);
            // 
            // frmLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = SolreTo.Properties.Resources.skinLicenseWindow;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(420, 160);
            this.Controls.Add(this.pic_Proceed);
            this.Controls.Add(this.lbl_PurchaseLink);
            this.Controls.Add(this.lbl_Message);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicense";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Windows Server Monitor - License";
            ((System.ComponentModel.ISupportInitialize)(this.pic_Proceed)).EndInit();
            this.pic_Proceed.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
