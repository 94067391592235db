namespace IntegratedMonitor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label_receivers = new System.Windows.Forms.Label();
            this.listView_receivers = new System.Windows.Forms.ListView();
            this.columnHeader_serial = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_path = new System.Windows.Forms.ColumnHeader();
            this.button_open = new System.Windows.Forms.Button();
            this.button_refresh = new System.Windows.Forms.Button();
            this.button_openLog = new System.Windows.Forms.Button();
            this.button_firmware = new System.Windows.Forms.Button();
            this.button_changes = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_receivers
            // 
            this.label_receivers.AutoSize = true;
            this.label_receivers.Location = new System.Drawing.Point(12, 12);
            this.label_receivers.Name = "label_receivers";
            this.label_receivers.Size = new System.Drawing.Size(60, 15);
            this.label_receivers.TabIndex = 0;
            this.label_receivers.Text = "Receivers";
            // 
            // listView_receivers
            // 
            this.listView_receivers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_receivers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_serial,
            this.columnHeader_path});
            this.listView_receivers.FullRowSelect = true;
            this.listView_receivers.HideSelection = false;
            this.listView_receivers.Location = new System.Drawing.Point(12, 32);
            this.listView_receivers.MultiSelect = false;
            this.listView_receivers.Name = "listView_receivers";
            this.listView_receivers.Size = new System.Drawing.Size(380, 216);
            this.listView_receivers.TabIndex = 1;
            this.listView_receivers.UseCompatibleStateImageBehavior = false;
            this.listView_receivers.View = System.Windows.Forms.View.Details;
            this.listView_receivers.DoubleClick += new System.EventHandler(this.button_open_Click);
            // 
            // columnHeader_serial
            // 
            this.columnHeader_serial.Text = "Serial";
            this.columnHeader_serial.Width = 140;
            // 
            // columnHeader_path
            // 
            this.columnHeader_path.Text = "Device path";
            this.columnHeader_path.Width = 230;
            // 
            // button_open
            // 
            this.button_open.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_open.Location = new System.Drawing.Point(404, 32);
            this.button_open.Name = "button_open";
            this.button_open.Size = new System.Drawing.Size(136, 30);
            this.button_open.TabIndex = 2;
            this.button_open.Text = "Open";
            this.button_open.UseVisualStyleBackColor = true;
            this.button_open.Click += new System.EventHandler(this.button_open_Click);
            // 
            // button_refresh
            // 
            this.button_refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_refresh.Location = new System.Drawing.Point(404, 68);
            this.button_refresh.Name = "button_refresh";
            this.button_refresh.Size = new System.Drawing.Size(136, 30);
            this.button_refresh.TabIndex = 3;
            this.button_refresh.Text = "Refresh";
            this.button_refresh.UseVisualStyleBackColor = true;
            this.button_refresh.Click += new System.EventHandler(this.button_refresh_Click);
            // 
            // button_openLog
            // 
            this.button_openLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_openLog.Location = new System.Drawing.Point(404, 116);
            this.button_openLog.Name = "button_openLog";
            this.button_openLog.Size = new System.Drawing.Size(136, 30);
            this.button_openLog.TabIndex = 4;
            this.button_openLog.Text = "Open log";
            this.button_openLog.UseVisualStyleBackColor = true;
            this.button_openLog.Click += new System.EventHandler(this.button_openLog_Click);
            // 
            // button_firmware
            // 
            this.button_firmware.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_firmware.Location = new System.Drawing.Point(404, 182);
            this.button_firmware.Name = "button_firmware";
            this.button_firmware.Size = new System.Drawing.Size(136, 30);
            this.button_firmware.TabIndex = 5;
            this.button_firmware.Text = "Firmware download";
            this.button_firmware.UseVisualStyleBackColor = true;
            this.button_firmware.Click += new System.EventHandler(this.button_firmware_Click);
            // 
            // button_changes
            // 
            this.button_changes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_changes.Location = new System.Drawing.Point(404, 218);
            this.button_changes.Name = "button_changes";
            this.button_changes.Size = new System.Drawing.Size(136, 30);
            this.button_changes.TabIndex = 6;
            this.button_changes.Text = "Changes";
            this.button_changes.UseVisualStyleBackColor = true;
            this.button_changes.Click += new System.EventHandler(this.button_changes_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(552, 260);
            this.Controls.Add(this.button_changes);
            this.Controls.Add(this.button_firmware);
            this.Controls.Add(this.button_openLog);
            this.Controls.Add(this.button_refresh);
            this.Controls.Add(this.button_open);
            this.Controls.Add(this.listView_receivers);
            this.Controls.Add(this.label_receivers);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(400, 220);
            this.Name = "MainForm";
            this.Text = "Integrated Monitor";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_receivers;
        private System.Windows.Forms.ListView listView_receivers;
        private System.Windows.Forms.ColumnHeader columnHeader_serial;
        private System.Windows.Forms.ColumnHeader columnHeader_path;
        private System.Windows.Forms.Button button_open;
        private System.Windows.Forms.Button button_refresh;
        private System.Windows.Forms.Button button_openLog;
        private System.Windows.Forms.Button button_firmware;
        private System.Windows.Forms.Button button_changes;
    }
}
