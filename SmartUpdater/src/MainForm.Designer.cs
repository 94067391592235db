namespace SmartUpdater
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.TotalDownloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.richTextBox_change = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_restart = new System.Windows.Forms.Button();
            this.panel_progressbar = new System.Windows.Forms.Panel();
            this.textBox_per = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tbStatus = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1.SuspendLayout();
            this.panel_progressbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // TotalDownloadProgressBar
            // 
            this.TotalDownloadProgressBar.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.TotalDownloadProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TotalDownloadProgressBar.ForeColor = System.Drawing.Color.White;
            this.TotalDownloadProgressBar.Location = new System.Drawing.Point(5, 5);
            this.TotalDownloadProgressBar.Name = "TotalDownloadProgressBar";
            this.TotalDownloadProgressBar.Size = new System.Drawing.Size(323, 15);
            this.TotalDownloadProgressBar.Step = 1;
            this.TotalDownloadProgressBar.TabIndex = 0;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Smart Updater";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(94, 26);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // richTextBox_change
            // 
            this.richTextBox_change.BackColor = System.Drawing.Color.White;
            this.richTextBox_change.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_change.Dock = System.Windows.Forms.DockStyle.Top;
            this.richTextBox_change.ForeColor = System.Drawing.Color.Black;
            this.richTextBox_change.Location = new System.Drawing.Point(3, 25);
            this.richTextBox_change.Name = "richTextBox_change";
            this.richTextBox_change.ReadOnly = true;
            this.richTextBox_change.Size = new System.Drawing.Size(374, 58);
            this.richTextBox_change.TabIndex = 3;
            this.richTextBox_change.Text = "";
            this.richTextBox_change.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox_change_LinkClicked);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Silver;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.label1.Size = new System.Drawing.Size(374, 22);
            this.label1.TabIndex = 4;
            this.label1.Text = "Note";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Silver;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(3, 83);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.label2.Size = new System.Drawing.Size(374, 22);
            this.label2.TabIndex = 5;
            this.label2.Text = "Update Files List";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_restart
            // 
            this.button_restart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button_restart.Enabled = false;
            this.button_restart.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_restart.ForeColor = System.Drawing.Color.Black;
            this.button_restart.Location = new System.Drawing.Point(3, 220);
            this.button_restart.Name = "button_restart";
            this.button_restart.Size = new System.Drawing.Size(374, 27);
            this.button_restart.TabIndex = 6;
            this.button_restart.Text = "DownLoading...";
            this.button_restart.UseVisualStyleBackColor = true;
            this.button_restart.Click += new System.EventHandler(this.button_restart_Click);
            // 
            // panel_progressbar
            // 
            this.panel_progressbar.Controls.Add(this.TotalDownloadProgressBar);
            this.panel_progressbar.Controls.Add(this.textBox_per);
            this.panel_progressbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_progressbar.Location = new System.Drawing.Point(3, 195);
            this.panel_progressbar.Name = "panel_progressbar";
            this.panel_progressbar.Padding = new System.Windows.Forms.Padding(5);
            this.panel_progressbar.Size = new System.Drawing.Size(374, 25);
            this.panel_progressbar.TabIndex = 7;
            // 
            // textBox_per
            // 
            this.textBox_per.Dock = System.Windows.Forms.DockStyle.Right;
            this.textBox_per.ForeColor = System.Drawing.Color.Black;
            this.textBox_per.Location = new System.Drawing.Point(328, 5);
            this.textBox_per.Name = "textBox_per";
            this.textBox_per.Size = new System.Drawing.Size(41, 15);
            this.textBox_per.TabIndex = 3;
            this.textBox_per.Text = "label3";
            this.textBox_per.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // tbStatus
            // 
            this.tbStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbStatus.FormattingEnabled = true;
            this.tbStatus.ItemHeight = 15;
            this.tbStatus.Location = new System.Drawing.Point(3, 105);
            this.tbStatus.Name = "tbStatus";
            this.tbStatus.Size = new System.Drawing.Size(374, 90);
            this.tbStatus.TabIndex = 8;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(380, 250);
            this.Controls.Add(this.tbStatus);
            this.Controls.Add(this.panel_progressbar);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.richTextBox_change);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_restart);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Smart Updater Ver 0.1.0";
            this.Load += new System.EventHandler(this.MCSUpdater_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel_progressbar.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ProgressBar TotalDownloadProgressBar;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.RichTextBox richTextBox_change;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_restart;
        private System.Windows.Forms.Panel panel_progressbar;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label textBox_per;
        private System.Windows.Forms.ListBox tbStatus;
    }
}
