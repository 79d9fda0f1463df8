using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SolreTo
{
    /// <summary>
    /// Edits the texts the monitoring service puts in front of every alert's subject and body.
    /// The service reads them from its install folder's Config\emailsubject.txt and
    /// Config\emailbody.txt.
    /// </summary>
    public class EmailSettings : Form
    {
        /// <summary>
        /// Relative like the other settings files, so they resolve against the working directory.
        /// </summary>
        public static String EMAIL_SUBJECT_FILE = ".\\Config\\emailsubject.txt";
        public static String EMAIL_BODY_FILE = ".\\Config\\emailbody.txt";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_Subject;
        private System.Windows.Forms.TextBox txt_Subject;
        private System.Windows.Forms.Label lbl_Body;
        private System.Windows.Forms.TextBox txt_Body;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Cancel;

        public EmailSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the boxes from the files that exist; a missing file leaves its box empty.
        /// </summary>
        private void EmailSettings_Load(object sender, EventArgs e)
        {
            // A read failure is only logged and the form still opens. Any box filled before the
            // failure keeps its text.
            try
            {
                if (File.Exists(EMAIL_SUBJECT_FILE))
                {
                    // An empty file shows the same as a missing one.
                    txt_Subject.Text = File.ReadAllText(EMAIL_SUBJECT_FILE);
                }
                if (File.Exists(EMAIL_BODY_FILE))
                {
                    txt_Body.Text = File.ReadAllText(EMAIL_BODY_FILE);
                }
            }
            catch (Exception ex)
            {
                Logging.writeLog("Unable to read email text files: " + ex.Message, Logging.ERROR);
            }
        }

        /// <summary>
        /// Writes both files, creating the Config folder first when it is missing. On failure the
        /// window stays open so nothing typed is lost.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            try
            {
                // File.WriteAllText does not create folders, so without this the first save
                // throws. The bare name resolves against the working directory, like the .\Config
                // paths.
                if (!Directory.Exists("Config"))
                {
                    Directory.CreateDirectory("Config");
                }
                // Each write replaces the whole file. If the body write fails, the subject file
                // has already been replaced.
                File.WriteAllText(EMAIL_SUBJECT_FILE, txt_Subject.Text);
                File.WriteAllText(EMAIL_BODY_FILE, txt_Body.Text);
                Logging.writeLog("Email Settings Saved", Logging.INFO);
            }
            catch (Exception ex)
            {
                Logging.writeLog("Unable to save email settings: " + ex.Message, Logging.ERROR);
                MessageBox.Show("Unable to save the email settings: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Close();
        }

        /// <summary>
        /// Closes without saving.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // Escape also lands here, since this button is the form's CancelButton.
            this.Close();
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
            this.lbl_Subject = new System.Windows.Forms.Label();
            this.txt_Subject = new System.Windows.Forms.TextBox();
            this.lbl_Body = new System.Windows.Forms.Label();
            this.txt_Body = new System.Windows.Forms.TextBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Subject
            // 
            this.lbl_Subject.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Subject.Location = new System.Drawing.Point(12, 15);
            this.lbl_Subject.Name = "lbl_Subject";
            this.lbl_Subject.Size = new System.Drawing.Size(60, 13);
            this.lbl_Subject.TabIndex = 0;
            this.lbl_Subject.Text = "Subject";
            // 
            // txt_Subject
            // 
            this.txt_Subject.Location = new System.Drawing.Point(78, 12);
            this.txt_Subject.Name = "txt_Subject";
            this.txt_Subject.Size = new System.Drawing.Size(300, 20);
            this.txt_Subject.TabIndex = 1;
            // 
            // lbl_Body
            // 
            this.lbl_Body.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Body.Location = new System.Drawing.Point(12, 45);
            this.lbl_Body.Name = "lbl_Body";
            this.lbl_Body.Size = new System.Drawing.Size(60, 13);
            this.lbl_Body.TabIndex = 2;
            this.lbl_Body.Text = "Body";
            // 
            // txt_Body
            // 
            this.txt_Body.AcceptsReturn = true;
            this.txt_Body.Location = new System.Drawing.Point(78, 42);
            this.txt_Body.Multiline = true;
            this.txt_Body.Name = "txt_Body";
            this.txt_Body.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Body.Size = new System.Drawing.Size(300, 130);
            this.txt_Body.TabIndex = 3;
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(252, 182);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(60, 23);
            this.btn_Save.TabIndex = 4;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(318, 182);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(60, 23);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // EmailSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = SolreTo.Properties.Resources.skinToolWindowFinal;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(390, 215);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.txt_Body);
            this.Controls.Add(this.lbl_Body);
            this.Controls.Add(this.txt_Subject);
            this.Controls.Add(this.lbl_Subject);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EmailSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Windows Server Monitor - Email Settings";
            this.Load += new System.EventHandler(this.EmailSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
