namespace IntegratedMonitor
{
    partial class McsPanel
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McsPanel));
            this.panel_mcsBottom = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.operation = new System.Windows.Forms.TabPage();
            this.panel12 = new System.Windows.Forms.Panel();
            this.exLabel_timeBar = new ExLabel();
            this.progressBar1 = new ExProgressBar();
            this.label_wh = new ExLabel();
            this.exLabel1 = new ExLabel();
            this.label_maxMin = new ExLabel();
            this.exLabel9 = new ExLabel();
            this.exLabel8 = new ExLabel();
            this.exLabel7 = new ExLabel();
            this.exLabel6 = new ExLabel();
            this.exLabel5 = new ExLabel();
            this.exLabel4 = new ExLabel();
            this.exLabel3 = new ExLabel();
            this.exLabel2 = new ExLabel();
            this.label_txtTag = new ExLabel();
            this.pictureBox_hidePanel = new System.Windows.Forms.PictureBox();
            this.label_tag = new System.Windows.Forms.Label();
            this.label_valueMethod = new System.Windows.Forms.Label();
            this.label_conn = new System.Windows.Forms.Label();
            this.label_valueTimeElapsed = new System.Windows.Forms.Label();
            this.label_valueAH = new System.Windows.Forms.Label();
            this.label_valueStartVolt = new System.Windows.Forms.Label();
            this.label_valueWH = new System.Windows.Forms.Label();
            this.label_valueMaxMinVolt = new System.Windows.Forms.Label();
            this.label_valueSetAmp = new System.Windows.Forms.Label();
            this.label_serial = new System.Windows.Forms.Label();
            this.label_valueSetVolt = new System.Windows.Forms.Label();
            this.label_mcsModel = new System.Windows.Forms.Label();
            this.chart = new System.Windows.Forms.TabPage();
            this.panel_chartCtrlPanel = new System.Windows.Forms.Panel();
            this.exLabel_timeBar2 = new ExLabel();
            this.exProgressBar1 = new ExProgressBar();
            this.exLabel12 = new ExLabel();
            this.exLabel11 = new ExLabel();
            this.exLabel13 = new ExLabel();
            this.exLabel10 = new ExLabel();
            this.comboBox_chartGridInterval = new System.Windows.Forms.ComboBox();
            this.button_zoomFull = new System.Windows.Forms.Button();
            this.button_zoomValid = new System.Windows.Forms.Button();
            this.button_zoomBack = new System.Windows.Forms.Button();
            this.label_lineMarkAH = new System.Windows.Forms.Label();
            this.label_lineMarkVolt = new System.Windows.Forms.Label();
            this.checkBox_visibleVolt = new System.Windows.Forms.CheckBox();
            this.label_lineMarkAmp = new System.Windows.Forms.Label();
            this.checkBox_visibleAmp = new System.Windows.Forms.CheckBox();
            this.label_lineMarkTime = new System.Windows.Forms.Label();
            this.checkBox_visibleTemp = new System.Windows.Forms.CheckBox();
            this.checkBox_visibleHighLow = new System.Windows.Forms.CheckBox();
            this.checkBox_visibleMark = new System.Windows.Forms.CheckBox();
            this.panel_main = new System.Windows.Forms.Panel();
            this.pictureBox_showPanel = new System.Windows.Forms.PictureBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label_loading = new System.Windows.Forms.Label();
            this.toolStrip_controls = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_start = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_R1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_stop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_R2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_pause = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_R3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_sync = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_R5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_report = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_R6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel_label = new System.Windows.Forms.ToolStripLabel();
            this.toolStripDropDownButton_pChart = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripMenuItem_p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_p3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_p4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_p5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_p6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_r9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_chart = new System.Windows.Forms.ToolStripDropDownButton();
            this.x600ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x768ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x1080ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_R8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_mute = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_R4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_window = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_down = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_down = new System.Windows.Forms.ToolStripButton();
            this.panel_ma = new System.Windows.Forms.Panel();
            this.timer_operTimeOut = new System.Windows.Forms.Timer(this.components);
            this.panel_mcsBottom.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.operation.SuspendLayout();
            this.panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_hidePanel)).BeginInit();
            this.chart.SuspendLayout();
            this.panel_chartCtrlPanel.SuspendLayout();
            this.panel_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_showPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.toolStrip_controls.SuspendLayout();
            this.panel_ma.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_mcsBottom
            // 
            this.panel_mcsBottom.BackColor = System.Drawing.SystemColors.Control;
            this.panel_mcsBottom.Controls.Add(this.tabControl1);
            this.panel_mcsBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_mcsBottom.Location = new System.Drawing.Point(0, 331);
            this.panel_mcsBottom.Name = "panel_mcsBottom";
            this.panel_mcsBottom.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel_mcsBottom.Size = new System.Drawing.Size(848, 220);
            this.panel_mcsBottom.TabIndex = 16;
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl1.Controls.Add(this.operation);
            this.tabControl1.Controls.Add(this.chart);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9F);
            this.tabControl1.ItemSize = new System.Drawing.Size(248, 21);
            this.tabControl1.Location = new System.Drawing.Point(0, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(848, 215);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            // 
            // operation
            // 
            this.operation.Controls.Add(this.panel12);
            this.operation.Location = new System.Drawing.Point(4, 25);
            this.operation.Margin = new System.Windows.Forms.Padding(0);
            this.operation.Name = "operation";
            this.operation.Size = new System.Drawing.Size(840, 186);
            this.operation.TabIndex = 0;
            this.operation.Text = "Operation";
            this.operation.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.White;
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.exLabel_timeBar);
            this.panel12.Controls.Add(this.progressBar1);
            this.panel12.Controls.Add(this.label_wh);
            this.panel12.Controls.Add(this.exLabel1);
            this.panel12.Controls.Add(this.label_maxMin);
            this.panel12.Controls.Add(this.exLabel9);
            this.panel12.Controls.Add(this.exLabel8);
            this.panel12.Controls.Add(this.exLabel7);
            this.panel12.Controls.Add(this.exLabel6);
            this.panel12.Controls.Add(this.exLabel5);
            this.panel12.Controls.Add(this.exLabel4);
            this.panel12.Controls.Add(this.exLabel3);
            this.panel12.Controls.Add(this.exLabel2);
            this.panel12.Controls.Add(this.label_txtTag);
            this.panel12.Controls.Add(this.pictureBox_hidePanel);
            this.panel12.Controls.Add(this.label_tag);
            this.panel12.Controls.Add(this.label_valueMethod);
            this.panel12.Controls.Add(this.label_conn);
            this.panel12.Controls.Add(this.label_valueTimeElapsed);
            this.panel12.Controls.Add(this.label_valueAH);
            this.panel12.Controls.Add(this.label_valueStartVolt);
            this.panel12.Controls.Add(this.label_valueWH);
            this.panel12.Controls.Add(this.label_valueMaxMinVolt);
            this.panel12.Controls.Add(this.label_valueSetAmp);
            this.panel12.Controls.Add(this.label_serial);
            this.panel12.Controls.Add(this.label_valueSetVolt);
            this.panel12.Controls.Add(this.label_mcsModel);
            this.panel12.Font = new System.Drawing.Font("Arial", 9F);
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(497, 184);
            this.panel12.TabIndex = 58;
            // 
            // exLabel_timeBar
            // 
            this.exLabel_timeBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.exLabel_timeBar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel_timeBar.Location = new System.Drawing.Point(0, 157);
            this.exLabel_timeBar.Name = "exLabel_timeBar";
            this.exLabel_timeBar.Size = new System.Drawing.Size(495, 15);
            this.exLabel_timeBar.TabIndex = 62;
            this.exLabel_timeBar.Text = "TIME BAR";
            this.exLabel_timeBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.White;
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar1.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.progressBar1.Location = new System.Drawing.Point(0, 172);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(495, 10);
            this.progressBar1.TabIndex = 61;
            this.progressBar1.ChangedValue += new System.Action<int>(this.progressBar1_ChangedValue);
            // 
            // label_wh
            // 
            this.label_wh.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_wh.Location = new System.Drawing.Point(348, 77);
            this.label_wh.Name = "label_wh";
            this.label_wh.Size = new System.Drawing.Size(142, 15);
            this.label_wh.TabIndex = 14;
            this.label_wh.Text = "WH";
            this.label_wh.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // exLabel1
            // 
            this.exLabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel1.Location = new System.Drawing.Point(245, 113);
            this.exLabel1.Name = "exLabel1";
            this.exLabel1.Size = new System.Drawing.Size(245, 15);
            this.exLabel1.TabIndex = 14;
            this.exLabel1.Text = "TIME";
            this.exLabel1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_maxMin
            // 
            this.label_maxMin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_maxMin.Location = new System.Drawing.Point(5, 113);
            this.label_maxMin.Name = "label_maxMin";
            this.label_maxMin.Size = new System.Drawing.Size(239, 15);
            this.label_maxMin.TabIndex = 14;
            this.label_maxMin.Text = "MAX / MIN V";
            this.label_maxMin.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // exLabel9
            // 
            this.exLabel9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel9.Location = new System.Drawing.Point(245, 77);
            this.exLabel9.Name = "exLabel9";
            this.exLabel9.Size = new System.Drawing.Size(102, 15);
            this.exLabel9.TabIndex = 14;
            this.exLabel9.Text = "AH";
            this.exLabel9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // exLabel8
            // 
            this.exLabel8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel8.Location = new System.Drawing.Point(169, 77);
            this.exLabel8.Name = "exLabel8";
            this.exLabel8.Size = new System.Drawing.Size(75, 15);
            this.exLabel8.TabIndex = 14;
            this.exLabel8.Text = "START V";
            this.exLabel8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // exLabel7
            // 
            this.exLabel7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel7.Location = new System.Drawing.Point(87, 77);
            this.exLabel7.Name = "exLabel7";
            this.exLabel7.Size = new System.Drawing.Size(81, 15);
            this.exLabel7.TabIndex = 14;
            this.exLabel7.Text = "SET A";
            this.exLabel7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // exLabel6
            // 
            this.exLabel6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel6.Location = new System.Drawing.Point(5, 77);
            this.exLabel6.Name = "exLabel6";
            this.exLabel6.Size = new System.Drawing.Size(81, 15);
            this.exLabel6.TabIndex = 14;
            this.exLabel6.Text = "SET V";
            this.exLabel6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // exLabel5
            // 
            this.exLabel5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel5.Location = new System.Drawing.Point(370, 41);
            this.exLabel5.Name = "exLabel5";
            this.exLabel5.Size = new System.Drawing.Size(120, 15);
            this.exLabel5.TabIndex = 14;
            this.exLabel5.Text = "METHOD";
            this.exLabel5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // exLabel4
            // 
            this.exLabel4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel4.Location = new System.Drawing.Point(245, 41);
            this.exLabel4.Name = "exLabel4";
            this.exLabel4.Size = new System.Drawing.Size(124, 15);
            this.exLabel4.TabIndex = 14;
            this.exLabel4.Text = "CONNECTION";
            this.exLabel4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // exLabel3
            // 
            this.exLabel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel3.Location = new System.Drawing.Point(104, 41);
            this.exLabel3.Name = "exLabel3";
            this.exLabel3.Size = new System.Drawing.Size(140, 15);
            this.exLabel3.TabIndex = 14;
            this.exLabel3.Text = "SERIAL";
            this.exLabel3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // exLabel2
            // 
            this.exLabel2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel2.Location = new System.Drawing.Point(5, 41);
            this.exLabel2.Name = "exLabel2";
            this.exLabel2.Size = new System.Drawing.Size(98, 15);
            this.exLabel2.TabIndex = 14;
            this.exLabel2.Text = "MODEL";
            this.exLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_txtTag
            // 
            this.label_txtTag.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_txtTag.Location = new System.Drawing.Point(5, 5);
            this.label_txtTag.Name = "label_txtTag";
            this.label_txtTag.Size = new System.Drawing.Size(451, 15);
            this.label_txtTag.TabIndex = 14;
            this.label_txtTag.Text = "TAG";
            this.label_txtTag.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pictureBox_hidePanel
            // 
            this.pictureBox_hidePanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_hidePanel.Image = global::IntegratedMonitor.Properties.Resources.ex128;
            this.pictureBox_hidePanel.Location = new System.Drawing.Point(465, 5);
            this.pictureBox_hidePanel.Name = "pictureBox_hidePanel";
            this.pictureBox_hidePanel.Size = new System.Drawing.Size(25, 25);
            this.pictureBox_hidePanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_hidePanel.TabIndex = 60;
            this.pictureBox_hidePanel.TabStop = false;
            this.pictureBox_hidePanel.Click += new System.EventHandler(this.pictureBox_hidePanel_Click);
            // 
            // label_tag
            // 
            this.label_tag.BackColor = System.Drawing.Color.White;
            this.label_tag.Font = new System.Drawing.Font("Arial", 9F);
            this.label_tag.ForeColor = System.Drawing.Color.Red;
            this.label_tag.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_tag.Location = new System.Drawing.Point(5, 21);
            this.label_tag.Margin = new System.Windows.Forms.Padding(0);
            this.label_tag.Name = "label_tag";
            this.label_tag.Size = new System.Drawing.Size(451, 16);
            this.label_tag.TabIndex = 3;
            this.label_tag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_valueMethod
            // 
            this.label_valueMethod.BackColor = System.Drawing.Color.White;
            this.label_valueMethod.Font = new System.Drawing.Font("Arial", 9F);
            this.label_valueMethod.ForeColor = System.Drawing.Color.Black;
            this.label_valueMethod.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_valueMethod.Location = new System.Drawing.Point(370, 57);
            this.label_valueMethod.Name = "label_valueMethod";
            this.label_valueMethod.Size = new System.Drawing.Size(120, 16);
            this.label_valueMethod.TabIndex = 59;
            this.label_valueMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_conn
            // 
            this.label_conn.BackColor = System.Drawing.Color.White;
            this.label_conn.Font = new System.Drawing.Font("Arial", 9F);
            this.label_conn.ForeColor = System.Drawing.Color.Black;
            this.label_conn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_conn.Location = new System.Drawing.Point(245, 57);
            this.label_conn.Name = "label_conn";
            this.label_conn.Size = new System.Drawing.Size(124, 16);
            this.label_conn.TabIndex = 59;
            this.label_conn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_valueTimeElapsed
            // 
            this.label_valueTimeElapsed.BackColor = System.Drawing.Color.White;
            this.label_valueTimeElapsed.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_valueTimeElapsed.ForeColor = System.Drawing.Color.Black;
            this.label_valueTimeElapsed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_valueTimeElapsed.Location = new System.Drawing.Point(245, 129);
            this.label_valueTimeElapsed.Margin = new System.Windows.Forms.Padding(0);
            this.label_valueTimeElapsed.Name = "label_valueTimeElapsed";
            this.label_valueTimeElapsed.Size = new System.Drawing.Size(245, 25);
            this.label_valueTimeElapsed.TabIndex = 3;
            this.label_valueTimeElapsed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_valueAH
            // 
            this.label_valueAH.BackColor = System.Drawing.Color.White;
            this.label_valueAH.Font = new System.Drawing.Font("Arial", 9F);
            this.label_valueAH.ForeColor = System.Drawing.Color.Black;
            this.label_valueAH.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_valueAH.Location = new System.Drawing.Point(245, 93);
            this.label_valueAH.Margin = new System.Windows.Forms.Padding(0);
            this.label_valueAH.Name = "label_valueAH";
            this.label_valueAH.Size = new System.Drawing.Size(102, 16);
            this.label_valueAH.TabIndex = 3;
            this.label_valueAH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_valueStartVolt
            // 
            this.label_valueStartVolt.BackColor = System.Drawing.Color.White;
            this.label_valueStartVolt.Font = new System.Drawing.Font("Arial", 9F);
            this.label_valueStartVolt.ForeColor = System.Drawing.Color.Black;
            this.label_valueStartVolt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_valueStartVolt.Location = new System.Drawing.Point(169, 93);
            this.label_valueStartVolt.Name = "label_valueStartVolt";
            this.label_valueStartVolt.Size = new System.Drawing.Size(75, 16);
            this.label_valueStartVolt.TabIndex = 35;
            this.label_valueStartVolt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_valueWH
            // 
            this.label_valueWH.BackColor = System.Drawing.Color.White;
            this.label_valueWH.Font = new System.Drawing.Font("Arial", 9F);
            this.label_valueWH.ForeColor = System.Drawing.Color.Black;
            this.label_valueWH.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_valueWH.Location = new System.Drawing.Point(348, 93);
            this.label_valueWH.Margin = new System.Windows.Forms.Padding(0);
            this.label_valueWH.Name = "label_valueWH";
            this.label_valueWH.Size = new System.Drawing.Size(142, 16);
            this.label_valueWH.TabIndex = 3;
            this.label_valueWH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_valueMaxMinVolt
            // 
            this.label_valueMaxMinVolt.BackColor = System.Drawing.Color.White;
            this.label_valueMaxMinVolt.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_valueMaxMinVolt.ForeColor = System.Drawing.Color.Black;
            this.label_valueMaxMinVolt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_valueMaxMinVolt.Location = new System.Drawing.Point(5, 129);
            this.label_valueMaxMinVolt.Name = "label_valueMaxMinVolt";
            this.label_valueMaxMinVolt.Size = new System.Drawing.Size(239, 25);
            this.label_valueMaxMinVolt.TabIndex = 36;
            this.label_valueMaxMinVolt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_valueSetAmp
            // 
            this.label_valueSetAmp.BackColor = System.Drawing.Color.White;
            this.label_valueSetAmp.Font = new System.Drawing.Font("Arial", 9F);
            this.label_valueSetAmp.ForeColor = System.Drawing.Color.Black;
            this.label_valueSetAmp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_valueSetAmp.Location = new System.Drawing.Point(87, 93);
            this.label_valueSetAmp.Margin = new System.Windows.Forms.Padding(0);
            this.label_valueSetAmp.Name = "label_valueSetAmp";
            this.label_valueSetAmp.Size = new System.Drawing.Size(81, 16);
            this.label_valueSetAmp.TabIndex = 1;
            this.label_valueSetAmp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_serial
            // 
            this.label_serial.BackColor = System.Drawing.Color.White;
            this.label_serial.Font = new System.Drawing.Font("Arial", 9F);
            this.label_serial.ForeColor = System.Drawing.Color.Black;
            this.label_serial.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_serial.Location = new System.Drawing.Point(104, 57);
            this.label_serial.Name = "label_serial";
            this.label_serial.Size = new System.Drawing.Size(140, 16);
            this.label_serial.TabIndex = 59;
            this.label_serial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_serial.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_serial_MouseClick);
            // 
            // label_valueSetVolt
            // 
            this.label_valueSetVolt.BackColor = System.Drawing.Color.White;
            this.label_valueSetVolt.Font = new System.Drawing.Font("Arial", 9F);
            this.label_valueSetVolt.ForeColor = System.Drawing.Color.Black;
            this.label_valueSetVolt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_valueSetVolt.Location = new System.Drawing.Point(5, 93);
            this.label_valueSetVolt.Name = "label_valueSetVolt";
            this.label_valueSetVolt.Size = new System.Drawing.Size(81, 16);
            this.label_valueSetVolt.TabIndex = 34;
            this.label_valueSetVolt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_mcsModel
            // 
            this.label_mcsModel.BackColor = System.Drawing.Color.White;
            this.label_mcsModel.Font = new System.Drawing.Font("Arial", 9F);
            this.label_mcsModel.ForeColor = System.Drawing.Color.Black;
            this.label_mcsModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_mcsModel.Location = new System.Drawing.Point(5, 57);
            this.label_mcsModel.Name = "label_mcsModel";
            this.label_mcsModel.Size = new System.Drawing.Size(98, 16);
            this.label_mcsModel.TabIndex = 58;
            this.label_mcsModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chart
            // 
            this.chart.Controls.Add(this.panel_chartCtrlPanel);
            this.chart.Location = new System.Drawing.Point(4, 25);
            this.chart.Name = "chart";
            this.chart.Size = new System.Drawing.Size(840, 186);
            this.chart.TabIndex = 3;
            this.chart.Text = "     Chart     ";
            this.chart.UseVisualStyleBackColor = true;
            // 
            // panel_chartCtrlPanel
            // 
            this.panel_chartCtrlPanel.BackColor = System.Drawing.Color.White;
            this.panel_chartCtrlPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_chartCtrlPanel.Controls.Add(this.exLabel_timeBar2);
            this.panel_chartCtrlPanel.Controls.Add(this.exProgressBar1);
            this.panel_chartCtrlPanel.Controls.Add(this.exLabel12);
            this.panel_chartCtrlPanel.Controls.Add(this.exLabel11);
            this.panel_chartCtrlPanel.Controls.Add(this.exLabel13);
            this.panel_chartCtrlPanel.Controls.Add(this.exLabel10);
            this.panel_chartCtrlPanel.Controls.Add(this.comboBox_chartGridInterval);
            this.panel_chartCtrlPanel.Controls.Add(this.button_zoomFull);
            this.panel_chartCtrlPanel.Controls.Add(this.button_zoomValid);
            this.panel_chartCtrlPanel.Controls.Add(this.button_zoomBack);
            this.panel_chartCtrlPanel.Controls.Add(this.label_lineMarkAH);
            this.panel_chartCtrlPanel.Controls.Add(this.label_lineMarkVolt);
            this.panel_chartCtrlPanel.Controls.Add(this.checkBox_visibleVolt);
            this.panel_chartCtrlPanel.Controls.Add(this.label_lineMarkAmp);
            this.panel_chartCtrlPanel.Controls.Add(this.checkBox_visibleAmp);
            this.panel_chartCtrlPanel.Controls.Add(this.label_lineMarkTime);
            this.panel_chartCtrlPanel.Controls.Add(this.checkBox_visibleTemp);
            this.panel_chartCtrlPanel.Controls.Add(this.checkBox_visibleHighLow);
            this.panel_chartCtrlPanel.Controls.Add(this.checkBox_visibleMark);
            this.panel_chartCtrlPanel.Font = new System.Drawing.Font("Arial", 9F);
            this.panel_chartCtrlPanel.Location = new System.Drawing.Point(0, 0);
            this.panel_chartCtrlPanel.Name = "panel_chartCtrlPanel";
            this.panel_chartCtrlPanel.Size = new System.Drawing.Size(497, 184);
            this.panel_chartCtrlPanel.TabIndex = 67;
            // 
            // exLabel_timeBar2
            // 
            this.exLabel_timeBar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.exLabel_timeBar2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel_timeBar2.Location = new System.Drawing.Point(0, 157);
            this.exLabel_timeBar2.Name = "exLabel_timeBar2";
            this.exLabel_timeBar2.Size = new System.Drawing.Size(495, 15);
            this.exLabel_timeBar2.TabIndex = 76;
            this.exLabel_timeBar2.Text = "TIME BAR";
            this.exLabel_timeBar2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exProgressBar1
            // 
            this.exProgressBar1.BackColor = System.Drawing.Color.White;
            this.exProgressBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.exProgressBar1.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.exProgressBar1.Location = new System.Drawing.Point(0, 172);
            this.exProgressBar1.Name = "exProgressBar1";
            this.exProgressBar1.Size = new System.Drawing.Size(495, 10);
            this.exProgressBar1.TabIndex = 75;
            // 
            // exLabel12
            // 
            this.exLabel12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel12.Location = new System.Drawing.Point(247, 5);
            this.exLabel12.Name = "exLabel12";
            this.exLabel12.Size = new System.Drawing.Size(120, 15);
            this.exLabel12.TabIndex = 14;
            this.exLabel12.Text = "ZOOM OUT";
            this.exLabel12.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // exLabel11
            // 
            this.exLabel11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel11.Location = new System.Drawing.Point(126, 5);
            this.exLabel11.Name = "exLabel11";
            this.exLabel11.Size = new System.Drawing.Size(120, 15);
            this.exLabel11.TabIndex = 14;
            this.exLabel11.Text = "VISION";
            this.exLabel11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // exLabel13
            // 
            this.exLabel13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel13.Location = new System.Drawing.Point(368, 5);
            this.exLabel13.Name = "exLabel13";
            this.exLabel13.Size = new System.Drawing.Size(120, 15);
            this.exLabel13.TabIndex = 14;
            this.exLabel13.Text = "GRID";
            this.exLabel13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // exLabel10
            // 
            this.exLabel10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel10.Location = new System.Drawing.Point(5, 5);
            this.exLabel10.Name = "exLabel10";
            this.exLabel10.Size = new System.Drawing.Size(120, 15);
            this.exLabel10.TabIndex = 14;
            this.exLabel10.Text = "POINT";
            this.exLabel10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboBox_chartGridInterval
            // 
            this.comboBox_chartGridInterval.BackColor = System.Drawing.Color.Gainsboro;
            this.comboBox_chartGridInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_chartGridInterval.DropDownWidth = 70;
            this.comboBox_chartGridInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_chartGridInterval.Font = new System.Drawing.Font("Arial", 9F);
            this.comboBox_chartGridInterval.FormattingEnabled = true;
            this.comboBox_chartGridInterval.Items.AddRange(new object[] {
            "Auto",
            "15min",
            "30min",
            "1hours",
            "2hours",
            "4hours",
            "5hours",
            "10hours"});
            this.comboBox_chartGridInterval.Location = new System.Drawing.Point(374, 33);
            this.comboBox_chartGridInterval.Name = "comboBox_chartGridInterval";
            this.comboBox_chartGridInterval.Size = new System.Drawing.Size(89, 23);
            this.comboBox_chartGridInterval.TabIndex = 74;
            this.comboBox_chartGridInterval.SelectedIndexChanged += new System.EventHandler(this.comboBox_chartGridInterval_SelectedIndexChanged);
            // 
            // button_zoomFull
            // 
            this.button_zoomFull.BackColor = System.Drawing.Color.White;
            this.button_zoomFull.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_zoomFull.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_zoomFull.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_zoomFull.Location = new System.Drawing.Point(252, 111);
            this.button_zoomFull.Name = "button_zoomFull";
            this.button_zoomFull.Size = new System.Drawing.Size(77, 33);
            this.button_zoomFull.TabIndex = 0;
            this.button_zoomFull.Text = "Full scale";
            this.button_zoomFull.UseVisualStyleBackColor = false;
            this.button_zoomFull.Click += new System.EventHandler(this.button_zoomFull_Click);
            // 
            // button_zoomValid
            // 
            this.button_zoomValid.BackColor = System.Drawing.Color.White;
            this.button_zoomValid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_zoomValid.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_zoomValid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_zoomValid.Location = new System.Drawing.Point(252, 72);
            this.button_zoomValid.Name = "button_zoomValid";
            this.button_zoomValid.Size = new System.Drawing.Size(77, 33);
            this.button_zoomValid.TabIndex = 0;
            this.button_zoomValid.Text = "Data scale";
            this.button_zoomValid.UseVisualStyleBackColor = false;
            this.button_zoomValid.Click += new System.EventHandler(this.button_zoomValid_Click);
            // 
            // button_zoomBack
            // 
            this.button_zoomBack.BackColor = System.Drawing.Color.White;
            this.button_zoomBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_zoomBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_zoomBack.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_zoomBack.Location = new System.Drawing.Point(252, 33);
            this.button_zoomBack.Name = "button_zoomBack";
            this.button_zoomBack.Size = new System.Drawing.Size(77, 33);
            this.button_zoomBack.TabIndex = 0;
            this.button_zoomBack.Text = "Back step";
            this.button_zoomBack.UseVisualStyleBackColor = false;
            this.button_zoomBack.Click += new System.EventHandler(this.button_zoomBack_Click);
            // 
            // label_lineMarkAH
            // 
            this.label_lineMarkAH.BackColor = System.Drawing.Color.White;
            this.label_lineMarkAH.Font = new System.Drawing.Font("Arial", 9F);
            this.label_lineMarkAH.ForeColor = System.Drawing.Color.Black;
            this.label_lineMarkAH.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_lineMarkAH.Location = new System.Drawing.Point(5, 78);
            this.label_lineMarkAH.Name = "label_lineMarkAH";
            this.label_lineMarkAH.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label_lineMarkAH.Size = new System.Drawing.Size(120, 20);
            this.label_lineMarkAH.TabIndex = 36;
            this.label_lineMarkAH.Text = "AH";
            this.label_lineMarkAH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineMarkVolt
            // 
            this.label_lineMarkVolt.BackColor = System.Drawing.Color.White;
            this.label_lineMarkVolt.Font = new System.Drawing.Font("Arial", 9F);
            this.label_lineMarkVolt.ForeColor = System.Drawing.Color.Black;
            this.label_lineMarkVolt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_lineMarkVolt.Location = new System.Drawing.Point(5, 54);
            this.label_lineMarkVolt.Name = "label_lineMarkVolt";
            this.label_lineMarkVolt.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label_lineMarkVolt.Size = new System.Drawing.Size(120, 20);
            this.label_lineMarkVolt.TabIndex = 34;
            this.label_lineMarkVolt.Text = "Volt";
            this.label_lineMarkVolt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_visibleVolt
            // 
            this.checkBox_visibleVolt.BackColor = System.Drawing.Color.White;
            this.checkBox_visibleVolt.Checked = true;
            this.checkBox_visibleVolt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_visibleVolt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_visibleVolt.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_visibleVolt.ForeColor = System.Drawing.Color.Black;
            this.checkBox_visibleVolt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_visibleVolt.Location = new System.Drawing.Point(128, 30);
            this.checkBox_visibleVolt.Name = "checkBox_visibleVolt";
            this.checkBox_visibleVolt.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_visibleVolt.Size = new System.Drawing.Size(106, 21);
            this.checkBox_visibleVolt.TabIndex = 59;
            this.checkBox_visibleVolt.Text = "Volt";
            this.checkBox_visibleVolt.UseVisualStyleBackColor = false;
            this.checkBox_visibleVolt.CheckedChanged += new System.EventHandler(this.checkBox_visibleVolt_CheckedChanged);
            // 
            // label_lineMarkAmp
            // 
            this.label_lineMarkAmp.BackColor = System.Drawing.Color.White;
            this.label_lineMarkAmp.Font = new System.Drawing.Font("Arial", 9F);
            this.label_lineMarkAmp.ForeColor = System.Drawing.Color.Black;
            this.label_lineMarkAmp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_lineMarkAmp.Location = new System.Drawing.Point(5, 102);
            this.label_lineMarkAmp.Name = "label_lineMarkAmp";
            this.label_lineMarkAmp.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label_lineMarkAmp.Size = new System.Drawing.Size(120, 20);
            this.label_lineMarkAmp.TabIndex = 35;
            this.label_lineMarkAmp.Text = "Amp";
            this.label_lineMarkAmp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_visibleAmp
            // 
            this.checkBox_visibleAmp.BackColor = System.Drawing.Color.White;
            this.checkBox_visibleAmp.Checked = true;
            this.checkBox_visibleAmp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_visibleAmp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_visibleAmp.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_visibleAmp.ForeColor = System.Drawing.Color.Black;
            this.checkBox_visibleAmp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_visibleAmp.Location = new System.Drawing.Point(128, 52);
            this.checkBox_visibleAmp.Name = "checkBox_visibleAmp";
            this.checkBox_visibleAmp.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_visibleAmp.Size = new System.Drawing.Size(106, 21);
            this.checkBox_visibleAmp.TabIndex = 60;
            this.checkBox_visibleAmp.Text = "Amp";
            this.checkBox_visibleAmp.UseVisualStyleBackColor = false;
            this.checkBox_visibleAmp.CheckedChanged += new System.EventHandler(this.checkBox_visibleAmp_CheckedChanged);
            // 
            // label_lineMarkTime
            // 
            this.label_lineMarkTime.BackColor = System.Drawing.Color.White;
            this.label_lineMarkTime.Font = new System.Drawing.Font("Arial", 9F);
            this.label_lineMarkTime.ForeColor = System.Drawing.Color.Black;
            this.label_lineMarkTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_lineMarkTime.Location = new System.Drawing.Point(5, 30);
            this.label_lineMarkTime.Name = "label_lineMarkTime";
            this.label_lineMarkTime.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label_lineMarkTime.Size = new System.Drawing.Size(120, 20);
            this.label_lineMarkTime.TabIndex = 37;
            this.label_lineMarkTime.Text = "Time";
            this.label_lineMarkTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_visibleTemp
            // 
            this.checkBox_visibleTemp.BackColor = System.Drawing.Color.White;
            this.checkBox_visibleTemp.Checked = true;
            this.checkBox_visibleTemp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_visibleTemp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_visibleTemp.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_visibleTemp.ForeColor = System.Drawing.Color.Black;
            this.checkBox_visibleTemp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_visibleTemp.Location = new System.Drawing.Point(128, 100);
            this.checkBox_visibleTemp.Name = "checkBox_visibleTemp";
            this.checkBox_visibleTemp.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_visibleTemp.Size = new System.Drawing.Size(106, 21);
            this.checkBox_visibleTemp.TabIndex = 61;
            this.checkBox_visibleTemp.Text = "Temp";
            this.checkBox_visibleTemp.UseVisualStyleBackColor = false;
            this.checkBox_visibleTemp.CheckedChanged += new System.EventHandler(this.checkBox_visibleTemp_CheckedChanged);
            // 
            // checkBox_visibleHighLow
            // 
            this.checkBox_visibleHighLow.BackColor = System.Drawing.Color.White;
            this.checkBox_visibleHighLow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_visibleHighLow.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_visibleHighLow.ForeColor = System.Drawing.Color.Black;
            this.checkBox_visibleHighLow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_visibleHighLow.Location = new System.Drawing.Point(128, 76);
            this.checkBox_visibleHighLow.Name = "checkBox_visibleHighLow";
            this.checkBox_visibleHighLow.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_visibleHighLow.Size = new System.Drawing.Size(106, 21);
            this.checkBox_visibleHighLow.TabIndex = 62;
            this.checkBox_visibleHighLow.Text = "Max / Min Volt";
            this.checkBox_visibleHighLow.UseVisualStyleBackColor = false;
            this.checkBox_visibleHighLow.CheckedChanged += new System.EventHandler(this.checkBox_visibleHighLow_CheckedChanged);
            // 
            // checkBox_visibleMark
            // 
            this.checkBox_visibleMark.BackColor = System.Drawing.Color.White;
            this.checkBox_visibleMark.Checked = true;
            this.checkBox_visibleMark.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_visibleMark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_visibleMark.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_visibleMark.ForeColor = System.Drawing.Color.Black;
            this.checkBox_visibleMark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_visibleMark.Location = new System.Drawing.Point(128, 122);
            this.checkBox_visibleMark.Name = "checkBox_visibleMark";
            this.checkBox_visibleMark.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_visibleMark.Size = new System.Drawing.Size(106, 21);
            this.checkBox_visibleMark.TabIndex = 62;
            this.checkBox_visibleMark.Text = "Mark";
            this.checkBox_visibleMark.UseVisualStyleBackColor = false;
            this.checkBox_visibleMark.CheckedChanged += new System.EventHandler(this.checkBox_visibleMark_CheckedChanged);
            // 
            // panel_main
            // 
            this.panel_main.BackColor = System.Drawing.Color.Gainsboro;
            this.panel_main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_main.Controls.Add(this.pictureBox_showPanel);
            this.panel_main.Controls.Add(this.chart1);
            this.panel_main.Controls.Add(this.label_loading);
            this.panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main.Location = new System.Drawing.Point(0, 52);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(848, 279);
            this.panel_main.TabIndex = 17;
            // 
            // pictureBox_showPanel
            // 
            this.pictureBox_showPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox_showPanel.BackColor = System.Drawing.Color.White;
            this.pictureBox_showPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_showPanel.Image = global::IntegratedMonitor.Properties.Resources.tabs_outline;
            this.pictureBox_showPanel.Location = new System.Drawing.Point(4, 247);
            this.pictureBox_showPanel.Name = "pictureBox_showPanel";
            this.pictureBox_showPanel.Size = new System.Drawing.Size(25, 25);
            this.pictureBox_showPanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_showPanel.TabIndex = 13;
            this.pictureBox_showPanel.TabStop = false;
            this.pictureBox_showPanel.Visible = false;
            this.pictureBox_showPanel.Click += new System.EventHandler(this.pictureBox_showPanel_Click);
            // 
            // chart1
            // 
            this.chart1.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.None;
            this.chart1.BorderlineColor = System.Drawing.Color.Black;
            chartArea1.Name = "Default";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.IsSoftShadows = false;
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(11, 17);
            this.chart1.Margin = new System.Windows.Forms.Padding(0);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(206, 181);
            this.chart1.TabIndex = 12;
            this.chart1.TabStop = false;
            this.chart1.Text = "chart2";
            this.chart1.TextAntiAliasingQuality = System.Windows.Forms.DataVisualization.Charting.TextAntiAliasingQuality.Normal;
            this.chart1.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chart1_CursorPositionChanged);
            this.chart1.PrePaint += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.ChartPaintEventArgs>(this.chart1_PrePaint);
            this.chart1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseClick);
            // 
            // label_loading
            // 
            this.label_loading.BackColor = System.Drawing.Color.White;
            this.label_loading.Font = new System.Drawing.Font("Arial", 15F);
            this.label_loading.Image = global::IntegratedMonitor.Properties.Resources.loading_gray50;
            this.label_loading.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_loading.Location = new System.Drawing.Point(220, 17);
            this.label_loading.Name = "label_loading";
            this.label_loading.Size = new System.Drawing.Size(208, 181);
            this.label_loading.TabIndex = 10;
            this.label_loading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolStrip_controls
            // 
            this.toolStrip_controls.AutoSize = false;
            this.toolStrip_controls.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip_controls.CanOverflow = false;
            this.toolStrip_controls.Font = new System.Drawing.Font("Arial", 9F);
            this.toolStrip_controls.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip_controls.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_start,
            this.toolStripSeparator_R1,
            this.toolStripButton_stop,
            this.toolStripSeparator_R2,
            this.toolStripButton_pause,
            this.toolStripSeparator_R3,
            this.toolStripButton_sync,
            this.toolStripSeparator_R5,
            this.toolStripButton_report,
            this.toolStripSeparator_R6,
            this.toolStripLabel_label,
            this.toolStripDropDownButton_pChart,
            this.toolStripSeparator_r9,
            this.toolStripButton_chart,
            this.toolStripSeparator_R8,
            this.toolStripButton_mute,
            this.toolStripSeparator_R4,
            this.toolStripButton_window,
            this.toolStripSeparator_down,
            this.toolStripButton_down});
            this.toolStrip_controls.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_controls.Name = "toolStrip_controls";
            this.toolStrip_controls.Size = new System.Drawing.Size(848, 52);
            this.toolStrip_controls.TabIndex = 0;
            this.toolStrip_controls.Text = "toolStrip1";
            // 
            // toolStripButton_start
            // 
            this.toolStripButton_start.AutoSize = false;
            this.toolStripButton_start.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_start.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_start.Image")));
            this.toolStripButton_start.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_start.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_start.Name = "toolStripButton_start";
            this.toolStripButton_start.Size = new System.Drawing.Size(50, 40);
            this.toolStripButton_start.Text = "toolStripButton1";
            this.toolStripButton_start.ToolTipText = "START or RESETTING";
            this.toolStripButton_start.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton_start_MouseUp);
            // 
            // toolStripSeparator_R1
            // 
            this.toolStripSeparator_R1.Name = "toolStripSeparator_R1";
            this.toolStripSeparator_R1.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripButton_stop
            // 
            this.toolStripButton_stop.AutoSize = false;
            this.toolStripButton_stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_stop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_stop.Image")));
            this.toolStripButton_stop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_stop.Name = "toolStripButton_stop";
            this.toolStripButton_stop.Size = new System.Drawing.Size(50, 40);
            this.toolStripButton_stop.Text = "toolStripButton1";
            this.toolStripButton_stop.ToolTipText = "STOP";
            this.toolStripButton_stop.Click += new System.EventHandler(this.toolStripButton_stop_Click1);
            // 
            // toolStripSeparator_R2
            // 
            this.toolStripSeparator_R2.Name = "toolStripSeparator_R2";
            this.toolStripSeparator_R2.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripButton_pause
            // 
            this.toolStripButton_pause.AutoSize = false;
            this.toolStripButton_pause.CheckOnClick = true;
            this.toolStripButton_pause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_pause.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_pause.Image")));
            this.toolStripButton_pause.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_pause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_pause.Name = "toolStripButton_pause";
            this.toolStripButton_pause.Size = new System.Drawing.Size(50, 40);
            this.toolStripButton_pause.Text = "toolStripButton1";
            this.toolStripButton_pause.ToolTipText = "PAUSE";
            this.toolStripButton_pause.Click += new System.EventHandler(this.toolStripButton_pause_Click);
            // 
            // toolStripSeparator_R3
            // 
            this.toolStripSeparator_R3.Name = "toolStripSeparator_R3";
            this.toolStripSeparator_R3.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripButton_sync
            // 
            this.toolStripButton_sync.AutoSize = false;
            this.toolStripButton_sync.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripButton_sync.CheckOnClick = true;
            this.toolStripButton_sync.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripButton_sync.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_sync.Image")));
            this.toolStripButton_sync.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_sync.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_sync.Name = "toolStripButton_sync";
            this.toolStripButton_sync.Size = new System.Drawing.Size(50, 40);
            this.toolStripButton_sync.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.toolStripButton_sync.ToolTipText = "Synchronize MCS and BMS";
            this.toolStripButton_sync.Click += new System.EventHandler(this.toolStripButton_sync_Click);
            // 
            // toolStripSeparator_R5
            // 
            this.toolStripSeparator_R5.Name = "toolStripSeparator_R5";
            this.toolStripSeparator_R5.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripButton_report
            // 
            this.toolStripButton_report.AutoSize = false;
            this.toolStripButton_report.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_report.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_report.Image")));
            this.toolStripButton_report.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_report.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_report.Name = "toolStripButton_report";
            this.toolStripButton_report.Size = new System.Drawing.Size(50, 40);
            this.toolStripButton_report.Text = "toolStripButton1";
            this.toolStripButton_report.ToolTipText = "REPORT";
            this.toolStripButton_report.Click += new System.EventHandler(this.toolStripButton_report_Click);
            // 
            // toolStripSeparator_R6
            // 
            this.toolStripSeparator_R6.Name = "toolStripSeparator_R6";
            this.toolStripSeparator_R6.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripLabel_label
            // 
            this.toolStripLabel_label.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel_label.BackColor = System.Drawing.Color.White;
            this.toolStripLabel_label.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripLabel_label.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel_label.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel_label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel_label.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel_label.Name = "toolStripLabel_label";
            this.toolStripLabel_label.Size = new System.Drawing.Size(88, 49);
            this.toolStripLabel_label.Text = "MCS";
            this.toolStripLabel_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripLabel_label.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripLabel_label.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripLabel_label_MouseUp);
            // 
            // toolStripDropDownButton_pChart
            // 
            this.toolStripDropDownButton_pChart.AutoSize = false;
            this.toolStripDropDownButton_pChart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton_pChart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_p1,
            this.toolStripMenuItem_p2,
            this.toolStripMenuItem_p3,
            this.toolStripMenuItem_p4,
            this.toolStripMenuItem_p5,
            this.toolStripMenuItem_p6});
            this.toolStripDropDownButton_pChart.Image = global::IntegratedMonitor.Properties.Resources.chart_topMenu32;
            this.toolStripDropDownButton_pChart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripDropDownButton_pChart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton_pChart.Name = "toolStripDropDownButton_pChart";
            this.toolStripDropDownButton_pChart.ShowDropDownArrow = false;
            this.toolStripDropDownButton_pChart.Size = new System.Drawing.Size(50, 40);
            this.toolStripDropDownButton_pChart.Text = "toolStripButton1";
            this.toolStripDropDownButton_pChart.ToolTipText = "SHOW MODE";
            // 
            // toolStripMenuItem_p1
            // 
            this.toolStripMenuItem_p1.Name = "toolStripMenuItem_p1";
            this.toolStripMenuItem_p1.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_p1.Tag = "1";
            this.toolStripMenuItem_p1.Text = "Program mode 1";
            this.toolStripMenuItem_p1.Click += new System.EventHandler(this.toolStripMenuItem_p1_Click);
            // 
            // toolStripMenuItem_p2
            // 
            this.toolStripMenuItem_p2.Name = "toolStripMenuItem_p2";
            this.toolStripMenuItem_p2.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_p2.Tag = "2";
            this.toolStripMenuItem_p2.Text = "Program mode 2";
            this.toolStripMenuItem_p2.Click += new System.EventHandler(this.toolStripMenuItem_p1_Click);
            // 
            // toolStripMenuItem_p3
            // 
            this.toolStripMenuItem_p3.Name = "toolStripMenuItem_p3";
            this.toolStripMenuItem_p3.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_p3.Tag = "3";
            this.toolStripMenuItem_p3.Text = "Program mode 3";
            this.toolStripMenuItem_p3.Click += new System.EventHandler(this.toolStripMenuItem_p1_Click);
            // 
            // toolStripMenuItem_p4
            // 
            this.toolStripMenuItem_p4.Name = "toolStripMenuItem_p4";
            this.toolStripMenuItem_p4.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_p4.Tag = "4";
            this.toolStripMenuItem_p4.Text = "Program mode 4";
            this.toolStripMenuItem_p4.Click += new System.EventHandler(this.toolStripMenuItem_p1_Click);
            // 
            // toolStripMenuItem_p5
            // 
            this.toolStripMenuItem_p5.Name = "toolStripMenuItem_p5";
            this.toolStripMenuItem_p5.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_p5.Tag = "5";
            this.toolStripMenuItem_p5.Text = "Program mode 5";
            this.toolStripMenuItem_p5.Click += new System.EventHandler(this.toolStripMenuItem_p1_Click);
            // 
            // toolStripMenuItem_p6
            // 
            this.toolStripMenuItem_p6.Name = "toolStripMenuItem_p6";
            this.toolStripMenuItem_p6.Size = new System.Drawing.Size(167, 22);
            this.toolStripMenuItem_p6.Tag = "6";
            this.toolStripMenuItem_p6.Text = "Program mode 6";
            this.toolStripMenuItem_p6.Click += new System.EventHandler(this.toolStripMenuItem_p1_Click);
            // 
            // toolStripSeparator_r9
            // 
            this.toolStripSeparator_r9.Name = "toolStripSeparator_r9";
            this.toolStripSeparator_r9.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripButton_chart
            // 
            this.toolStripButton_chart.AutoSize = false;
            this.toolStripButton_chart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_chart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.x600ToolStripMenuItem,
            this.x768ToolStripMenuItem,
            this.x1080ToolStripMenuItem});
            this.toolStripButton_chart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_chart.Image")));
            this.toolStripButton_chart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_chart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_chart.Name = "toolStripButton_chart";
            this.toolStripButton_chart.ShowDropDownArrow = false;
            this.toolStripButton_chart.Size = new System.Drawing.Size(50, 40);
            this.toolStripButton_chart.Text = "toolStripButton1";
            this.toolStripButton_chart.ToolTipText = "COPY CHART";
            // 
            // x600ToolStripMenuItem
            // 
            this.x600ToolStripMenuItem.Name = "x600ToolStripMenuItem";
            this.x600ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.x600ToolStripMenuItem.Text = "800 x 600";
            this.x600ToolStripMenuItem.Click += new System.EventHandler(this.x600ToolStripMenuItem_Click);
            // 
            // x768ToolStripMenuItem
            // 
            this.x768ToolStripMenuItem.Name = "x768ToolStripMenuItem";
            this.x768ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.x768ToolStripMenuItem.Text = "1024 x 768";
            this.x768ToolStripMenuItem.Click += new System.EventHandler(this.x600ToolStripMenuItem_Click);
            // 
            // x1080ToolStripMenuItem
            // 
            this.x1080ToolStripMenuItem.Name = "x1080ToolStripMenuItem";
            this.x1080ToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.x1080ToolStripMenuItem.Text = "1980 x 1080";
            this.x1080ToolStripMenuItem.Click += new System.EventHandler(this.x600ToolStripMenuItem_Click);
            // 
            // toolStripSeparator_R8
            // 
            this.toolStripSeparator_R8.Name = "toolStripSeparator_R8";
            this.toolStripSeparator_R8.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripButton_mute
            // 
            this.toolStripButton_mute.AutoSize = false;
            this.toolStripButton_mute.CheckOnClick = true;
            this.toolStripButton_mute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_mute.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_mute.Image")));
            this.toolStripButton_mute.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_mute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_mute.Name = "toolStripButton_mute";
            this.toolStripButton_mute.Size = new System.Drawing.Size(50, 40);
            this.toolStripButton_mute.Text = "toolStripButton1";
            this.toolStripButton_mute.ToolTipText = "Event sound of operating";
            this.toolStripButton_mute.Click += new System.EventHandler(this.toolStripButton_sound_Click);
            // 
            // toolStripSeparator_R4
            // 
            this.toolStripSeparator_R4.Name = "toolStripSeparator_R4";
            this.toolStripSeparator_R4.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripButton_window
            // 
            this.toolStripButton_window.AutoSize = false;
            this.toolStripButton_window.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_window.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_window.Image")));
            this.toolStripButton_window.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_window.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_window.Name = "toolStripButton_window";
            this.toolStripButton_window.Size = new System.Drawing.Size(50, 40);
            this.toolStripButton_window.Text = "toolStripButton1";
            this.toolStripButton_window.ToolTipText = "SPLITTER";
            this.toolStripButton_window.Click += new System.EventHandler(this.toolStripButton_window_Click);
            // 
            // toolStripSeparator_down
            // 
            this.toolStripSeparator_down.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator_down.Name = "toolStripSeparator_down";
            this.toolStripSeparator_down.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripButton_down
            // 
            this.toolStripButton_down.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton_down.AutoSize = false;
            this.toolStripButton_down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_down.Image = global::IntegratedMonitor.Properties.Resources.download24;
            this.toolStripButton_down.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_down.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_down.Name = "toolStripButton_down";
            this.toolStripButton_down.Size = new System.Drawing.Size(50, 40);
            this.toolStripButton_down.Text = "toolStripButton1";
            this.toolStripButton_down.ToolTipText = "OPEN";
            this.toolStripButton_down.Click += new System.EventHandler(this.toolStripButton_down_Click);
            // 
            // panel_ma
            // 
            this.panel_ma.Controls.Add(this.panel_main);
            this.panel_ma.Controls.Add(this.toolStrip_controls);
            this.panel_ma.Controls.Add(this.panel_mcsBottom);
            this.panel_ma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ma.Location = new System.Drawing.Point(0, 0);
            this.panel_ma.Margin = new System.Windows.Forms.Padding(0);
            this.panel_ma.Name = "panel_ma";
            this.panel_ma.Size = new System.Drawing.Size(848, 551);
            this.panel_ma.TabIndex = 19;
            // 
            // timer_operTimeOut
            // 
            this.timer_operTimeOut.Interval = 5000;
            this.timer_operTimeOut.Tick += new System.EventHandler(this.timer_operTimeOut_Tick);
            // 
            // McsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel_ma);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "McsPanel";
            this.Size = new System.Drawing.Size(848, 551);
            this.Load += new System.EventHandler(this.McsPanel_Load);
            this.panel_mcsBottom.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.operation.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_hidePanel)).EndInit();
            this.chart.ResumeLayout(false);
            this.panel_chartCtrlPanel.ResumeLayout(false);
            this.panel_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_showPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.toolStrip_controls.ResumeLayout(false);
            this.toolStrip_controls.PerformLayout();
            this.panel_ma.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel_mcsBottom;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage operation;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label_valueMaxMinVolt;
        private System.Windows.Forms.Label label_valueTimeElapsed;
        private System.Windows.Forms.Label label_valueMethod;
        private System.Windows.Forms.Label label_valueSetAmp;
        private System.Windows.Forms.Label label_valueWH;
        private System.Windows.Forms.Label label_valueStartVolt;
        private System.Windows.Forms.Label label_valueAH;
        private System.Windows.Forms.Label label_serial;
        private System.Windows.Forms.Label label_valueSetVolt;
        private System.Windows.Forms.Label label_mcsModel;
        public System.Windows.Forms.TabPage chart;
        private System.Windows.Forms.Panel panel_chartCtrlPanel;
        private System.Windows.Forms.ComboBox comboBox_chartGridInterval;
        private System.Windows.Forms.CheckBox checkBox_visibleHighLow;
        private System.Windows.Forms.Label label_lineMarkAH;
        private System.Windows.Forms.CheckBox checkBox_visibleMark;
        private System.Windows.Forms.CheckBox checkBox_visibleTemp;
        private System.Windows.Forms.CheckBox checkBox_visibleAmp;
        private System.Windows.Forms.Label label_lineMarkVolt;
        private System.Windows.Forms.CheckBox checkBox_visibleVolt;
        private System.Windows.Forms.Label label_lineMarkAmp;
        private System.Windows.Forms.Label label_lineMarkTime;
        private System.Windows.Forms.Panel panel_main;
        private System.Windows.Forms.Button button_zoomBack;
        private System.Windows.Forms.ToolStrip toolStrip_controls;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_R6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_R5;
        private System.Windows.Forms.ToolStripButton toolStripButton_window;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_R1;
        private System.Windows.Forms.ToolStripButton toolStripButton_stop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_R2;
        private System.Windows.Forms.ToolStripButton toolStripButton_pause;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_R3;
        public System.Windows.Forms.ToolStripButton toolStripButton_sync;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_R4;
        private System.Windows.Forms.Button button_zoomFull;
        private System.Windows.Forms.Button button_zoomValid;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_label;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Label label_loading;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton_chart;
        private System.Windows.Forms.ToolStripMenuItem x600ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x768ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x1080ToolStripMenuItem;
        private System.Windows.Forms.Panel panel_ma;
        private System.Windows.Forms.ToolStripButton toolStripButton_start;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_R8;
        private System.Windows.Forms.ToolStripButton toolStripButton_mute;
        public System.Windows.Forms.Timer timer_operTimeOut;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton_pChart;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_p1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_p2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_p3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_r9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_p4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_p5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_p6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_down;
        private System.Windows.Forms.ToolStripButton toolStripButton_down;
        private System.Windows.Forms.Label label_conn;
        private System.Windows.Forms.Label label_tag;
        private System.Windows.Forms.PictureBox pictureBox_showPanel;
        private System.Windows.Forms.PictureBox pictureBox_hidePanel;
        private System.Windows.Forms.ToolStripButton toolStripButton_report;
        private ExLabel label_wh;
        private ExLabel label_maxMin;
        private ExLabel exLabel9;
        private ExLabel exLabel8;
        private ExLabel exLabel7;
        private ExLabel exLabel6;
        private ExLabel exLabel5;
        private ExLabel exLabel4;
        private ExLabel exLabel3;
        private ExLabel exLabel2;
        private ExLabel label_txtTag;
        private ExLabel exLabel1;
        private ExLabel exLabel_timeBar;
        private ExProgressBar progressBar1;
        private ExLabel exLabel10;
        private ExLabel exLabel12;
        private ExLabel exLabel11;
        private ExLabel exLabel13;
        private ExLabel exLabel_timeBar2;
        private ExProgressBar exProgressBar1;
    }
}
