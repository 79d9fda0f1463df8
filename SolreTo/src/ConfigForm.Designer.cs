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
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cm_listView;
        private System.Windows.Forms.ToolStripMenuItem startToolStrip_MenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStrip_MenuItem;
        /// <summary>
        /// Declared only: the form creates and starts no CPU timer.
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
        /// These licence labels are public, though only this form sets their text. Touching a control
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
        /// Memory figures in MB: the total physical memory, and what is available and used.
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
            // This runs on both paths: the base Form releases the window handle, and disposes the
            // child controls when disposing is true.
            base.Dispose(disposing);
        }        

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ntfy_sysIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cm_systray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableSolreToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cm_listView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.startToolStrip_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStrip_MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pic_services = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.pic_Disk = new System.Windows.Forms.PictureBox();
            this.label19 = new System.Windows.Forms.Label();
            this.pic_CPU = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.pic_Memory = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.pic_Network = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.pic_Email = new System.Windows.Forms.PictureBox();
            this.label23 = new System.Windows.Forms.Label();
            this.pic_About = new System.Windows.Forms.PictureBox();
            this.label24 = new System.Windows.Forms.Label();
            this.servicePanel = new System.Windows.Forms.Panel();
            this.diskPanel = new System.Windows.Forms.Panel();
            this.cpuPanel = new System.Windows.Forms.Panel();
            this.memoryPanel = new System.Windows.Forms.Panel();
            this.networkPanel = new System.Windows.Forms.Panel();
            this.notificationPanel = new System.Windows.Forms.Panel();
            this.aboutPanel = new System.Windows.Forms.Panel();
            this.label51 = new System.Windows.Forms.Label();
            this.chkService = new System.Windows.Forms.CheckBox();
            this.label53 = new System.Windows.Forms.Label();
            this.colServ = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colSerName = new System.Windows.Forms.ColumnHeader();
            this.lst_Services = new System.Windows.Forms.ListView();
            this.label36 = new System.Windows.Forms.Label();
            this.num_serviceMonitoringTime = new System.Windows.Forms.NumericUpDown();
            this.chk_serviceRestart = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_Monitor = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.chkDisk = new System.Windows.Forms.CheckBox();
            this.label52 = new System.Windows.Forms.Label();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.listView2 = new System.Windows.Forms.ListView();
            this.label34 = new System.Windows.Forms.Label();
            this.cmb_Drives = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txt_DriveLimit = new System.Windows.Forms.NumericUpDown();
            this.label39 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.num_diskMonitoringTime = new System.Windows.Forms.NumericUpDown();
            this.btn_Disk = new System.Windows.Forms.PictureBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.chkCpu = new System.Windows.Forms.CheckBox();
            this.label57 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_CpuLimit = new System.Windows.Forms.NumericUpDown();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_CPUDuration = new System.Windows.Forms.NumericUpDown();
            this.btn_CpuUsage = new System.Windows.Forms.PictureBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.chkMemory = new System.Windows.Forms.CheckBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lbl_TotMem = new System.Windows.Forms.Label();
            this.lbl_CurrMemory = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label59 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.txt_MemoryLimit = new System.Windows.Forms.NumericUpDown();
            this.label58 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.txt_MemoryDuration = new System.Windows.Forms.NumericUpDown();
            this.btn_Memusage = new System.Windows.Forms.PictureBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.chkNetwork = new System.Windows.Forms.CheckBox();
            this.label69 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.txt_NetworkLimit = new System.Windows.Forms.NumericUpDown();
            this.label76 = new System.Windows.Forms.Label();
            this.txt_NetworkDuration = new System.Windows.Forms.NumericUpDown();
            this.btn_NetworkUsage = new System.Windows.Forms.PictureBox();
            this.label71 = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_To = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_textmessage = new System.Windows.Forms.TextBox();
            this.helpTextMessage = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_Server = new System.Windows.Forms.TextBox();
            this.helpSMTPServer = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_port = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_UId = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txt_Pass = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_FServer = new System.Windows.Forms.TextBox();
            this.helpFServerName = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_SenderEmail = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.chk_weeklyReport = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_Days = new System.Windows.Forms.NumericUpDown();
            this.button3 = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btn_Test = new System.Windows.Forms.PictureBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btn_emailsettings = new System.Windows.Forms.PictureBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.lbl_aboutlabel = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.lbl_companyname = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.lbl_expiry = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.lbl_serialnumber = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.lbl_webadd = new System.Windows.Forms.Label();
            this.lbl_purchaselabel = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.btn_licenseInfo = new System.Windows.Forms.PictureBox();
            this.label68 = new System.Windows.Forms.Label();
            this.cm_systray.SuspendLayout();
            this.cm_listView.SuspendLayout();
            this.servicePanel.SuspendLayout();
            this.diskPanel.SuspendLayout();
            this.cpuPanel.SuspendLayout();
            this.memoryPanel.SuspendLayout();
            this.networkPanel.SuspendLayout();
            this.notificationPanel.SuspendLayout();
            this.aboutPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_services)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Disk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_CPU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Memory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Network)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_About)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_serviceMonitoringTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Monitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_DriveLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_diskMonitoringTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Disk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CpuLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CPUDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_CpuUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MemoryLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MemoryDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Memusage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NetworkLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NetworkDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_NetworkUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Days)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Test)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_emailsettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_licenseInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // ntfy_sysIcon
            // 
            this.ntfy_sysIcon.ContextMenuStrip = this.cm_systray;
            this.ntfy_sysIcon.Icon = System.Drawing.SystemIcons.Application;
            this.ntfy_sysIcon.Text = "Windows Server Monitor";
            this.ntfy_sysIcon.Visible = true;
            this.ntfy_sysIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ntfy_sysIcon_MouseDoubleClick);
            // 
            // cm_systray
            // 
            this.cm_systray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.restoreToolStripMenuItem,
            this.enableSolreToToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.cm_systray.Name = "cm_systray";
            this.cm_systray.Size = new System.Drawing.Size(250, 92);
            this.cm_systray.Opening += new System.ComponentModel.CancelEventHandler(this.cm_systray_Opening);
            // 
            // restoreToolStripMenuItem
            // 
            this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
            this.restoreToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.restoreToolStripMenuItem.Text = "Restore";
            this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
            // 
            // enableSolreToToolStripMenuItem
            // 
            this.enableSolreToToolStripMenuItem.Name = "enableSolreToToolStripMenuItem";
            this.enableSolreToToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.enableSolreToToolStripMenuItem.Text = "Disable Windows Server Monitor";
            this.enableSolreToToolStripMenuItem.Click += new System.EventHandler(this.enableSolreToToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // cm_listView
            // 
            this.cm_listView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStrip_MenuItem,
            this.stopToolStrip_MenuItem});
            this.cm_listView.Name = "cm_listView";
            this.cm_listView.Size = new System.Drawing.Size(99, 48);
            // 
            // startToolStrip_MenuItem
            // 
            this.startToolStrip_MenuItem.Name = "startToolStrip_MenuItem";
            this.startToolStrip_MenuItem.Size = new System.Drawing.Size(249, 22);
            this.startToolStrip_MenuItem.Text = "Start";
            this.startToolStrip_MenuItem.Click += new System.EventHandler(this.startToolStrip_MenuItem_Click);
            // 
            // stopToolStrip_MenuItem
            // 
            this.stopToolStrip_MenuItem.Name = "stopToolStrip_MenuItem";
            this.stopToolStrip_MenuItem.Size = new System.Drawing.Size(249, 22);
            this.stopToolStrip_MenuItem.Text = "Stop";
            this.stopToolStrip_MenuItem.Click += new System.EventHandler(this.stopToolStrip_MenuItem_Click);
            // 
            // toolTip1
            // 
            // 
            // pic_services
            // 
            this.pic_services.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_services.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_services.Image = SolreTo.Properties.Resources.skinServices;
            this.pic_services.Location = new System.Drawing.Point(20, 12);
            this.pic_services.Name = "pic_services";
            this.pic_services.Size = new System.Drawing.Size(150, 44);
            this.pic_services.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_services.TabIndex = 0;
            this.pic_services.TabStop = false;
            this.pic_services.Click += new System.EventHandler(this.pic_services_Click);
            this.pic_services.MouseHover += new System.EventHandler(this.pic_services_MouseHover);
            this.pic_services.MouseLeave += new System.EventHandler(this.pic_services_MouseLeave);
            this.toolTip1.SetToolTip(this.pic_services, "Services");
            // 
            // label18
            // 
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label18.Location = new System.Drawing.Point(20, 58);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(150, 13);
            this.label18.TabIndex = 1;
            this.label18.Text = "Services";
            // 
            // pic_Disk
            // 
            this.pic_Disk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_Disk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_Disk.Image = SolreTo.Properties.Resources.skinDisk;
            this.pic_Disk.Location = new System.Drawing.Point(20, 76);
            this.pic_Disk.Name = "pic_Disk";
            this.pic_Disk.Size = new System.Drawing.Size(150, 44);
            this.pic_Disk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Disk.TabIndex = 2;
            this.pic_Disk.TabStop = false;
            this.pic_Disk.Click += new System.EventHandler(this.pic_Disk_Click);
            this.pic_Disk.MouseHover += new System.EventHandler(this.pic_Disk_MouseHover);
            this.pic_Disk.MouseLeave += new System.EventHandler(this.pic_Disk_MouseLeave);
            this.toolTip1.SetToolTip(this.pic_Disk, "Disk");
            // 
            // label19
            // 
            this.label19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label19.Location = new System.Drawing.Point(20, 122);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(150, 13);
            this.label19.TabIndex = 3;
            this.label19.Text = "Disk";
            // 
            // pic_CPU
            // 
            this.pic_CPU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_CPU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_CPU.Image = SolreTo.Properties.Resources.skinCpu;
            this.pic_CPU.Location = new System.Drawing.Point(20, 140);
            this.pic_CPU.Name = "pic_CPU";
            this.pic_CPU.Size = new System.Drawing.Size(150, 44);
            this.pic_CPU.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_CPU.TabIndex = 4;
            this.pic_CPU.TabStop = false;
            this.pic_CPU.Click += new System.EventHandler(this.pic_CPU_Click);
            this.pic_CPU.MouseHover += new System.EventHandler(this.pic_CPU_MouseHover);
            this.pic_CPU.MouseLeave += new System.EventHandler(this.pic_CPU_MouseLeave);
            this.toolTip1.SetToolTip(this.pic_CPU, "CPU");
            // 
            // label20
            // 
            this.label20.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label20.Location = new System.Drawing.Point(20, 186);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(150, 13);
            this.label20.TabIndex = 5;
            this.label20.Text = "CPU";
            // 
            // pic_Memory
            // 
            this.pic_Memory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_Memory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_Memory.Image = SolreTo.Properties.Resources.skinMemory;
            this.pic_Memory.Location = new System.Drawing.Point(20, 204);
            this.pic_Memory.Name = "pic_Memory";
            this.pic_Memory.Size = new System.Drawing.Size(150, 44);
            this.pic_Memory.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Memory.TabIndex = 6;
            this.pic_Memory.TabStop = false;
            this.pic_Memory.Click += new System.EventHandler(this.pic_Memory_Click);
            this.pic_Memory.MouseHover += new System.EventHandler(this.pic_Memory_MouseHover);
            this.pic_Memory.MouseLeave += new System.EventHandler(this.pic_Memory_MouseLeave);
            this.toolTip1.SetToolTip(this.pic_Memory, "Memory");
            // 
            // label21
            // 
            this.label21.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label21.Location = new System.Drawing.Point(20, 250);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 13);
            this.label21.TabIndex = 7;
            this.label21.Text = "Memory";
            // 
            // pic_Network
            // 
            this.pic_Network.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_Network.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_Network.Image = SolreTo.Properties.Resources.skinNetwork;
            this.pic_Network.Location = new System.Drawing.Point(20, 268);
            this.pic_Network.Name = "pic_Network";
            this.pic_Network.Size = new System.Drawing.Size(150, 44);
            this.pic_Network.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Network.TabIndex = 8;
            this.pic_Network.TabStop = false;
            this.pic_Network.Click += new System.EventHandler(this.pic_Network_Click);
            this.pic_Network.MouseHover += new System.EventHandler(this.pic_Network_MouseHover);
            this.pic_Network.MouseLeave += new System.EventHandler(this.pic_Network_MouseLeave);
            this.toolTip1.SetToolTip(this.pic_Network, "Network");
            // 
            // label22
            // 
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label22.Location = new System.Drawing.Point(20, 314);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(150, 13);
            this.label22.TabIndex = 9;
            this.label22.Text = "Network";
            // 
            // pic_Email
            // 
            this.pic_Email.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_Email.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_Email.Image = SolreTo.Properties.Resources.skinNotification;
            this.pic_Email.Location = new System.Drawing.Point(20, 332);
            this.pic_Email.Name = "pic_Email";
            this.pic_Email.Size = new System.Drawing.Size(150, 44);
            this.pic_Email.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Email.TabIndex = 10;
            this.pic_Email.TabStop = false;
            this.pic_Email.Click += new System.EventHandler(this.pic_Email_Click);
            this.pic_Email.MouseHover += new System.EventHandler(this.pic_Email_MouseHover);
            this.pic_Email.MouseLeave += new System.EventHandler(this.pic_Email_MouseLeave);
            this.toolTip1.SetToolTip(this.pic_Email, "Notifications");
            // 
            // label23
            // 
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label23.Location = new System.Drawing.Point(20, 378);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(150, 13);
            this.label23.TabIndex = 11;
            this.label23.Text = "Notifications";
            // 
            // pic_About
            // 
            this.pic_About.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_About.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_About.Image = SolreTo.Properties.Resources.skinAbout;
            this.pic_About.Location = new System.Drawing.Point(20, 396);
            this.pic_About.Name = "pic_About";
            this.pic_About.Size = new System.Drawing.Size(150, 44);
            this.pic_About.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_About.TabIndex = 12;
            this.pic_About.TabStop = false;
            this.pic_About.Click += new System.EventHandler(this.pic_About_Click);
            this.pic_About.MouseHover += new System.EventHandler(this.pic_About_MouseHover);
            this.pic_About.MouseLeave += new System.EventHandler(this.pic_About_MouseLeave);
            this.toolTip1.SetToolTip(this.pic_About, "About");
            // 
            // label24
            // 
            this.label24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label24.Location = new System.Drawing.Point(20, 442);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(150, 13);
            this.label24.TabIndex = 13;
            this.label24.Text = "About";
            // 
            // servicePanel
            // 
            this.servicePanel.Controls.Add(this.label51);
            this.servicePanel.Controls.Add(this.chkService);
            this.servicePanel.Controls.Add(this.label53);
            this.servicePanel.Controls.Add(this.lst_Services);
            this.servicePanel.Controls.Add(this.label36);
            this.servicePanel.Controls.Add(this.num_serviceMonitoringTime);
            this.servicePanel.Controls.Add(this.chk_serviceRestart);
            this.servicePanel.Controls.Add(this.label3);
            this.servicePanel.Controls.Add(this.btn_Monitor);
            this.servicePanel.Controls.Add(this.label4);
            this.servicePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.servicePanel.Location = new System.Drawing.Point(190, 10);
            this.servicePanel.Name = "servicePanel";
            this.servicePanel.Size = new System.Drawing.Size(560, 450);
            this.servicePanel.TabIndex = 14;
            // 
            // diskPanel
            // 
            this.diskPanel.Controls.Add(this.label66);
            this.diskPanel.Controls.Add(this.chkDisk);
            this.diskPanel.Controls.Add(this.label52);
            this.diskPanel.Controls.Add(this.listView2);
            this.diskPanel.Controls.Add(this.label34);
            this.diskPanel.Controls.Add(this.cmb_Drives);
            this.diskPanel.Controls.Add(this.label35);
            this.diskPanel.Controls.Add(this.txt_DriveLimit);
            this.diskPanel.Controls.Add(this.label39);
            this.diskPanel.Controls.Add(this.label37);
            this.diskPanel.Controls.Add(this.num_diskMonitoringTime);
            this.diskPanel.Controls.Add(this.btn_Disk);
            this.diskPanel.Controls.Add(this.label38);
            this.diskPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.diskPanel.Location = new System.Drawing.Point(190, 10);
            this.diskPanel.Name = "diskPanel";
            this.diskPanel.Size = new System.Drawing.Size(560, 450);
            this.diskPanel.TabIndex = 15;
            this.diskPanel.Visible = false;
            // 
            // cpuPanel
            // 
            this.cpuPanel.Controls.Add(this.label80);
            this.cpuPanel.Controls.Add(this.chkCpu);
            this.cpuPanel.Controls.Add(this.label57);
            this.cpuPanel.Controls.Add(this.groupBox2);
            this.cpuPanel.Controls.Add(this.btn_CpuUsage);
            this.cpuPanel.Controls.Add(this.label26);
            this.cpuPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cpuPanel.Location = new System.Drawing.Point(190, 10);
            this.cpuPanel.Name = "cpuPanel";
            this.cpuPanel.Size = new System.Drawing.Size(560, 450);
            this.cpuPanel.TabIndex = 16;
            this.cpuPanel.Visible = false;
            // 
            // memoryPanel
            // 
            this.memoryPanel.Controls.Add(this.label77);
            this.memoryPanel.Controls.Add(this.chkMemory);
            this.memoryPanel.Controls.Add(this.label63);
            this.memoryPanel.Controls.Add(this.label30);
            this.memoryPanel.Controls.Add(this.lbl_TotMem);
            this.memoryPanel.Controls.Add(this.lbl_CurrMemory);
            this.memoryPanel.Controls.Add(this.groupBox3);
            this.memoryPanel.Controls.Add(this.btn_Memusage);
            this.memoryPanel.Controls.Add(this.label43);
            this.memoryPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.memoryPanel.Location = new System.Drawing.Point(190, 10);
            this.memoryPanel.Name = "memoryPanel";
            this.memoryPanel.Size = new System.Drawing.Size(560, 450);
            this.memoryPanel.TabIndex = 17;
            this.memoryPanel.Visible = false;
            // 
            // networkPanel
            // 
            this.networkPanel.Controls.Add(this.label78);
            this.networkPanel.Controls.Add(this.chkNetwork);
            this.networkPanel.Controls.Add(this.label69);
            this.networkPanel.Controls.Add(this.groupBox12);
            this.networkPanel.Controls.Add(this.btn_NetworkUsage);
            this.networkPanel.Controls.Add(this.label71);
            this.networkPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.networkPanel.Location = new System.Drawing.Point(190, 10);
            this.networkPanel.Name = "networkPanel";
            this.networkPanel.Size = new System.Drawing.Size(560, 450);
            this.networkPanel.TabIndex = 18;
            this.networkPanel.Visible = false;
            // 
            // notificationPanel
            // 
            this.notificationPanel.Controls.Add(this.label79);
            this.notificationPanel.Controls.Add(this.label2);
            this.notificationPanel.Controls.Add(this.txt_To);
            this.notificationPanel.Controls.Add(this.label5);
            this.notificationPanel.Controls.Add(this.txt_textmessage);
            this.notificationPanel.Controls.Add(this.helpTextMessage);
            this.notificationPanel.Controls.Add(this.label6);
            this.notificationPanel.Controls.Add(this.txt_Server);
            this.notificationPanel.Controls.Add(this.helpSMTPServer);
            this.notificationPanel.Controls.Add(this.label7);
            this.notificationPanel.Controls.Add(this.txt_port);
            this.notificationPanel.Controls.Add(this.label8);
            this.notificationPanel.Controls.Add(this.txt_UId);
            this.notificationPanel.Controls.Add(this.label9);
            this.notificationPanel.Controls.Add(this.txt_Pass);
            this.notificationPanel.Controls.Add(this.label11);
            this.notificationPanel.Controls.Add(this.txt_FServer);
            this.notificationPanel.Controls.Add(this.helpFServerName);
            this.notificationPanel.Controls.Add(this.label12);
            this.notificationPanel.Controls.Add(this.txt_SenderEmail);
            this.notificationPanel.Controls.Add(this.label13);
            this.notificationPanel.Controls.Add(this.chk_weeklyReport);
            this.notificationPanel.Controls.Add(this.label14);
            this.notificationPanel.Controls.Add(this.txt_Days);
            this.notificationPanel.Controls.Add(this.button3);
            this.notificationPanel.Controls.Add(this.label15);
            this.notificationPanel.Controls.Add(this.btn_Test);
            this.notificationPanel.Controls.Add(this.label16);
            this.notificationPanel.Controls.Add(this.btn_emailsettings);
            this.notificationPanel.Controls.Add(this.label17);
            this.notificationPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.notificationPanel.Location = new System.Drawing.Point(190, 10);
            this.notificationPanel.Name = "notificationPanel";
            this.notificationPanel.Size = new System.Drawing.Size(560, 450);
            this.notificationPanel.TabIndex = 19;
            this.notificationPanel.Visible = false;
            // 
            // aboutPanel
            // 
            this.aboutPanel.Controls.Add(this.label64);
            this.aboutPanel.Controls.Add(this.lbl_aboutlabel);
            this.aboutPanel.Controls.Add(this.label60);
            this.aboutPanel.Controls.Add(this.lbl_companyname);
            this.aboutPanel.Controls.Add(this.label61);
            this.aboutPanel.Controls.Add(this.lbl_expiry);
            this.aboutPanel.Controls.Add(this.label62);
            this.aboutPanel.Controls.Add(this.lbl_serialnumber);
            this.aboutPanel.Controls.Add(this.label67);
            this.aboutPanel.Controls.Add(this.lbl_webadd);
            this.aboutPanel.Controls.Add(this.lbl_purchaselabel);
            this.aboutPanel.Controls.Add(this.label65);
            this.aboutPanel.Controls.Add(this.btn_licenseInfo);
            this.aboutPanel.Controls.Add(this.label68);
            this.aboutPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aboutPanel.Location = new System.Drawing.Point(190, 10);
            this.aboutPanel.Name = "aboutPanel";
            this.aboutPanel.Size = new System.Drawing.Size(560, 450);
            this.aboutPanel.TabIndex = 20;
            this.aboutPanel.Visible = false;
            // 
            // label51
            // 
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(10, 8);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(400, 20);
            this.label51.TabIndex = 0;
            this.label51.Text = "Services Monitoring";
            // 
            // chkService
            // 
            this.chkService.Location = new System.Drawing.Point(12, 36);
            this.chkService.Name = "chkService";
            this.chkService.Size = new System.Drawing.Size(220, 17);
            this.chkService.TabIndex = 1;
            this.chkService.Text = "Enable services monitoring";
            this.chkService.UseVisualStyleBackColor = true;
            this.chkService.CheckedChanged += new System.EventHandler(this.chkService_CheckedChanged_1);
            // 
            // label53
            // 
            this.label53.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.ForeColor = System.Drawing.Color.Blue;
            this.label53.Location = new System.Drawing.Point(236, 37);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(15, 15);
            this.label53.TabIndex = 2;
            this.label53.Text = "?";
            this.label53.Click += new System.EventHandler(this.label53_Click_1);
            // 
            // colServ
            // 
            this.colServ.Text = "Display Name";
            this.colServ.Width = 250;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 90;
            // 
            // colSerName
            // 
            this.colSerName.Text = "Service Name";
            this.colSerName.Width = 170;
            // 
            // lst_Services
            // 
            this.lst_Services.CheckBoxes = true;
            this.lst_Services.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colServ,
            this.colStatus,
            this.colSerName});
            this.lst_Services.ContextMenuStrip = this.cm_listView;
            this.lst_Services.FullRowSelect = true;
            this.lst_Services.HideSelection = false;
            this.lst_Services.Location = new System.Drawing.Point(12, 60);
            this.lst_Services.MultiSelect = false;
            this.lst_Services.Name = "lst_Services";
            this.lst_Services.Size = new System.Drawing.Size(534, 280);
            this.lst_Services.TabIndex = 3;
            this.lst_Services.UseCompatibleStateImageBehavior = false;
            this.lst_Services.View = System.Windows.Forms.View.Details;
            this.lst_Services.SelectedIndexChanged += new System.EventHandler(this.lst_Services_SelectedIndexChanged);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(12, 353);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(140, 13);
            this.label36.TabIndex = 4;
            this.label36.Text = "Check every (minutes):";
            // 
            // num_serviceMonitoringTime
            // 
            this.num_serviceMonitoringTime.Location = new System.Drawing.Point(155, 350);
            this.num_serviceMonitoringTime.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.num_serviceMonitoringTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_serviceMonitoringTime.Name = "num_serviceMonitoringTime";
            this.num_serviceMonitoringTime.Size = new System.Drawing.Size(60, 20);
            this.num_serviceMonitoringTime.TabIndex = 5;
            this.num_serviceMonitoringTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chk_serviceRestart
            // 
            this.chk_serviceRestart.Location = new System.Drawing.Point(12, 378);
            this.chk_serviceRestart.Name = "chk_serviceRestart";
            this.chk_serviceRestart.Size = new System.Drawing.Size(260, 17);
            this.chk_serviceRestart.TabIndex = 6;
            this.chk_serviceRestart.Text = "Restart stopped services automatically";
            this.chk_serviceRestart.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(276, 379);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "?";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // btn_Monitor
            // 
            this.btn_Monitor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_Monitor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Monitor.Image = SolreTo.Properties.Resources.skinSave;
            this.btn_Monitor.Location = new System.Drawing.Point(12, 404);
            this.btn_Monitor.Name = "btn_Monitor";
            this.btn_Monitor.Size = new System.Drawing.Size(110, 32);
            this.btn_Monitor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_Monitor.TabIndex = 8;
            this.btn_Monitor.TabStop = false;
            this.btn_Monitor.Click += new System.EventHandler(this.btn_Monitor_Click_2);
            this.btn_Monitor.MouseHover += new System.EventHandler(this.btn_Monitor_MouseHover);
            this.btn_Monitor.MouseLeave += new System.EventHandler(this.btn_Monitor_MouseLeave);
            this.toolTip1.SetToolTip(this.btn_Monitor, "Save services settings");
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(128, 414);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Save services settings";
            // 
            // label66
            // 
            this.label66.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label66.Location = new System.Drawing.Point(10, 8);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(400, 20);
            this.label66.TabIndex = 0;
            this.label66.Text = "Disk Usage Monitoring";
            // 
            // chkDisk
            // 
            this.chkDisk.Location = new System.Drawing.Point(12, 36);
            this.chkDisk.Name = "chkDisk";
            this.chkDisk.Size = new System.Drawing.Size(220, 17);
            this.chkDisk.TabIndex = 1;
            this.chkDisk.Text = "Enable disk usage monitoring";
            this.chkDisk.UseVisualStyleBackColor = true;
            this.chkDisk.CheckedChanged += new System.EventHandler(this.chkDisk_CheckedChanged);
            // 
            // label52
            // 
            this.label52.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = System.Drawing.Color.Blue;
            this.label52.Location = new System.Drawing.Point(236, 37);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(15, 15);
            this.label52.TabIndex = 2;
            this.label52.Text = "?";
            this.label52.Click += new System.EventHandler(this.label52_Click);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Drive";
            this.columnHeader4.Width = 90;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Total";
            this.columnHeader5.Width = 105;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Used";
            this.columnHeader6.Width = 105;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Free";
            this.columnHeader7.Width = 105;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Limit";
            this.columnHeader8.Width = 105;
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listView2.FullRowSelect = true;
            this.listView2.Location = new System.Drawing.Point(12, 60);
            this.listView2.Name = "listView2";
            this.listView2.Size = new System.Drawing.Size(534, 180);
            this.listView2.TabIndex = 3;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.View = System.Windows.Forms.View.Details;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(12, 259);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(140, 13);
            this.label34.TabIndex = 4;
            this.label34.Text = "Drive:";
            // 
            // cmb_Drives
            // 
            this.cmb_Drives.FormattingEnabled = true;
            this.cmb_Drives.Location = new System.Drawing.Point(155, 255);
            this.cmb_Drives.Name = "cmb_Drives";
            this.cmb_Drives.Size = new System.Drawing.Size(100, 21);
            this.cmb_Drives.TabIndex = 5;
            this.cmb_Drives.SelectedIndexChanged += new System.EventHandler(this.cmb_Drives_SelectedIndexChanged);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(12, 287);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(140, 13);
            this.label35.TabIndex = 6;
            this.label35.Text = "Free-space limit (MB):";
            // 
            // txt_DriveLimit
            // 
            this.txt_DriveLimit.Location = new System.Drawing.Point(155, 284);
            this.txt_DriveLimit.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.txt_DriveLimit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_DriveLimit.Name = "txt_DriveLimit";
            this.txt_DriveLimit.Size = new System.Drawing.Size(100, 20);
            this.txt_DriveLimit.TabIndex = 7;
            this.txt_DriveLimit.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.txt_DriveLimit.Click += new System.EventHandler(this.txt_DriveLimit_Click);
            // 
            // label39
            // 
            this.label39.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = System.Drawing.Color.Blue;
            this.label39.Location = new System.Drawing.Point(261, 286);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(15, 15);
            this.label39.TabIndex = 8;
            this.label39.Text = "?";
            this.label39.Click += new System.EventHandler(this.label39_Click);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(12, 315);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(140, 13);
            this.label37.TabIndex = 9;
            this.label37.Text = "Check every (minutes):";
            // 
            // num_diskMonitoringTime
            // 
            this.num_diskMonitoringTime.Location = new System.Drawing.Point(155, 312);
            this.num_diskMonitoringTime.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.num_diskMonitoringTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_diskMonitoringTime.Name = "num_diskMonitoringTime";
            this.num_diskMonitoringTime.Size = new System.Drawing.Size(60, 20);
            this.num_diskMonitoringTime.TabIndex = 10;
            this.num_diskMonitoringTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // btn_Disk
            // 
            this.btn_Disk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_Disk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Disk.Image = SolreTo.Properties.Resources.skinSave;
            this.btn_Disk.Location = new System.Drawing.Point(12, 350);
            this.btn_Disk.Name = "btn_Disk";
            this.btn_Disk.Size = new System.Drawing.Size(110, 32);
            this.btn_Disk.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_Disk.TabIndex = 11;
            this.btn_Disk.TabStop = false;
            this.btn_Disk.Click += new System.EventHandler(this.btn_Disk_Click);
            this.btn_Disk.MouseHover += new System.EventHandler(this.btn_Disk_MouseHover);
            this.btn_Disk.MouseLeave += new System.EventHandler(this.btn_Disk_MouseLeave);
            this.toolTip1.SetToolTip(this.btn_Disk, "Save disk settings");
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(128, 360);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(200, 13);
            this.label38.TabIndex = 12;
            this.label38.Text = "Save disk settings";
            // 
            // label80
            // 
            this.label80.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label80.Location = new System.Drawing.Point(10, 8);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(400, 20);
            this.label80.TabIndex = 0;
            this.label80.Text = "CPU Usage Monitoring";
            // 
            // chkCpu
            // 
            this.chkCpu.Location = new System.Drawing.Point(12, 36);
            this.chkCpu.Name = "chkCpu";
            this.chkCpu.Size = new System.Drawing.Size(220, 17);
            this.chkCpu.TabIndex = 1;
            this.chkCpu.Text = "Enable CPU usage monitoring";
            this.chkCpu.UseVisualStyleBackColor = true;
            this.chkCpu.CheckedChanged += new System.EventHandler(this.chkCpu_CheckedChanged);
            // 
            // label57
            // 
            this.label57.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label57.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label57.ForeColor = System.Drawing.Color.Blue;
            this.label57.Location = new System.Drawing.Point(236, 37);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(15, 15);
            this.label57.TabIndex = 2;
            this.label57.Text = "?";
            this.label57.Click += new System.EventHandler(this.label57_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label56);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txt_CpuLimit);
            this.groupBox2.Controls.Add(this.label54);
            this.groupBox2.Controls.Add(this.label55);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txt_CPUDuration);
            this.groupBox2.Location = new System.Drawing.Point(12, 66);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(360, 90);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "CPU limit and duration";
            // 
            // label56
            // 
            this.label56.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.ForeColor = System.Drawing.Color.Blue;
            this.label56.Location = new System.Drawing.Point(338, 12);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(15, 15);
            this.label56.TabIndex = 0;
            this.label56.Text = "?";
            this.label56.Click += new System.EventHandler(this.label56_Click);
            this.toolTip1.SetToolTip(this.label56, "CPU limit and duration");
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "CPU limit (%):";
            // 
            // txt_CpuLimit
            // 
            this.txt_CpuLimit.Location = new System.Drawing.Point(150, 25);
            this.txt_CpuLimit.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txt_CpuLimit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_CpuLimit.Name = "txt_CpuLimit";
            this.txt_CpuLimit.Size = new System.Drawing.Size(80, 20);
            this.txt_CpuLimit.TabIndex = 2;
            this.txt_CpuLimit.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.txt_CpuLimit.Click += new System.EventHandler(this.txt_CpuLimit_Click);
            // 
            // label54
            // 
            this.label54.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.ForeColor = System.Drawing.Color.Blue;
            this.label54.Location = new System.Drawing.Point(236, 27);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(15, 15);
            this.label54.TabIndex = 3;
            this.label54.Text = "?";
            this.label54.Click += new System.EventHandler(this.label54_Click);
            this.toolTip1.SetToolTip(this.label54, "Min CPU usage limit");
            // 
            // label55
            // 
            this.label55.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.ForeColor = System.Drawing.Color.Blue;
            this.label55.Location = new System.Drawing.Point(255, 27);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(15, 15);
            this.label55.TabIndex = 4;
            this.label55.Text = "?";
            this.label55.Click += new System.EventHandler(this.label55_Click);
            this.toolTip1.SetToolTip(this.label55, "Max CPU usage limit");
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(130, 13);
            this.label10.TabIndex = 5;
            this.label10.Text = "Duration (minutes):";
            // 
            // txt_CPUDuration
            // 
            this.txt_CPUDuration.Location = new System.Drawing.Point(150, 53);
            this.txt_CPUDuration.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.txt_CPUDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txt_CPUDuration.Name = "txt_CPUDuration";
            this.txt_CPUDuration.Size = new System.Drawing.Size(80, 20);
            this.txt_CPUDuration.TabIndex = 6;
            this.txt_CPUDuration.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txt_CPUDuration.Click += new System.EventHandler(this.txt_CPUDuration_Click);
            // 
            // btn_CpuUsage
            // 
            this.btn_CpuUsage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_CpuUsage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_CpuUsage.Image = SolreTo.Properties.Resources.skinSave;
            this.btn_CpuUsage.Location = new System.Drawing.Point(12, 170);
            this.btn_CpuUsage.Name = "btn_CpuUsage";
            this.btn_CpuUsage.Size = new System.Drawing.Size(110, 32);
            this.btn_CpuUsage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_CpuUsage.TabIndex = 4;
            this.btn_CpuUsage.TabStop = false;
            this.btn_CpuUsage.Click += new System.EventHandler(this.btn_CpuUsage_Click);
            this.btn_CpuUsage.MouseHover += new System.EventHandler(this.btn_CpuUsage_MouseHover);
            this.btn_CpuUsage.MouseLeave += new System.EventHandler(this.btn_CpuUsage_MouseLeave);
            this.toolTip1.SetToolTip(this.btn_CpuUsage, "Save CPU settings");
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(128, 180);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(200, 13);
            this.label26.TabIndex = 5;
            this.label26.Text = "Save CPU settings";
            // 
            // label77
            // 
            this.label77.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label77.Location = new System.Drawing.Point(10, 8);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(400, 20);
            this.label77.TabIndex = 0;
            this.label77.Text = "Memory Usage Monitoring";
            // 
            // chkMemory
            // 
            this.chkMemory.Location = new System.Drawing.Point(12, 36);
            this.chkMemory.Name = "chkMemory";
            this.chkMemory.Size = new System.Drawing.Size(220, 17);
            this.chkMemory.TabIndex = 1;
            this.chkMemory.Text = "Enable memory usage monitoring";
            this.chkMemory.UseVisualStyleBackColor = true;
            this.chkMemory.CheckedChanged += new System.EventHandler(this.chkMemory_CheckedChanged);
            // 
            // label63
            // 
            this.label63.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.ForeColor = System.Drawing.Color.Blue;
            this.label63.Location = new System.Drawing.Point(236, 37);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(15, 15);
            this.label63.TabIndex = 2;
            this.label63.Text = "?";
            this.label63.Click += new System.EventHandler(this.label63_Click);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(12, 68);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(130, 13);
            this.label30.TabIndex = 3;
            this.label30.Text = "Total memory:";
            // 
            // lbl_TotMem
            // 
            this.lbl_TotMem.Location = new System.Drawing.Point(150, 68);
            this.lbl_TotMem.Name = "lbl_TotMem";
            this.lbl_TotMem.Size = new System.Drawing.Size(200, 13);
            this.lbl_TotMem.TabIndex = 4;
            this.lbl_TotMem.Text = "";
            // 
            // lbl_CurrMemory
            // 
            this.lbl_CurrMemory.Visible = false;
            this.lbl_CurrMemory.Location = new System.Drawing.Point(150, 86);
            this.lbl_CurrMemory.Name = "lbl_CurrMemory";
            this.lbl_CurrMemory.Size = new System.Drawing.Size(200, 13);
            this.lbl_CurrMemory.TabIndex = 5;
            this.lbl_CurrMemory.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label59);
            this.groupBox3.Controls.Add(this.label41);
            this.groupBox3.Controls.Add(this.txt_MemoryLimit);
            this.groupBox3.Controls.Add(this.label58);
            this.groupBox3.Controls.Add(this.label42);
            this.groupBox3.Controls.Add(this.txt_MemoryDuration);
            this.groupBox3.Location = new System.Drawing.Point(12, 96);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(360, 90);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Memory limit and duration";
            // 
            // label59
            // 
            this.label59.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label59.ForeColor = System.Drawing.Color.Blue;
            this.label59.Location = new System.Drawing.Point(338, 12);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(15, 15);
            this.label59.TabIndex = 0;
            this.label59.Text = "?";
            this.label59.Click += new System.EventHandler(this.label59_Click);
            this.toolTip1.SetToolTip(this.label59, "Memory limit and duration");
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(12, 28);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(130, 13);
            this.label41.TabIndex = 1;
            this.label41.Text = "Memory limit (MB):";
            // 
            // txt_MemoryLimit
            // 
            this.txt_MemoryLimit.Location = new System.Drawing.Point(150, 25);
            this.txt_MemoryLimit.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.txt_MemoryLimit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_MemoryLimit.Name = "txt_MemoryLimit";
            this.txt_MemoryLimit.Size = new System.Drawing.Size(100, 20);
            this.txt_MemoryLimit.TabIndex = 2;
            this.txt_MemoryLimit.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_MemoryLimit.Click += new System.EventHandler(this.txt_MemoryLimit_Click);
            // 
            // label58
            // 
            this.label58.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.ForeColor = System.Drawing.Color.Blue;
            this.label58.Location = new System.Drawing.Point(256, 27);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(15, 15);
            this.label58.TabIndex = 3;
            this.label58.Text = "?";
            this.label58.Click += new System.EventHandler(this.label58_Click);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(12, 56);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(130, 13);
            this.label42.TabIndex = 4;
            this.label42.Text = "Duration (minutes):";
            // 
            // txt_MemoryDuration
            // 
            this.txt_MemoryDuration.Location = new System.Drawing.Point(150, 53);
            this.txt_MemoryDuration.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.txt_MemoryDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txt_MemoryDuration.Name = "txt_MemoryDuration";
            this.txt_MemoryDuration.Size = new System.Drawing.Size(80, 20);
            this.txt_MemoryDuration.TabIndex = 5;
            this.txt_MemoryDuration.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txt_MemoryDuration.Click += new System.EventHandler(this.txt_MemoryDuration_Click);
            // 
            // btn_Memusage
            // 
            this.btn_Memusage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_Memusage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Memusage.Image = SolreTo.Properties.Resources.skinSave;
            this.btn_Memusage.Location = new System.Drawing.Point(12, 200);
            this.btn_Memusage.Name = "btn_Memusage";
            this.btn_Memusage.Size = new System.Drawing.Size(110, 32);
            this.btn_Memusage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_Memusage.TabIndex = 7;
            this.btn_Memusage.TabStop = false;
            this.btn_Memusage.Click += new System.EventHandler(this.btn_Memusage_Click);
            this.btn_Memusage.MouseHover += new System.EventHandler(this.btn_Memusage_MouseHover);
            this.btn_Memusage.MouseLeave += new System.EventHandler(this.btn_Memusage_MouseLeave);
            this.toolTip1.SetToolTip(this.btn_Memusage, "Save memory settings");
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(128, 210);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(200, 13);
            this.label43.TabIndex = 8;
            this.label43.Text = "Save memory settings";
            // 
            // label78
            // 
            this.label78.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label78.Location = new System.Drawing.Point(10, 8);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(400, 20);
            this.label78.TabIndex = 0;
            this.label78.Text = "Network Usage Monitoring";
            // 
            // chkNetwork
            // 
            this.chkNetwork.Location = new System.Drawing.Point(12, 36);
            this.chkNetwork.Name = "chkNetwork";
            this.chkNetwork.Size = new System.Drawing.Size(220, 17);
            this.chkNetwork.TabIndex = 1;
            this.chkNetwork.Text = "Enable network usage monitoring";
            this.chkNetwork.UseVisualStyleBackColor = true;
            this.chkNetwork.CheckedChanged += new System.EventHandler(this.chkNetwork_CheckedChanged);
            // 
            // label69
            // 
            this.label69.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label69.ForeColor = System.Drawing.Color.Blue;
            this.label69.Location = new System.Drawing.Point(236, 37);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(15, 15);
            this.label69.TabIndex = 2;
            this.label69.Text = "?";
            this.label69.Click += new System.EventHandler(this.label69_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label74);
            this.groupBox12.Controls.Add(this.label75);
            this.groupBox12.Controls.Add(this.txt_NetworkLimit);
            this.groupBox12.Controls.Add(this.label76);
            this.groupBox12.Controls.Add(this.txt_NetworkDuration);
            this.groupBox12.Location = new System.Drawing.Point(12, 66);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(360, 90);
            this.groupBox12.TabIndex = 3;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Network limit and duration";
            // 
            // label74
            // 
            this.label74.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label74.ForeColor = System.Drawing.Color.Blue;
            this.label74.Location = new System.Drawing.Point(338, 12);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(15, 15);
            this.label74.TabIndex = 0;
            this.label74.Text = "?";
            this.label74.Click += new System.EventHandler(this.label74_Click);
            this.toolTip1.SetToolTip(this.label74, "Network limit and duration");
            // 
            // label75
            // 
            this.label75.Location = new System.Drawing.Point(12, 28);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(130, 13);
            this.label75.TabIndex = 1;
            this.label75.Text = "Network limit (%):";
            // 
            // txt_NetworkLimit
            // 
            this.txt_NetworkLimit.Location = new System.Drawing.Point(150, 25);
            this.txt_NetworkLimit.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txt_NetworkLimit.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txt_NetworkLimit.Name = "txt_NetworkLimit";
            this.txt_NetworkLimit.Size = new System.Drawing.Size(80, 20);
            this.txt_NetworkLimit.TabIndex = 2;
            this.txt_NetworkLimit.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label76
            // 
            this.label76.Location = new System.Drawing.Point(12, 56);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(130, 13);
            this.label76.TabIndex = 3;
            this.label76.Text = "Duration (minutes):";
            // 
            // txt_NetworkDuration
            // 
            this.txt_NetworkDuration.Location = new System.Drawing.Point(150, 53);
            this.txt_NetworkDuration.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.txt_NetworkDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txt_NetworkDuration.Name = "txt_NetworkDuration";
            this.txt_NetworkDuration.Size = new System.Drawing.Size(80, 20);
            this.txt_NetworkDuration.TabIndex = 4;
            this.txt_NetworkDuration.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // btn_NetworkUsage
            // 
            this.btn_NetworkUsage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_NetworkUsage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_NetworkUsage.Image = SolreTo.Properties.Resources.skinSave;
            this.btn_NetworkUsage.Location = new System.Drawing.Point(12, 170);
            this.btn_NetworkUsage.Name = "btn_NetworkUsage";
            this.btn_NetworkUsage.Size = new System.Drawing.Size(110, 32);
            this.btn_NetworkUsage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_NetworkUsage.TabIndex = 4;
            this.btn_NetworkUsage.TabStop = false;
            this.btn_NetworkUsage.Click += new System.EventHandler(this.btn_NetworkUsage_Click_1);
            this.btn_NetworkUsage.MouseHover += new System.EventHandler(this.btn_NetworkUsage_MouseHover);
            this.btn_NetworkUsage.MouseLeave += new System.EventHandler(this.btn_NetworkUsage_MouseLeave);
            this.toolTip1.SetToolTip(this.btn_NetworkUsage, "Save network settings");
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(128, 180);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(200, 13);
            this.label71.TabIndex = 5;
            this.label71.Text = "Save network settings";
            // 
            // label79
            // 
            this.label79.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label79.Location = new System.Drawing.Point(10, 8);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(400, 20);
            this.label79.TabIndex = 0;
            this.label79.Text = "Email Notifications";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Recipients:";
            // 
            // txt_To
            // 
            this.txt_To.Location = new System.Drawing.Point(165, 40);
            this.txt_To.Name = "txt_To";
            this.txt_To.Size = new System.Drawing.Size(340, 20);
            this.txt_To.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 71);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Text message address:";
            // 
            // txt_textmessage
            // 
            this.txt_textmessage.Location = new System.Drawing.Point(165, 68);
            this.txt_textmessage.Name = "txt_textmessage";
            this.txt_textmessage.Size = new System.Drawing.Size(340, 20);
            this.txt_textmessage.TabIndex = 4;
            // 
            // helpTextMessage
            // 
            this.helpTextMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpTextMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpTextMessage.ForeColor = System.Drawing.Color.Blue;
            this.helpTextMessage.Location = new System.Drawing.Point(511, 70);
            this.helpTextMessage.Name = "helpTextMessage";
            this.helpTextMessage.Size = new System.Drawing.Size(15, 15);
            this.helpTextMessage.TabIndex = 5;
            this.helpTextMessage.Text = "?";
            this.helpTextMessage.Click += new System.EventHandler(this.helpTextMessage_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 99);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "SMTP server:";
            // 
            // txt_Server
            // 
            this.txt_Server.Location = new System.Drawing.Point(165, 96);
            this.txt_Server.Name = "txt_Server";
            this.txt_Server.Size = new System.Drawing.Size(340, 20);
            this.txt_Server.TabIndex = 7;
            // 
            // helpSMTPServer
            // 
            this.helpSMTPServer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpSMTPServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpSMTPServer.ForeColor = System.Drawing.Color.Blue;
            this.helpSMTPServer.Location = new System.Drawing.Point(511, 98);
            this.helpSMTPServer.Name = "helpSMTPServer";
            this.helpSMTPServer.Size = new System.Drawing.Size(15, 15);
            this.helpSMTPServer.TabIndex = 8;
            this.helpSMTPServer.Text = "?";
            this.helpSMTPServer.Click += new System.EventHandler(this.helpSMTPServer_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 127);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "Port:";
            // 
            // txt_port
            // 
            this.txt_port.Location = new System.Drawing.Point(165, 124);
            this.txt_port.Name = "txt_port";
            this.txt_port.Size = new System.Drawing.Size(60, 20);
            this.txt_port.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 155);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "User:";
            // 
            // txt_UId
            // 
            this.txt_UId.Location = new System.Drawing.Point(165, 152);
            this.txt_UId.Name = "txt_UId";
            this.txt_UId.Size = new System.Drawing.Size(200, 20);
            this.txt_UId.TabIndex = 12;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 183);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 13);
            this.label9.TabIndex = 13;
            this.label9.Text = "Password:";
            // 
            // txt_Pass
            // 
            this.txt_Pass.Location = new System.Drawing.Point(165, 180);
            this.txt_Pass.Name = "txt_Pass";
            this.txt_Pass.Size = new System.Drawing.Size(200, 20);
            this.txt_Pass.TabIndex = 14;
            this.txt_Pass.PasswordChar = '*';
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 211);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 13);
            this.label11.TabIndex = 15;
            this.label11.Text = "Friendly server name:";
            // 
            // txt_FServer
            // 
            this.txt_FServer.Location = new System.Drawing.Point(165, 208);
            this.txt_FServer.Name = "txt_FServer";
            this.txt_FServer.Size = new System.Drawing.Size(340, 20);
            this.txt_FServer.TabIndex = 16;
            // 
            // helpFServerName
            // 
            this.helpFServerName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.helpFServerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpFServerName.ForeColor = System.Drawing.Color.Blue;
            this.helpFServerName.Location = new System.Drawing.Point(511, 210);
            this.helpFServerName.Name = "helpFServerName";
            this.helpFServerName.Size = new System.Drawing.Size(15, 15);
            this.helpFServerName.TabIndex = 17;
            this.helpFServerName.Text = "?";
            this.helpFServerName.Click += new System.EventHandler(this.helpFServerName_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 239);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 13);
            this.label12.TabIndex = 18;
            this.label12.Text = "Sender email:";
            // 
            // txt_SenderEmail
            // 
            this.txt_SenderEmail.Location = new System.Drawing.Point(165, 236);
            this.txt_SenderEmail.Name = "txt_SenderEmail";
            this.txt_SenderEmail.Size = new System.Drawing.Size(340, 20);
            this.txt_SenderEmail.TabIndex = 19;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 267);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 13);
            this.label13.TabIndex = 20;
            this.label13.Text = "Weekly report:";
            // 
            // chk_weeklyReport
            // 
            this.chk_weeklyReport.Location = new System.Drawing.Point(165, 266);
            this.chk_weeklyReport.Name = "chk_weeklyReport";
            this.chk_weeklyReport.Size = new System.Drawing.Size(200, 17);
            this.chk_weeklyReport.TabIndex = 21;
            this.chk_weeklyReport.Text = "Send a weekly report";
            this.chk_weeklyReport.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(12, 295);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "Every N days:";
            // 
            // txt_Days
            // 
            this.txt_Days.Location = new System.Drawing.Point(165, 292);
            this.txt_Days.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.txt_Days.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txt_Days.Name = "txt_Days";
            this.txt_Days.Size = new System.Drawing.Size(60, 20);
            this.txt_Days.TabIndex = 23;
            this.txt_Days.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // button3
            // 
            this.button3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Image = SolreTo.Properties.Resources.skinSave;
            this.button3.Location = new System.Drawing.Point(12, 332);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(110, 32);
            this.button3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.button3.TabIndex = 24;
            this.button3.TabStop = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button3.MouseHover += new System.EventHandler(this.button3_MouseHover);
            this.button3.MouseLeave += new System.EventHandler(this.button3_MouseLeave);
            this.toolTip1.SetToolTip(this.button3, "Save notification settings");
            // 
            // label15
            // 
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label15.Location = new System.Drawing.Point(12, 366);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 13);
            this.label15.TabIndex = 25;
            this.label15.Text = "Save";
            // 
            // btn_Test
            // 
            this.btn_Test.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_Test.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Test.Image = SolreTo.Properties.Resources.skinTestSettings;
            this.btn_Test.Location = new System.Drawing.Point(140, 332);
            this.btn_Test.Name = "btn_Test";
            this.btn_Test.Size = new System.Drawing.Size(110, 32);
            this.btn_Test.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_Test.TabIndex = 26;
            this.btn_Test.TabStop = false;
            this.btn_Test.Click += new System.EventHandler(this.btn_Test_Click_1);
            this.btn_Test.MouseHover += new System.EventHandler(this.btn_Test_MouseHover);
            this.btn_Test.MouseLeave += new System.EventHandler(this.btn_Test_MouseLeave);
            this.toolTip1.SetToolTip(this.btn_Test, "Send a test email");
            // 
            // label16
            // 
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label16.Location = new System.Drawing.Point(140, 366);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 13);
            this.label16.TabIndex = 27;
            this.label16.Text = "Test settings";
            // 
            // btn_emailsettings
            // 
            this.btn_emailsettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_emailsettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_emailsettings.Image = SolreTo.Properties.Resources.EmailSettings1;
            this.btn_emailsettings.Location = new System.Drawing.Point(268, 332);
            this.btn_emailsettings.Name = "btn_emailsettings";
            this.btn_emailsettings.Size = new System.Drawing.Size(110, 32);
            this.btn_emailsettings.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_emailsettings.TabIndex = 28;
            this.btn_emailsettings.TabStop = false;
            this.btn_emailsettings.Click += new System.EventHandler(this.btn_emailsettings_Click);
            this.btn_emailsettings.MouseHover += new System.EventHandler(this.btn_emailsettings_MouseHover);
            this.btn_emailsettings.MouseLeave += new System.EventHandler(this.btn_emailsettings_MouseLeave);
            this.toolTip1.SetToolTip(this.btn_emailsettings, "More email settings");
            // 
            // label17
            // 
            this.label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label17.Location = new System.Drawing.Point(268, 366);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(110, 13);
            this.label17.TabIndex = 29;
            this.label17.Text = "Email settings";
            // 
            // label64
            // 
            this.label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.Location = new System.Drawing.Point(10, 8);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(400, 20);
            this.label64.TabIndex = 0;
            this.label64.Text = "About";
            // 
            // lbl_aboutlabel
            // 
            this.lbl_aboutlabel.Location = new System.Drawing.Point(12, 40);
            this.lbl_aboutlabel.Name = "lbl_aboutlabel";
            this.lbl_aboutlabel.Size = new System.Drawing.Size(520, 13);
            this.lbl_aboutlabel.TabIndex = 1;
            this.lbl_aboutlabel.Text = "Windows Server Monitor";
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(12, 70);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(110, 13);
            this.label60.TabIndex = 2;
            this.label60.Text = "Company:";
            // 
            // lbl_companyname
            // 
            this.lbl_companyname.Location = new System.Drawing.Point(130, 70);
            this.lbl_companyname.Name = "lbl_companyname";
            this.lbl_companyname.Size = new System.Drawing.Size(400, 13);
            this.lbl_companyname.TabIndex = 3;
            this.lbl_companyname.Text = "";
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(12, 94);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(110, 13);
            this.label61.TabIndex = 4;
            this.label61.Text = "Expiry:";
            // 
            // lbl_expiry
            // 
            this.lbl_expiry.Location = new System.Drawing.Point(130, 94);
            this.lbl_expiry.Name = "lbl_expiry";
            this.lbl_expiry.Size = new System.Drawing.Size(400, 13);
            this.lbl_expiry.TabIndex = 5;
            this.lbl_expiry.Text = "";
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(12, 118);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(110, 13);
            this.label62.TabIndex = 6;
            this.label62.Text = "Serial number:";
            // 
            // lbl_serialnumber
            // 
            this.lbl_serialnumber.Location = new System.Drawing.Point(130, 118);
            this.lbl_serialnumber.Name = "lbl_serialnumber";
            this.lbl_serialnumber.Size = new System.Drawing.Size(400, 13);
            this.lbl_serialnumber.TabIndex = 7;
            this.lbl_serialnumber.Text = "";
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(12, 148);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(110, 13);
            this.label67.TabIndex = 8;
            this.label67.Text = "Web site:";
            // 
            // lbl_webadd
            // 
            this.lbl_webadd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_webadd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_webadd.ForeColor = System.Drawing.Color.Blue;
            this.lbl_webadd.Location = new System.Drawing.Point(130, 148);
            this.lbl_webadd.Name = "lbl_webadd";
            this.lbl_webadd.Size = new System.Drawing.Size(400, 13);
            this.lbl_webadd.TabIndex = 9;
            this.lbl_webadd.Text = "http://www.product-site.example";
            this.lbl_webadd.Click += new System.EventHandler(this.lbl_webadd_Click);
            this.lbl_webadd.MouseEnter += new System.EventHandler(this.lbl_webadd_MouseEnter);
            this.lbl_webadd.MouseLeave += new System.EventHandler(this.lbl_webadd_MouseLeave);
            // 
            // lbl_purchaselabel
            // 
            this.lbl_purchaselabel.Location = new System.Drawing.Point(12, 178);
            this.lbl_purchaselabel.Name = "lbl_purchaselabel";
            this.lbl_purchaselabel.Size = new System.Drawing.Size(400, 13);
            this.lbl_purchaselabel.TabIndex = 10;
            this.lbl_purchaselabel.Text = "For purchase go to:";
            // 
            // label65
            // 
            this.label65.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label65.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = System.Drawing.Color.Blue;
            this.label65.Location = new System.Drawing.Point(12, 196);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(400, 13);
            this.label65.TabIndex = 11;
            this.label65.Text = "http://www.product-site.example/PurchaseLanding.aspx";
            this.label65.Click += new System.EventHandler(this.label65_Click);
            this.label65.MouseEnter += new System.EventHandler(this.label65_MouseEnter);
            this.label65.MouseLeave += new System.EventHandler(this.label65_MouseLeave);
            // 
            // btn_licenseInfo
            // 
            this.btn_licenseInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btn_licenseInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_licenseInfo.Image = SolreTo.Properties.Resources.skinUpdate;
            this.btn_licenseInfo.Location = new System.Drawing.Point(12, 230);
            this.btn_licenseInfo.Name = "btn_licenseInfo";
            this.btn_licenseInfo.Size = new System.Drawing.Size(110, 32);
            this.btn_licenseInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btn_licenseInfo.TabIndex = 12;
            this.btn_licenseInfo.TabStop = false;
            this.btn_licenseInfo.Click += new System.EventHandler(this.btn_licenseInfo_Click_1);
            this.btn_licenseInfo.MouseHover += new System.EventHandler(this.btn_licenseInfo_MouseHover);
            this.btn_licenseInfo.MouseLeave += new System.EventHandler(this.btn_licenseInfo_MouseLeave);
            this.toolTip1.SetToolTip(this.btn_licenseInfo, "License information");
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(128, 240);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(200, 13);
            this.label68.TabIndex = 13;
            this.label68.Text = "License information";
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 470);
            this.Controls.Add(this.pic_services);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.pic_Disk);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.pic_CPU);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.pic_Memory);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.pic_Network);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.pic_Email);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.pic_About);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.servicePanel);
            this.Controls.Add(this.diskPanel);
            this.Controls.Add(this.cpuPanel);
            this.Controls.Add(this.memoryPanel);
            this.Controls.Add(this.networkPanel);
            this.Controls.Add(this.notificationPanel);
            this.Controls.Add(this.aboutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Windows Server Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigForm_FormClosing);
            this.Load += new System.EventHandler(this.ConfigForm_Load);
            this.Resize += new System.EventHandler(this.ConfigForm_Resize);
            this.cm_systray.ResumeLayout(false);
            this.cm_listView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_services)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Disk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_CPU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Memory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Network)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_About)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_serviceMonitoringTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Monitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_DriveLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_diskMonitoringTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Disk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CpuLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_CPUDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_CpuUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MemoryLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_MemoryDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Memusage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NetworkLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_NetworkDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_NetworkUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_Days)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_Test)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_emailsettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_licenseInfo)).EndInit();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.aboutPanel.ResumeLayout(false);
            this.aboutPanel.PerformLayout();
            this.notificationPanel.ResumeLayout(false);
            this.notificationPanel.PerformLayout();
            this.networkPanel.ResumeLayout(false);
            this.networkPanel.PerformLayout();
            this.memoryPanel.ResumeLayout(false);
            this.memoryPanel.PerformLayout();
            this.cpuPanel.ResumeLayout(false);
            this.cpuPanel.PerformLayout();
            this.diskPanel.ResumeLayout(false);
            this.diskPanel.PerformLayout();
            this.servicePanel.ResumeLayout(false);
            this.servicePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
