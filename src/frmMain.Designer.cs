namespace GardaLia
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lbLog = new System.Windows.Forms.ListBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useWindowsNotificationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileUploadDelayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkFilesTimer = new System.Windows.Forms.Timer(this.components);
            this.monitoringDirectoriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbLog
            // 
            this.lbLog.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lbLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLog.FormattingEnabled = true;
            this.lbLog.Location = new System.Drawing.Point(0, 0);
            this.lbLog.Name = "lbLog";
            this.lbLog.Size = new System.Drawing.Size(546, 248);
            this.lbLog.TabIndex = 1;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "DraroLor Doc Editor";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewLogToolStripMenuItem,
            this.useWindowsNotificationsToolStripMenuItem,
            this.fileUploadDelayToolStripMenuItem,
            this.monitoringDirectoriesToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(217, 136);
            // 
            // viewLogToolStripMenuItem
            // 
            this.viewLogToolStripMenuItem.Name = "viewLogToolStripMenuItem";
            this.viewLogToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.viewLogToolStripMenuItem.Text = "View Log";
            this.viewLogToolStripMenuItem.Click += new System.EventHandler(this.viewLogToolStripMenuItem_Click);
            // 
            // useWindowsNotificationsToolStripMenuItem
            // 
            this.useWindowsNotificationsToolStripMenuItem.CheckOnClick = true;
            this.useWindowsNotificationsToolStripMenuItem.Name = "useWindowsNotificationsToolStripMenuItem";
            this.useWindowsNotificationsToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.useWindowsNotificationsToolStripMenuItem.Text = "Use Windows Notifications";
            this.useWindowsNotificationsToolStripMenuItem.Click += new System.EventHandler(this.useWindowsNotificationsToolStripMenuItem_Click);
            // 
            // fileUploadDelayToolStripMenuItem
            // 
            this.fileUploadDelayToolStripMenuItem.Name = "fileUploadDelayToolStripMenuItem";
            this.fileUploadDelayToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.fileUploadDelayToolStripMenuItem.Text = "File Upload Delay";
            this.fileUploadDelayToolStripMenuItem.Click += new System.EventHandler(this.fileUploadDelayToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // checkFilesTimer
            // 
            this.checkFilesTimer.Interval = 5000;
            this.checkFilesTimer.Tick += new System.EventHandler(this.checkFilesTimer_Tick);
            // 
            // monitoringDirectoriesToolStripMenuItem
            // 
            this.monitoringDirectoriesToolStripMenuItem.Name = "monitoringDirectoriesToolStripMenuItem";
            this.monitoringDirectoriesToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
            this.monitoringDirectoriesToolStripMenuItem.Text = "Monitoring Directories";
            this.monitoringDirectoriesToolStripMenuItem.Click += new System.EventHandler(this.monitoringDirectoriesToolStripMenuItem_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(546, 248);
            this.Controls.Add(this.lbLog);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(450, 210);
            this.Name = "frmMain";
            this.Text = "DraroLor Document Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ListBox lbLog;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Timer checkFilesTimer;
        private System.Windows.Forms.ToolStripMenuItem viewLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem useWindowsNotificationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileUploadDelayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitoringDirectoriesToolStripMenuItem;
    }
}
