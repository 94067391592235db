namespace IntegratedMonitor
{
    partial class P_McsConnecter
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.exLabel13 = new IntegratedMonitor.ExLabel();
            this.progressBar_loading = new IntegratedMonitor.ExProgressBar();
            this.button_line = new System.Windows.Forms.Button();
            this.button_blue = new System.Windows.Forms.Button();
            this.label_msg = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.exLabel13);
            this.panel1.Controls.Add(this.progressBar_loading);
            this.panel1.Controls.Add(this.button_line);
            this.panel1.Controls.Add(this.button_blue);
            this.panel1.Controls.Add(this.label_msg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(5, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(349, 134);
            this.panel1.TabIndex = 2;
            // 
            // exLabel13
            // 
            this.exLabel13.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.exLabel13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel13.Location = new System.Drawing.Point(0, 107);
            this.exLabel13.Name = "exLabel13";
            this.exLabel13.Size = new System.Drawing.Size(347, 15);
            this.exLabel13.TabIndex = 44;
            this.exLabel13.Text = "TIME BAR";
            this.exLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar_loading
            // 
            this.progressBar_loading.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar_loading.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar_loading.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.progressBar_loading.Location = new System.Drawing.Point(0, 122);
            this.progressBar_loading.Name = "progressBar_loading";
            this.progressBar_loading.Size = new System.Drawing.Size(347, 10);
            this.progressBar_loading.TabIndex = 43;
            // 
            // button_line
            // 
            this.button_line.BackColor = System.Drawing.Color.White;
            this.button_line.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_line.ForeColor = System.Drawing.Color.Black;
            this.button_line.Location = new System.Drawing.Point(189, 69);
            this.button_line.Name = "button_line";
            this.button_line.Size = new System.Drawing.Size(87, 23);
            this.button_line.TabIndex = 2;
            this.button_line.Text = "Fixed-Line";
            this.button_line.UseVisualStyleBackColor = false;
            this.button_line.Click += new System.EventHandler(this.button_line_Click);
            // 
            // button_blue
            // 
            this.button_blue.BackColor = System.Drawing.Color.White;
            this.button_blue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_blue.ForeColor = System.Drawing.Color.Black;
            this.button_blue.Location = new System.Drawing.Point(70, 69);
            this.button_blue.Name = "button_blue";
            this.button_blue.Size = new System.Drawing.Size(87, 23);
            this.button_blue.TabIndex = 2;
            this.button_blue.Text = "BlueTooth";
            this.button_blue.UseVisualStyleBackColor = false;
            this.button_blue.Click += new System.EventHandler(this.button_blue_Click);
            // 
            // label_msg
            // 
            this.label_msg.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_msg.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_msg.ForeColor = System.Drawing.Color.Black;
            this.label_msg.Location = new System.Drawing.Point(0, 0);
            this.label_msg.Name = "label_msg";
            this.label_msg.Padding = new System.Windows.Forms.Padding(10);
            this.label_msg.Size = new System.Drawing.Size(347, 64);
            this.label_msg.TabIndex = 1;
            this.label_msg.Text = "Currently, the connection is disconnected.\r\nHow do you want to connect ?\r\n";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label7);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(5, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(349, 30);
            this.panel3.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Left;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label7.Size = new System.Drawing.Size(96, 30);
            this.label7.TabIndex = 4;
            this.label7.Text = "MESSAGE";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // P_McsConnecter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "P_McsConnecter";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.Size = new System.Drawing.Size(359, 169);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label label_msg;
        private System.Windows.Forms.Button button_line;
        private System.Windows.Forms.Button button_blue;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label7;
        private IntegratedMonitor.ExLabel exLabel13;
        private IntegratedMonitor.ExProgressBar progressBar_loading;
    }
}
