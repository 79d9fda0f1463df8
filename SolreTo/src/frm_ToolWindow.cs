using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolreTo
{
    /// <summary>
    /// Modal help window opened by ToolTipClass. Set toolTipText (and fontSize) before ShowDialog;
    /// without a control box, the Close button dismisses it.
    /// </summary>
    public class frm_ToolWindow : Form
    {
        /// <summary>
        /// Text shown in the window. A fontSize of 0 keeps the default font size.
        /// </summary>
        public string toolTipText = "";
        public int fontSize = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbl_ToolTip;
        private System.Windows.Forms.Button btn_Close;

        public frm_ToolWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Puts the text in the label, then grows the window to fit it and centres it again.
        /// </summary>
        private void frm_ToolWindow_Load(object sender, EventArgs e)
        {
            if (fontSize > 0)
            {
                lbl_ToolTip.Font = new System.Drawing.Font(lbl_ToolTip.Font.FontFamily, fontSize, lbl_ToolTip.Font.Style);
            }
            lbl_ToolTip.Text = toolTipText;

            // The label auto-sizes at a fixed 376 width, so its Bottom grows with wrapped lines.
            // Read it only after the font and text are set. A one-line label ending at 25 is
            // raised to 60, then 60 + 23 + 18 gives 101.
            int height = Math.Max(lbl_ToolTip.Bottom, 60) + btn_Close.Height + 18;
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, height);
            // Keeps the button 8 px from the right and bottom edges, e.g. 400 - 60 - 8 = 332
            // across.
            btn_Close.Location = new System.Drawing.Point(this.ClientSize.Width - btn_Close.Width - 8, this.ClientSize.Height - btn_Close.Height - 8);
            // The start position centred the old size, and the resize moves the window off centre.
            this.CenterToScreen();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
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
            this.lbl_ToolTip = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_ToolTip
            // 
            // Grows downwards with the text; the width stays inside the window.
            this.lbl_ToolTip.AutoSize = true;
            this.lbl_ToolTip.BackColor = System.Drawing.Color.Transparent;
            this.lbl_ToolTip.Location = new System.Drawing.Point(12, 12);
            this.lbl_ToolTip.MaximumSize = new System.Drawing.Size(376, 0);
            this.lbl_ToolTip.MinimumSize = new System.Drawing.Size(376, 0);
            this.lbl_ToolTip.Name = "lbl_ToolTip";
            this.lbl_ToolTip.Size = new System.Drawing.Size(376, 13);
            this.lbl_ToolTip.TabIndex = 0;
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(332, 84);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(60, 23);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // frm_ToolWindow
            // 
            this.AcceptButton = this.btn_Close;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = SolreTo.Properties.Resources.skinToolWindowFinal;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(400, 115);
            this.ControlBox = false;
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.lbl_ToolTip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frm_ToolWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Windows Server Monitor";
            this.Load += new System.EventHandler(this.frm_ToolWindow_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
