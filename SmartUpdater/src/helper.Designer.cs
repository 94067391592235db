namespace SmartUpdater
{
    partial class helper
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
            this.label_usage = new System.Windows.Forms.Label();
            this.button_ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_usage
            // 
            this.label_usage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_usage.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_usage.Location = new System.Drawing.Point(10, 10);
            this.label_usage.Name = "label_usage";
            this.label_usage.Size = new System.Drawing.Size(520, 250);
            this.label_usage.TabIndex = 0;
            // 
            // button_ok
            // 
            this.button_ok.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button_ok.Location = new System.Drawing.Point(10, 260);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(520, 27);
            this.button_ok.TabIndex = 1;
            this.button_ok.Text = "OK";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // helper
            // 
            this.AcceptButton = this.button_ok;
            this.ClientSize = new System.Drawing.Size(540, 297);
            this.Controls.Add(this.label_usage);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "helper";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smart Updater";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label_usage;
        private System.Windows.Forms.Button button_ok;
    }
}
