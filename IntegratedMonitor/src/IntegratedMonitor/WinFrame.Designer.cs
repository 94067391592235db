namespace IntegratedMonitor
{
    partial class WinFrame
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.TableLayoutPanel tableLayoutPanel_main;
        public UsbLibrary.UsbHidPort usb;
        private System.Windows.Forms.RichTextBox richTextBox_debugPanel;

        private System.Windows.Forms.Timer timer_Capture;
        private System.Windows.Forms.Timer timer_autoClose;
        public System.Windows.Forms.Timer timer_btConnTry;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinFrame));
            this.tableLayoutPanel_main = new System.Windows.Forms.TableLayoutPanel();
            this.usb = new UsbLibrary.UsbHidPort(this.components);
            this.richTextBox_debugPanel = new System.Windows.Forms.RichTextBox();
            this.timer_Capture = new System.Windows.Forms.Timer(this.components);
            this.timer_autoClose = new System.Windows.Forms.Timer(this.components);
            this.timer_btConnTry = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tableLayoutPanel_main
            // 
            this.tableLayoutPanel_main.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel_main.ColumnCount = 2;
            this.tableLayoutPanel_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_main.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_main.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel_main.Name = "tableLayoutPanel_main";
            this.tableLayoutPanel_main.RowCount = 1;
            this.tableLayoutPanel_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel_main.Size = new System.Drawing.Size(802, 248);
            this.tableLayoutPanel_main.TabIndex = 0;
            // 
            // usb
            // 
            this.usb.ProductId = 0x51;
            this.usb.VendorId = 0x451;
            // 
            // richTextBox_debugPanel
            // 
            this.richTextBox_debugPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richTextBox_debugPanel.Location = new System.Drawing.Point(0, 552);
            this.richTextBox_debugPanel.Name = "richTextBox_debugPanel";
            this.richTextBox_debugPanel.Size = new System.Drawing.Size(1017, 140);
            this.richTextBox_debugPanel.TabIndex = 1;
            this.richTextBox_debugPanel.Text = "";
            this.richTextBox_debugPanel.DoubleClick += new System.EventHandler(this.richTextBox_debugPanel_DoubleClick);
            // 
            // timer_Capture
            // 
            this.timer_Capture.Tick += new System.EventHandler(this.timer_Capture_Tick);
            // 
            // timer_autoClose
            // 
            this.timer_autoClose.Interval = 1000;
            this.timer_autoClose.Tick += new System.EventHandler(this.timer_autoClose_Tick);
            // 
            // timer_btConnTry
            // 
            this.timer_btConnTry.Interval = 30000;
            this.timer_btConnTry.Tick += new System.EventHandler(this.timer_btConnTry_Tick);
            // 
            // WinFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1017, 692);
            this.Controls.Add(this.richTextBox_debugPanel);
            this.Controls.Add(this.tableLayoutPanel_main);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WinFrame";
            this.Text = "WinFrame";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WinFrame_FormClosing);
            this.Load += new System.EventHandler(this.WinFrame_Load);
            this.Shown += new System.EventHandler(this.WinFrame_Shown);
            this.ResizeEnd += new System.EventHandler(this.WinFrame_ResizeEnd);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
