namespace SolreTo
{
    public partial class ConfigForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A tray icon stays in the notification area until it is hidden or disposed. If it is not
        /// released on exit, the icon lingers until the pointer passes over it.
        /// </summary>
        private System.Windows.Forms.NotifyIcon ntfy_sysIcon;
        /// <summary>
        /// This is the tray icon's menu, with restore and exit items and the item that turns
        /// monitoring on and off.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cm_systray;
        private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cm_listView;
        private System.Windows.Forms.ToolStripMenuItem startToolStrip_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStrip_MenuItem;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread. The handler can update labels and
        /// progress bars directly, but any slow work inside it freezes the window for that long.
        /// </summary>
        private System.Windows.Forms.Timer cpuTimer;
        private System.Windows.Forms.TextBox txt_To;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_Server;
        private System.Windows.Forms.TextBox txt_UId;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.NumericUpDown numericUpDown7;
        private System.Windows.Forms.NumericUpDown numericUpDown8;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.ListView listView2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ProgressBar progressBar3;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox groupBox10;
        /// <summary>
        /// Despite the txt prefix, this is a NumericUpDown. Its Value is a decimal, not text.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txt_DriveLimit;
        private System.Windows.Forms.ComboBox cmb_Drives;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.CheckBox chkDisk;
        private System.Windows.Forms.ToolStripMenuItem enableSolreToToolStripMenuItem;
        private System.Windows.Forms.CheckBox chkMemory;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.NumericUpDown txt_MemoryDuration;
        private System.Windows.Forms.NumericUpDown txt_MemoryLimit;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown txt_MemDuration;
        private System.Windows.Forms.NumericUpDown txt_MemLimit;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbl_CurrMemory;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lbl_AvaMem;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lbl_TotMem;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TextBox txt_FServer;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label helpSMTPServer;
        private System.Windows.Forms.Label helpFServerName;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_Pass;
        private System.Windows.Forms.TextBox txt_SenderEmail;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.CheckBox chkService;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ListView lst_Services;
        /// <summary>
        /// ListView sub-item indexes follow column order. The first column shows the item's Text,
        /// and each later column shows SubItems[1], SubItems[2] and so on.
        /// </summary>
        private System.Windows.Forms.ColumnHeader colServ;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ColumnHeader colSerName;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.CheckBox chk_weeklyReport;
        private System.Windows.Forms.Label lbl_aboutlabel;
        private System.Windows.Forms.Label lbl_webadd;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label lbl_purchaselabel;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.NumericUpDown txt_Days;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// These licence labels are public so other classes can set their text. Touching a control
        /// from a thread other than the one that created it raises InvalidOperationException under
        /// the debugger, so callers must marshal with Invoke.
        /// </summary>
        public System.Windows.Forms.Label lbl_companyname;
        public System.Windows.Forms.Label lbl_expiry;
        public System.Windows.Forms.Label lbl_serialnumber;
        private System.Windows.Forms.PictureBox pic_Disk;
        private System.Windows.Forms.PictureBox pic_CPU;
        private System.Windows.Forms.PictureBox pic_Memory;
        private System.Windows.Forms.PictureBox pic_Email;
        private System.Windows.Forms.PictureBox pic_About;
        private System.Windows.Forms.PictureBox pic_services;
        private System.Windows.Forms.Label label40;
        /// <summary>
        /// The port is held as free text. Any numeric use has to parse it, and empty or non-digit
        /// input will not parse.
        /// </summary>
        private System.Windows.Forms.TextBox txt_port;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.CheckBox chkNetwork;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.NumericUpDown txt_NetworkDuration;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.NumericUpDown txt_NetworkLimit;
        private System.Windows.Forms.PictureBox pic_Network;
        private System.Windows.Forms.Panel servicePanel;
        /// <summary>
        /// These image boxes act as buttons. A PictureBox cannot take keyboard focus, so Tab and
        /// Enter never reach it and its Click comes only from the mouse.
        /// </summary>
        private System.Windows.Forms.PictureBox btn_Monitor;
        private System.Windows.Forms.Panel diskPanel;
        private System.Windows.Forms.PictureBox btn_Disk;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.Panel cpuPanel;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.CheckBox chkCpu;
        private System.Windows.Forms.PictureBox btn_CpuUsage;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.PictureBox pictureBox13;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.NumericUpDown txt_CPUDuration;
        /// <summary>
        /// Setting Value on a NumericUpDown outside its Minimum and Maximum throws
        /// ArgumentOutOfRangeException. Any stored setting loaded into these controls must fall
        /// within that range first.
        /// </summary>
        private System.Windows.Forms.NumericUpDown txt_CpuLimit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lbl_Prg;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel memoryPanel;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.ProgressBar progressBar4;
        private System.Windows.Forms.PictureBox btn_Memusage;
        private System.Windows.Forms.Panel networkPanel;
        private System.Windows.Forms.PictureBox btn_NetworkUsage;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.ProgressBar progressBar5;
        private System.Windows.Forms.Panel notificationPanel;
        private System.Windows.Forms.PictureBox button3;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.Panel aboutPanel;
        private System.Windows.Forms.PictureBox btn_Test;
        private System.Windows.Forms.PictureBox btn_licenseInfo;
        private System.Windows.Forms.PictureBox btn_emailsettings;
        private System.Windows.Forms.Label helpTextMessage;
        private System.Windows.Forms.TextBox txt_textmessage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chk_serviceRestart;
        private System.Windows.Forms.NumericUpDown num_serviceMonitoringTime;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.NumericUpDown num_diskMonitoringTime;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        /// <summary>
        /// Each ServiceController caches its Status. A reading only changes after Refresh() is
        /// called on that controller, so reading this array again without a refresh shows stale
        /// states.
        /// </summary>
        private System.ServiceProcess.ServiceController[] services;
        /// <summary>
        /// For a rate counter such as processor time, the first NextValue() call returns 0. A real
        /// figure comes only from a second sample taken after an interval.
        /// </summary>
        protected System.Diagnostics.PerformanceCounter cpuCounter;
        protected System.Diagnostics.PerformanceCounter ramCounter;
        /// <summary>
        /// A long holds values past int.MaxValue (2,147,483,647). A machine with more than 2 GB
        /// passes that value when memory is counted in bytes.
        /// </summary>
        public long totmemory;
        public long avamemory;
        public long currmemory;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created nothing that needs a container, so the
            // check avoids a NullReferenceException. disposing is false when called from the
            // finalizer, and managed objects must not be touched then.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // This runs on both paths, because the base Form releases the window handle and
            // disposes child controls even when disposing is false.
            base.Dispose(disposing);
        }        
    }
}
