namespace ZenbeZa
{
    partial class Service1
    {
        private System.ComponentModel.IContainer components = null;

        private System.Timers.Timer tm_Services;
        private System.Timers.Timer tm_CPUUsage;
        private System.Timers.Timer tm_MemoryUsage;
        private System.Timers.Timer tm_DiskUsage;
        private System.Timers.Timer tm_Main;
        private System.Timers.Timer tm_WeeklyTimer;
        private System.Timers.Timer tm_license;
        private System.Timers.Timer tm_update;
        private System.Timers.Timer tm_NetworkUsage;
        private System.Timers.Timer tm_starter;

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
            this.tm_Services = new System.Timers.Timer();
            this.tm_CPUUsage = new System.Timers.Timer();
            this.tm_MemoryUsage = new System.Timers.Timer();
            this.tm_DiskUsage = new System.Timers.Timer();
            this.tm_Main = new System.Timers.Timer();
            this.tm_WeeklyTimer = new System.Timers.Timer();
            this.tm_license = new System.Timers.Timer();
            this.tm_update = new System.Timers.Timer();
            this.tm_NetworkUsage = new System.Timers.Timer();
            this.tm_starter = new System.Timers.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Services)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_CPUUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_MemoryUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_DiskUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_WeeklyTimer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_license)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_update)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_NetworkUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_starter)).BeginInit();
            // 
            // tm_Services
            // 
            this.tm_Services.Interval = 10000D;
            this.tm_Services.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Services_Elapsed);
            // 
            // tm_CPUUsage
            // 
            this.tm_CPUUsage.Interval = 10000D;
            this.tm_CPUUsage.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_CPUUsage_Elapsed);
            // 
            // tm_MemoryUsage
            // 
            this.tm_MemoryUsage.Interval = 10000D;
            this.tm_MemoryUsage.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_MemoryUsage_Elapsed);
            // 
            // tm_DiskUsage
            // 
            this.tm_DiskUsage.Interval = 10000D;
            this.tm_DiskUsage.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_DiskUsage_Elapsed);
            // 
            // tm_Main
            // 
            this.tm_Main.Interval = 10000D;
            this.tm_Main.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_Main_Elapsed);
            // 
            // tm_WeeklyTimer
            // 
            this.tm_WeeklyTimer.Interval = 1200000D;
            this.tm_WeeklyTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_WeeklyTimer_Elapsed);
            // 
            // tm_license
            // 
            this.tm_license.Interval = 3600000D;
            this.tm_license.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_license_Elapsed);
            // 
            // tm_update
            // 
            this.tm_update.Interval = 600000D;
            this.tm_update.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_update_Elapsed);
            // 
            // tm_NetworkUsage
            // 
            this.tm_NetworkUsage.Interval = 10000D;
            this.tm_NetworkUsage.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_NetworkUsage_Elapsed);
            // 
            // tm_starter
            // 
            this.tm_starter.Enabled = true;
            this.tm_starter.Interval = 60000D;
            this.tm_starter.Elapsed += new System.Timers.ElapsedEventHandler(this.tm_starter_Elapsed);
            // 
            // Service1
            // 
            this.ServiceName = "Service1";
            ((System.ComponentModel.ISupportInitialize)(this.tm_Services)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_CPUUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_MemoryUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_DiskUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_WeeklyTimer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_license)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_update)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_NetworkUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tm_starter)).EndInit();
        }
    }
}
