namespace IntegratedMonitor
{
    partial class P_BmsAdvance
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
            this.groupBox_duration = new System.Windows.Forms.GroupBox();
            this.radioButton_countdown = new System.Windows.Forms.RadioButton();
            this.radioButton_infinity = new System.Windows.Forms.RadioButton();
            this.groupBox_writeRow = new System.Windows.Forms.GroupBox();
            this.radioButton_min1_5 = new System.Windows.Forms.RadioButton();
            this.radioButton_min3 = new System.Windows.Forms.RadioButton();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            this.groupBox_duration.SuspendLayout();
            this.groupBox_writeRow.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_duration
            // 
            this.groupBox_duration.Controls.Add(this.radioButton_countdown);
            this.groupBox_duration.Controls.Add(this.radioButton_infinity);
            this.groupBox_duration.Location = new System.Drawing.Point(12, 12);
            this.groupBox_duration.Name = "groupBox_duration";
            this.groupBox_duration.Size = new System.Drawing.Size(236, 50);
            this.groupBox_duration.TabIndex = 0;
            this.groupBox_duration.TabStop = false;
            this.groupBox_duration.Text = "Duration";
            // 
            // radioButton_countdown
            // 
            this.radioButton_countdown.Checked = true;
            this.radioButton_countdown.Location = new System.Drawing.Point(15, 20);
            this.radioButton_countdown.Name = "radioButton_countdown";
            this.radioButton_countdown.Size = new System.Drawing.Size(100, 20);
            this.radioButton_countdown.TabIndex = 0;
            this.radioButton_countdown.TabStop = true;
            this.radioButton_countdown.Text = "Countdown";
            // 
            // radioButton_infinity
            // 
            this.radioButton_infinity.Location = new System.Drawing.Point(120, 20);
            this.radioButton_infinity.Name = "radioButton_infinity";
            this.radioButton_infinity.Size = new System.Drawing.Size(100, 20);
            this.radioButton_infinity.TabIndex = 1;
            this.radioButton_infinity.Text = "Infinity";
            // 
            // groupBox_writeRow
            // 
            this.groupBox_writeRow.Controls.Add(this.radioButton_min1_5);
            this.groupBox_writeRow.Controls.Add(this.radioButton_min3);
            this.groupBox_writeRow.Location = new System.Drawing.Point(12, 70);
            this.groupBox_writeRow.Name = "groupBox_writeRow";
            this.groupBox_writeRow.Size = new System.Drawing.Size(236, 50);
            this.groupBox_writeRow.TabIndex = 1;
            this.groupBox_writeRow.TabStop = false;
            this.groupBox_writeRow.Text = "Write a row every";
            // 
            // radioButton_min1_5
            // 
            this.radioButton_min1_5.Location = new System.Drawing.Point(15, 20);
            this.radioButton_min1_5.Name = "radioButton_min1_5";
            this.radioButton_min1_5.Size = new System.Drawing.Size(100, 20);
            this.radioButton_min1_5.TabIndex = 0;
            this.radioButton_min1_5.Text = "1.5 min";
            // 
            // radioButton_min3
            // 
            this.radioButton_min3.Checked = true;
            this.radioButton_min3.Location = new System.Drawing.Point(120, 20);
            this.radioButton_min3.Name = "radioButton_min3";
            this.radioButton_min3.Size = new System.Drawing.Size(100, 20);
            this.radioButton_min3.TabIndex = 1;
            this.radioButton_min3.TabStop = true;
            this.radioButton_min3.Text = "3 min";
            // 
            // button_ok
            // 
            this.button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_ok.Location = new System.Drawing.Point(92, 132);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 25);
            this.button_ok.TabIndex = 2;
            this.button_ok.Text = "OK";
            // 
            // button_cancel
            // 
            this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_cancel.Location = new System.Drawing.Point(173, 132);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 25);
            this.button_cancel.TabIndex = 3;
            this.button_cancel.Text = "Cancel";
            // 
            // P_BmsAdvance
            // 
            this.AcceptButton = this.button_ok;
            this.CancelButton = this.button_cancel;
            this.ClientSize = new System.Drawing.Size(260, 169);
            this.Controls.Add(this.groupBox_duration);
            this.Controls.Add(this.groupBox_writeRow);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "P_BmsAdvance";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Settings";
            this.groupBox_duration.ResumeLayout(false);
            this.groupBox_writeRow.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox_duration;
        private System.Windows.Forms.RadioButton radioButton_countdown;
        private System.Windows.Forms.RadioButton radioButton_infinity;
        private System.Windows.Forms.GroupBox groupBox_writeRow;
        private System.Windows.Forms.RadioButton radioButton_min1_5;
        private System.Windows.Forms.RadioButton radioButton_min3;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
    }
}
