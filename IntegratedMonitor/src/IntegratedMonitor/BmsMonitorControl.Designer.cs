using System.Windows.Forms;
namespace IntegratedMonitor
{
    partial class BmsMonitorControl
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel_mcsBottom;
        private TabControl tabControl1;
        private TabPage oper;
        public TabPage chart;
        private Panel panel_chartCtrlPanel;
        private System.Windows.Forms.CheckBox checkBox_visibleLow;
        private System.Windows.Forms.CheckBox checkBox_visibleLast;
        private System.Windows.Forms.CheckBox checkBox_visibleAvg;
        private System.Windows.Forms.CheckBox checkBox_visibleStart;
        private Panel panel_main;
        private Button button_zoomBack;
        private ToolStrip toolStrip_controls;
        private ToolStripButton toolStripButton_report;
        private ToolStripSeparator toolStripSeparator_R6;
        private ToolStripSeparator toolStripSeparator_R5;
        private ToolStripButton toolStripButton_window;
        private ToolStripButton toolStripButton_start;
        private ToolStripSeparator toolStripSeparator_R1;
        private ToolStripButton toolStripButton_stop;
        private ToolStripSeparator toolStripSeparator_R2;
        private ToolStripButton toolStripButton_pause;
        private ToolStripSeparator toolStripSeparator_R3;
        private System.Windows.Forms.Button button_zoomFull;
        private Panel panel3;
        public System.Windows.Forms.Label label_bmsSetId;
        public System.Windows.Forms.Label label_bmsChannel;
        public System.Windows.Forms.Label label_cellCount;
        public System.Windows.Forms.Label label_minVolt;
        public System.Windows.Forms.Label label_maxVolt;
        private System.Windows.Forms.Label label_fullVolt;
        private System.Windows.Forms.Label label_duration;
        private System.Windows.Forms.RadioButton radioButton_column;
        private System.Windows.Forms.RadioButton radioButton_line;
        private System.Windows.Forms.RadioButton radioButton_table;
        private System.Windows.Forms.CheckBox checkBox_alarm;
        private System.Windows.Forms.CheckBox checkBox_visibleColor;
        private Label label_loading;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private ToolStripDropDownButton toolStripButton_chart;
        private System.Windows.Forms.ToolStripMenuItem x600ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x768ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x1080ToolStripMenuItem;
        private System.Windows.Forms.Label label_AlarmVolt;
        private ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyTextToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator_R7;
        private ToolStripButton toolStripButton_down;
        private ToolStripLabel toolStripLabel_label;
        private System.Windows.Forms.NumericUpDown numericUpDown_alarmV;
        private System.Windows.Forms.NumericUpDown numericUpDown_fullV;
        private System.Windows.Forms.Button button_colorOk;
        private System.Windows.Forms.TabPage cellInfo;
        private System.Windows.Forms.DataGridView dataGridView_cellInfo;
        private Timer timer_showSave;
        private Button button_copyMemo;
        private Button button_clearMemo;
        private DataGridView dataGridView1;
        private Timer timer_autoSaveLog;
        private ToolStripButton toolStripButton_mute;
        private ToolStripSeparator toolStripSeparator_down;
        private Label label_tag;
        private Button button_saveMemo;
        private PictureBox pictureBox_hidePanel;
        private PictureBox pictureBox_showPanel;
        private ImageList imageList1;
        private ExLabel label_txtTag;
        private ExLabel exLabel3;
        private ExLabel exLabel2;
        private ExLabel exLabel6;
        private ExLabel exLabel5;
        private ExLabel exLabel4;
        private ExLabel exLabel9;
        private ExLabel exLabel8;
        private ExLabel exLabel7;
        private ExLabel exLabel11;
        private ExLabel exLabel1;
        private ExLabel exLabel12;
        private ExLabel exLabel10;
        private ExProgressBar progressBar1;
        private ExProgressBar exProgressBar1;
        private Panel panel1;
        private ExProgressBar exProgressBar2;
        private ExLabel exLabel_timeBar;
        private ExLabel exLabel_timeBar2;
        private Panel panel2;
        private ExLabel exLabel_timeBar3;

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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BmsMonitorControl));
            this.panel_mcsBottom = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.oper = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.exLabel_timeBar = new IntegratedMonitor.ExLabel();
            this.progressBar1 = new IntegratedMonitor.ExProgressBar();
            this.exLabel6 = new IntegratedMonitor.ExLabel();
            this.exLabel5 = new IntegratedMonitor.ExLabel();
            this.exLabel4 = new IntegratedMonitor.ExLabel();
            this.exLabel3 = new IntegratedMonitor.ExLabel();
            this.exLabel9 = new IntegratedMonitor.ExLabel();
            this.exLabel8 = new IntegratedMonitor.ExLabel();
            this.exLabel7 = new IntegratedMonitor.ExLabel();
            this.exLabel2 = new IntegratedMonitor.ExLabel();
            this.label_txtTag = new IntegratedMonitor.ExLabel();
            this.pictureBox_hidePanel = new System.Windows.Forms.PictureBox();
            this.label_tag = new System.Windows.Forms.Label();
            this.label_bmsChannel = new System.Windows.Forms.Label();
            this.label_cellCount = new System.Windows.Forms.Label();
            this.label_bmsSetId = new System.Windows.Forms.Label();
            this.label_maxVolt = new System.Windows.Forms.Label();
            this.label_fullVolt = new System.Windows.Forms.Label();
            this.label_minVolt = new System.Windows.Forms.Label();
            this.label_AlarmVolt = new System.Windows.Forms.Label();
            this.label_duration = new System.Windows.Forms.Label();
            this.chart = new System.Windows.Forms.TabPage();
            this.panel_chartCtrlPanel = new System.Windows.Forms.Panel();
            this.exLabel11 = new IntegratedMonitor.ExLabel();
            this.exLabel1 = new IntegratedMonitor.ExLabel();
            this.exLabel12 = new IntegratedMonitor.ExLabel();
            this.exLabel10 = new IntegratedMonitor.ExLabel();
            this.checkBox_visibleStart = new System.Windows.Forms.CheckBox();
            this.numericUpDown_alarmV = new System.Windows.Forms.NumericUpDown();
            this.checkBox_visibleLast = new System.Windows.Forms.CheckBox();
            this.numericUpDown_fullV = new System.Windows.Forms.NumericUpDown();
            this.button_colorOk = new System.Windows.Forms.Button();
            this.checkBox_alarm = new System.Windows.Forms.CheckBox();
            this.checkBox_visibleColor = new System.Windows.Forms.CheckBox();
            this.checkBox_visibleAvg = new System.Windows.Forms.CheckBox();
            this.radioButton_column = new System.Windows.Forms.RadioButton();
            this.radioButton_line = new System.Windows.Forms.RadioButton();
            this.radioButton_table = new System.Windows.Forms.RadioButton();
            this.button_zoomFull = new System.Windows.Forms.Button();
            this.button_zoomBack = new System.Windows.Forms.Button();
            this.checkBox_visibleLow = new System.Windows.Forms.CheckBox();
            this.exLabel_timeBar2 = new IntegratedMonitor.ExLabel();
            this.exProgressBar1 = new IntegratedMonitor.ExProgressBar();
            this.cellInfo = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridView_cellInfo = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_saveMemo = new System.Windows.Forms.Button();
            this.button_copyMemo = new System.Windows.Forms.Button();
            this.button_clearMemo = new System.Windows.Forms.Button();
            this.exLabel_timeBar3 = new IntegratedMonitor.ExLabel();
            this.exProgressBar2 = new IntegratedMonitor.ExProgressBar();
            this.panel_main = new System.Windows.Forms.Panel();
            this.pictureBox_showPanel = new System.Windows.Forms.PictureBox();
            this.label_loading = new System.Windows.Forms.Label();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip_controls = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_start = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_R1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_stop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_R2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_pause = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_R5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_report = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_R6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_chart = new System.Windows.Forms.ToolStripDropDownButton();
            this.x600ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x768ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x1080ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_R7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_mute = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator_R3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_window = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel_label = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator_down = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_down = new System.Windows.Forms.ToolStripButton();
            this.timer_showSave = new System.Windows.Forms.Timer(this.components);
            this.timer_autoSaveLog = new System.Windows.Forms.Timer(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel_mcsBottom.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.oper.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_hidePanel)).BeginInit();
            this.chart.SuspendLayout();
            this.panel_chartCtrlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_alarmV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fullV)).BeginInit();
            this.cellInfo.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_cellInfo)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_showPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip_controls.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_mcsBottom
            // 
            this.panel_mcsBottom.BackColor = System.Drawing.SystemColors.Control;
            this.panel_mcsBottom.Controls.Add(this.tabControl1);
            this.panel_mcsBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_mcsBottom.Location = new System.Drawing.Point(0, 335);
            this.panel_mcsBottom.Name = "panel_mcsBottom";
            this.panel_mcsBottom.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel_mcsBottom.Size = new System.Drawing.Size(1148, 220);
            this.panel_mcsBottom.TabIndex = 16;
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl1.Controls.Add(this.oper);
            this.tabControl1.Controls.Add(this.chart);
            this.tabControl1.Controls.Add(this.cellInfo);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9F);
            this.tabControl1.ItemSize = new System.Drawing.Size(164, 21);
            this.tabControl1.Location = new System.Drawing.Point(0, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1148, 215);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 0;
            // 
            // oper
            // 
            this.oper.Controls.Add(this.panel3);
            this.oper.Location = new System.Drawing.Point(4, 25);
            this.oper.Margin = new System.Windows.Forms.Padding(0);
            this.oper.Name = "oper";
            this.oper.Size = new System.Drawing.Size(1140, 186);
            this.oper.TabIndex = 0;
            this.oper.Text = "Operation";
            this.oper.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.exLabel_timeBar);
            this.panel3.Controls.Add(this.progressBar1);
            this.panel3.Controls.Add(this.exLabel6);
            this.panel3.Controls.Add(this.exLabel5);
            this.panel3.Controls.Add(this.exLabel4);
            this.panel3.Controls.Add(this.exLabel3);
            this.panel3.Controls.Add(this.exLabel9);
            this.panel3.Controls.Add(this.exLabel8);
            this.panel3.Controls.Add(this.exLabel7);
            this.panel3.Controls.Add(this.exLabel2);
            this.panel3.Controls.Add(this.label_txtTag);
            this.panel3.Controls.Add(this.pictureBox_hidePanel);
            this.panel3.Controls.Add(this.label_tag);
            this.panel3.Controls.Add(this.label_bmsChannel);
            this.panel3.Controls.Add(this.label_cellCount);
            this.panel3.Controls.Add(this.label_bmsSetId);
            this.panel3.Controls.Add(this.label_maxVolt);
            this.panel3.Controls.Add(this.label_fullVolt);
            this.panel3.Controls.Add(this.label_minVolt);
            this.panel3.Controls.Add(this.label_AlarmVolt);
            this.panel3.Controls.Add(this.label_duration);
            this.panel3.Font = new System.Drawing.Font("Arial", 9F);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(497, 184);
            this.panel3.TabIndex = 1;
            // 
            // exLabel_timeBar
            // 
            this.exLabel_timeBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.exLabel_timeBar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel_timeBar.Location = new System.Drawing.Point(0, 157);
            this.exLabel_timeBar.Name = "exLabel_timeBar";
            this.exLabel_timeBar.Size = new System.Drawing.Size(495, 15);
            this.exLabel_timeBar.TabIndex = 41;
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
            this.progressBar1.TabIndex = 2;
            this.progressBar1.ChangedValue += new System.Action<int>(this.progressBar1_ChangedValue);
            // 
            // exLabel6
            // 
            this.exLabel6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel6.Location = new System.Drawing.Point(368, 42);
            this.exLabel6.Name = "exLabel6";
            this.exLabel6.Size = new System.Drawing.Size(122, 15);
            this.exLabel6.TabIndex = 2;
            this.exLabel6.Text = "ALARM V";
            this.exLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exLabel5
            // 
            this.exLabel5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel5.Location = new System.Drawing.Point(245, 42);
            this.exLabel5.Name = "exLabel5";
            this.exLabel5.Size = new System.Drawing.Size(122, 15);
            this.exLabel5.TabIndex = 2;
            this.exLabel5.Text = "FULL V";
            this.exLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exLabel4
            // 
            this.exLabel4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel4.Location = new System.Drawing.Point(165, 42);
            this.exLabel4.Name = "exLabel4";
            this.exLabel4.Size = new System.Drawing.Size(79, 15);
            this.exLabel4.TabIndex = 2;
            this.exLabel4.Text = "DEVICES";
            this.exLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exLabel3
            // 
            this.exLabel3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel3.Location = new System.Drawing.Point(85, 42);
            this.exLabel3.Name = "exLabel3";
            this.exLabel3.Size = new System.Drawing.Size(79, 15);
            this.exLabel3.TabIndex = 2;
            this.exLabel3.Text = "CHANNEL";
            this.exLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exLabel9
            // 
            this.exLabel9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel9.Location = new System.Drawing.Point(245, 78);
            this.exLabel9.Name = "exLabel9";
            this.exLabel9.Size = new System.Drawing.Size(245, 15);
            this.exLabel9.TabIndex = 2;
            this.exLabel9.Text = "TIME";
            this.exLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exLabel8
            // 
            this.exLabel8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel8.Location = new System.Drawing.Point(125, 78);
            this.exLabel8.Name = "exLabel8";
            this.exLabel8.Size = new System.Drawing.Size(119, 15);
            this.exLabel8.TabIndex = 2;
            this.exLabel8.Text = "MIN V";
            this.exLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exLabel7
            // 
            this.exLabel7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel7.Location = new System.Drawing.Point(5, 78);
            this.exLabel7.Name = "exLabel7";
            this.exLabel7.Size = new System.Drawing.Size(119, 15);
            this.exLabel7.TabIndex = 2;
            this.exLabel7.Text = "MAX V";
            this.exLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exLabel2
            // 
            this.exLabel2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel2.Location = new System.Drawing.Point(5, 42);
            this.exLabel2.Name = "exLabel2";
            this.exLabel2.Size = new System.Drawing.Size(79, 15);
            this.exLabel2.TabIndex = 2;
            this.exLabel2.Text = "SET ID";
            this.exLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_txtTag
            // 
            this.label_txtTag.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_txtTag.Location = new System.Drawing.Point(5, 5);
            this.label_txtTag.Name = "label_txtTag";
            this.label_txtTag.Size = new System.Drawing.Size(451, 15);
            this.label_txtTag.TabIndex = 2;
            this.label_txtTag.Text = "TAG";
            this.label_txtTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_hidePanel
            // 
            this.pictureBox_hidePanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_hidePanel.Image = global::IntegratedMonitor.Properties.Resources.ex128;
            this.pictureBox_hidePanel.Location = new System.Drawing.Point(465, 5);
            this.pictureBox_hidePanel.Name = "pictureBox_hidePanel";
            this.pictureBox_hidePanel.Size = new System.Drawing.Size(25, 25);
            this.pictureBox_hidePanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_hidePanel.TabIndex = 2;
            this.pictureBox_hidePanel.TabStop = false;
            this.pictureBox_hidePanel.Click += new System.EventHandler(this.pictureBox_hidePanel_Click);
            // 
            // label_tag
            // 
            this.label_tag.BackColor = System.Drawing.Color.Transparent;
            this.label_tag.Font = new System.Drawing.Font("Arial", 9F);
            this.label_tag.ForeColor = System.Drawing.Color.Red;
            this.label_tag.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_tag.Location = new System.Drawing.Point(5, 21);
            this.label_tag.Margin = new System.Windows.Forms.Padding(0);
            this.label_tag.Name = "label_tag";
            this.label_tag.Size = new System.Drawing.Size(451, 16);
            this.label_tag.TabIndex = 40;
            this.label_tag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_bmsChannel
            // 
            this.label_bmsChannel.BackColor = System.Drawing.Color.Transparent;
            this.label_bmsChannel.Font = new System.Drawing.Font("Arial", 9F);
            this.label_bmsChannel.ForeColor = System.Drawing.Color.Black;
            this.label_bmsChannel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_bmsChannel.Location = new System.Drawing.Point(85, 58);
            this.label_bmsChannel.Margin = new System.Windows.Forms.Padding(0);
            this.label_bmsChannel.Name = "label_bmsChannel";
            this.label_bmsChannel.Size = new System.Drawing.Size(79, 15);
            this.label_bmsChannel.TabIndex = 1;
            this.label_bmsChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_cellCount
            // 
            this.label_cellCount.BackColor = System.Drawing.Color.Transparent;
            this.label_cellCount.Font = new System.Drawing.Font("Arial", 9F);
            this.label_cellCount.ForeColor = System.Drawing.Color.Black;
            this.label_cellCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_cellCount.Location = new System.Drawing.Point(165, 58);
            this.label_cellCount.Margin = new System.Windows.Forms.Padding(0);
            this.label_cellCount.Name = "label_cellCount";
            this.label_cellCount.Size = new System.Drawing.Size(79, 15);
            this.label_cellCount.TabIndex = 1;
            this.label_cellCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_bmsSetId
            // 
            this.label_bmsSetId.BackColor = System.Drawing.Color.Transparent;
            this.label_bmsSetId.Font = new System.Drawing.Font("Arial", 9F);
            this.label_bmsSetId.ForeColor = System.Drawing.Color.Black;
            this.label_bmsSetId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_bmsSetId.Location = new System.Drawing.Point(5, 58);
            this.label_bmsSetId.Margin = new System.Windows.Forms.Padding(0);
            this.label_bmsSetId.Name = "label_bmsSetId";
            this.label_bmsSetId.Size = new System.Drawing.Size(79, 15);
            this.label_bmsSetId.TabIndex = 6;
            this.label_bmsSetId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_maxVolt
            // 
            this.label_maxVolt.BackColor = System.Drawing.Color.Transparent;
            this.label_maxVolt.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_maxVolt.ForeColor = System.Drawing.Color.Black;
            this.label_maxVolt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_maxVolt.Location = new System.Drawing.Point(5, 94);
            this.label_maxVolt.Margin = new System.Windows.Forms.Padding(0);
            this.label_maxVolt.Name = "label_maxVolt";
            this.label_maxVolt.Size = new System.Drawing.Size(119, 27);
            this.label_maxVolt.TabIndex = 1;
            this.label_maxVolt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_fullVolt
            // 
            this.label_fullVolt.BackColor = System.Drawing.Color.Transparent;
            this.label_fullVolt.Font = new System.Drawing.Font("Arial", 9F);
            this.label_fullVolt.ForeColor = System.Drawing.Color.Black;
            this.label_fullVolt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_fullVolt.Location = new System.Drawing.Point(245, 58);
            this.label_fullVolt.Margin = new System.Windows.Forms.Padding(0);
            this.label_fullVolt.Name = "label_fullVolt";
            this.label_fullVolt.Size = new System.Drawing.Size(122, 15);
            this.label_fullVolt.TabIndex = 3;
            this.label_fullVolt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_minVolt
            // 
            this.label_minVolt.BackColor = System.Drawing.Color.Transparent;
            this.label_minVolt.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_minVolt.ForeColor = System.Drawing.Color.Black;
            this.label_minVolt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_minVolt.Location = new System.Drawing.Point(125, 94);
            this.label_minVolt.Margin = new System.Windows.Forms.Padding(0);
            this.label_minVolt.Name = "label_minVolt";
            this.label_minVolt.Size = new System.Drawing.Size(119, 27);
            this.label_minVolt.TabIndex = 3;
            this.label_minVolt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_AlarmVolt
            // 
            this.label_AlarmVolt.BackColor = System.Drawing.Color.Transparent;
            this.label_AlarmVolt.Font = new System.Drawing.Font("Arial", 9F);
            this.label_AlarmVolt.ForeColor = System.Drawing.Color.Black;
            this.label_AlarmVolt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_AlarmVolt.Location = new System.Drawing.Point(368, 58);
            this.label_AlarmVolt.Margin = new System.Windows.Forms.Padding(0);
            this.label_AlarmVolt.Name = "label_AlarmVolt";
            this.label_AlarmVolt.Size = new System.Drawing.Size(122, 15);
            this.label_AlarmVolt.TabIndex = 3;
            this.label_AlarmVolt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_duration
            // 
            this.label_duration.BackColor = System.Drawing.Color.Transparent;
            this.label_duration.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_duration.ForeColor = System.Drawing.Color.Black;
            this.label_duration.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_duration.Location = new System.Drawing.Point(245, 94);
            this.label_duration.Margin = new System.Windows.Forms.Padding(0);
            this.label_duration.Name = "label_duration";
            this.label_duration.Size = new System.Drawing.Size(245, 27);
            this.label_duration.TabIndex = 5;
            this.label_duration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chart
            // 
            this.chart.Controls.Add(this.panel_chartCtrlPanel);
            this.chart.Location = new System.Drawing.Point(4, 25);
            this.chart.Name = "chart";
            this.chart.Size = new System.Drawing.Size(1140, 186);
            this.chart.TabIndex = 3;
            this.chart.Text = "Chart";
            this.chart.UseVisualStyleBackColor = true;
            // 
            // panel_chartCtrlPanel
            // 
            this.panel_chartCtrlPanel.BackColor = System.Drawing.Color.White;
            this.panel_chartCtrlPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_chartCtrlPanel.Controls.Add(this.exLabel11);
            this.panel_chartCtrlPanel.Controls.Add(this.exLabel1);
            this.panel_chartCtrlPanel.Controls.Add(this.exLabel12);
            this.panel_chartCtrlPanel.Controls.Add(this.exLabel10);
            this.panel_chartCtrlPanel.Controls.Add(this.checkBox_visibleStart);
            this.panel_chartCtrlPanel.Controls.Add(this.numericUpDown_alarmV);
            this.panel_chartCtrlPanel.Controls.Add(this.checkBox_visibleLast);
            this.panel_chartCtrlPanel.Controls.Add(this.numericUpDown_fullV);
            this.panel_chartCtrlPanel.Controls.Add(this.button_colorOk);
            this.panel_chartCtrlPanel.Controls.Add(this.checkBox_alarm);
            this.panel_chartCtrlPanel.Controls.Add(this.checkBox_visibleColor);
            this.panel_chartCtrlPanel.Controls.Add(this.checkBox_visibleAvg);
            this.panel_chartCtrlPanel.Controls.Add(this.radioButton_column);
            this.panel_chartCtrlPanel.Controls.Add(this.radioButton_line);
            this.panel_chartCtrlPanel.Controls.Add(this.radioButton_table);
            this.panel_chartCtrlPanel.Controls.Add(this.button_zoomFull);
            this.panel_chartCtrlPanel.Controls.Add(this.button_zoomBack);
            this.panel_chartCtrlPanel.Controls.Add(this.checkBox_visibleLow);
            this.panel_chartCtrlPanel.Controls.Add(this.exLabel_timeBar2);
            this.panel_chartCtrlPanel.Controls.Add(this.exProgressBar1);
            this.panel_chartCtrlPanel.Font = new System.Drawing.Font("Arial", 9F);
            this.panel_chartCtrlPanel.Location = new System.Drawing.Point(0, 0);
            this.panel_chartCtrlPanel.Name = "panel_chartCtrlPanel";
            this.panel_chartCtrlPanel.Size = new System.Drawing.Size(497, 184);
            this.panel_chartCtrlPanel.TabIndex = 67;
            // 
            // exLabel11
            // 
            this.exLabel11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel11.Location = new System.Drawing.Point(247, 5);
            this.exLabel11.Name = "exLabel11";
            this.exLabel11.Size = new System.Drawing.Size(120, 15);
            this.exLabel11.TabIndex = 2;
            this.exLabel11.Text = "VISION";
            this.exLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exLabel1
            // 
            this.exLabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel1.Location = new System.Drawing.Point(126, 5);
            this.exLabel1.Name = "exLabel1";
            this.exLabel1.Size = new System.Drawing.Size(120, 15);
            this.exLabel1.TabIndex = 2;
            this.exLabel1.Text = "COLOR";
            this.exLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exLabel12
            // 
            this.exLabel12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel12.Location = new System.Drawing.Point(368, 5);
            this.exLabel12.Name = "exLabel12";
            this.exLabel12.Size = new System.Drawing.Size(120, 15);
            this.exLabel12.TabIndex = 2;
            this.exLabel12.Text = "ZOOM OUT";
            this.exLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exLabel10
            // 
            this.exLabel10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel10.Location = new System.Drawing.Point(5, 5);
            this.exLabel10.Name = "exLabel10";
            this.exLabel10.Size = new System.Drawing.Size(120, 15);
            this.exLabel10.TabIndex = 2;
            this.exLabel10.Text = "TYPE";
            this.exLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_visibleStart
            // 
            this.checkBox_visibleStart.BackColor = System.Drawing.Color.White;
            this.checkBox_visibleStart.Checked = true;
            this.checkBox_visibleStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_visibleStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_visibleStart.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_visibleStart.ForeColor = System.Drawing.Color.Black;
            this.checkBox_visibleStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_visibleStart.Location = new System.Drawing.Point(249, 92);
            this.checkBox_visibleStart.Name = "checkBox_visibleStart";
            this.checkBox_visibleStart.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_visibleStart.Size = new System.Drawing.Size(71, 21);
            this.checkBox_visibleStart.TabIndex = 59;
            this.checkBox_visibleStart.Tag = "Start volt";
            this.checkBox_visibleStart.Text = "Start";
            this.checkBox_visibleStart.UseVisualStyleBackColor = false;
            this.checkBox_visibleStart.CheckedChanged += new System.EventHandler(this.checkBox_visibleStart_CheckedChanged);
            // 
            // numericUpDown_alarmV
            // 
            this.numericUpDown_alarmV.BackColor = System.Drawing.Color.Red;
            this.numericUpDown_alarmV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_alarmV.DecimalPlaces = 2;
            this.numericUpDown_alarmV.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_alarmV.Location = new System.Drawing.Point(133, 59);
            this.numericUpDown_alarmV.Maximum = new decimal(new int[] {
            9998,
            0,
            0,
            131072});
            this.numericUpDown_alarmV.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_alarmV.Name = "numericUpDown_alarmV";
            this.numericUpDown_alarmV.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_alarmV.TabIndex = 15;
            this.numericUpDown_alarmV.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_alarmV.ValueChanged += new System.EventHandler(this.numericUpDown_alarmV_ValueChanged);
            // 
            // checkBox_visibleLast
            // 
            this.checkBox_visibleLast.BackColor = System.Drawing.Color.White;
            this.checkBox_visibleLast.Checked = true;
            this.checkBox_visibleLast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_visibleLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_visibleLast.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_visibleLast.ForeColor = System.Drawing.Color.Black;
            this.checkBox_visibleLast.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_visibleLast.Location = new System.Drawing.Point(249, 47);
            this.checkBox_visibleLast.Name = "checkBox_visibleLast";
            this.checkBox_visibleLast.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_visibleLast.Size = new System.Drawing.Size(71, 21);
            this.checkBox_visibleLast.TabIndex = 61;
            this.checkBox_visibleLast.Tag = "End volt";
            this.checkBox_visibleLast.Text = "End";
            this.checkBox_visibleLast.UseVisualStyleBackColor = false;
            this.checkBox_visibleLast.CheckedChanged += new System.EventHandler(this.checkBox_visibleStart_CheckedChanged);
            // 
            // numericUpDown_fullV
            // 
            this.numericUpDown_fullV.BackColor = System.Drawing.Color.YellowGreen;
            this.numericUpDown_fullV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown_fullV.DecimalPlaces = 2;
            this.numericUpDown_fullV.ForeColor = System.Drawing.Color.White;
            this.numericUpDown_fullV.Location = new System.Drawing.Point(133, 30);
            this.numericUpDown_fullV.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.numericUpDown_fullV.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            this.numericUpDown_fullV.Name = "numericUpDown_fullV";
            this.numericUpDown_fullV.Size = new System.Drawing.Size(77, 21);
            this.numericUpDown_fullV.TabIndex = 15;
            this.numericUpDown_fullV.Value = new decimal(new int[] {
            2,
            0,
            0,
            131072});
            this.numericUpDown_fullV.ValueChanged += new System.EventHandler(this.numericUpDown_fullV_ValueChanged);
            // 
            // button_colorOk
            // 
            this.button_colorOk.BackColor = System.Drawing.Color.White;
            this.button_colorOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_colorOk.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_colorOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_colorOk.Location = new System.Drawing.Point(133, 88);
            this.button_colorOk.Name = "button_colorOk";
            this.button_colorOk.Size = new System.Drawing.Size(77, 33);
            this.button_colorOk.TabIndex = 0;
            this.button_colorOk.Text = "OK";
            this.button_colorOk.UseVisualStyleBackColor = false;
            this.button_colorOk.Click += new System.EventHandler(this.button_colorOk_Click);
            // 
            // checkBox_alarm
            // 
            this.checkBox_alarm.BackColor = System.Drawing.Color.White;
            this.checkBox_alarm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_alarm.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_alarm.ForeColor = System.Drawing.Color.Black;
            this.checkBox_alarm.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_alarm.Location = new System.Drawing.Point(249, 136);
            this.checkBox_alarm.Name = "checkBox_alarm";
            this.checkBox_alarm.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_alarm.Size = new System.Drawing.Size(71, 21);
            this.checkBox_alarm.TabIndex = 60;
            this.checkBox_alarm.Text = "Alarm";
            this.checkBox_alarm.UseVisualStyleBackColor = false;
            this.checkBox_alarm.CheckedChanged += new System.EventHandler(this.checkBox_alarm_CheckedChanged);
            // 
            // checkBox_visibleColor
            // 
            this.checkBox_visibleColor.BackColor = System.Drawing.Color.White;
            this.checkBox_visibleColor.Checked = true;
            this.checkBox_visibleColor.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_visibleColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_visibleColor.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_visibleColor.ForeColor = System.Drawing.Color.Black;
            this.checkBox_visibleColor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_visibleColor.Location = new System.Drawing.Point(249, 114);
            this.checkBox_visibleColor.Name = "checkBox_visibleColor";
            this.checkBox_visibleColor.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_visibleColor.Size = new System.Drawing.Size(71, 21);
            this.checkBox_visibleColor.TabIndex = 60;
            this.checkBox_visibleColor.Text = "Color";
            this.checkBox_visibleColor.UseVisualStyleBackColor = false;
            this.checkBox_visibleColor.CheckedChanged += new System.EventHandler(this.checkBox_visibleColor_CheckedChanged);
            // 
            // checkBox_visibleAvg
            // 
            this.checkBox_visibleAvg.BackColor = System.Drawing.Color.White;
            this.checkBox_visibleAvg.Checked = true;
            this.checkBox_visibleAvg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_visibleAvg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_visibleAvg.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_visibleAvg.ForeColor = System.Drawing.Color.Black;
            this.checkBox_visibleAvg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_visibleAvg.Location = new System.Drawing.Point(249, 25);
            this.checkBox_visibleAvg.Name = "checkBox_visibleAvg";
            this.checkBox_visibleAvg.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_visibleAvg.Size = new System.Drawing.Size(71, 21);
            this.checkBox_visibleAvg.TabIndex = 60;
            this.checkBox_visibleAvg.Tag = "Average volt";
            this.checkBox_visibleAvg.Text = "Avg";
            this.checkBox_visibleAvg.UseVisualStyleBackColor = false;
            this.checkBox_visibleAvg.CheckedChanged += new System.EventHandler(this.checkBox_visibleStart_CheckedChanged);
            // 
            // radioButton_column
            // 
            this.radioButton_column.AutoSize = true;
            this.radioButton_column.BackColor = System.Drawing.Color.White;
            this.radioButton_column.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_column.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_column.Location = new System.Drawing.Point(8, 82);
            this.radioButton_column.Name = "radioButton_column";
            this.radioButton_column.Size = new System.Drawing.Size(68, 19);
            this.radioButton_column.TabIndex = 75;
            this.radioButton_column.Text = "Column";
            this.radioButton_column.UseVisualStyleBackColor = false;
            this.radioButton_column.CheckedChanged += new System.EventHandler(this.radioButton_column_CheckedChanged);
            // 
            // radioButton_line
            // 
            this.radioButton_line.AutoSize = true;
            this.radioButton_line.BackColor = System.Drawing.Color.White;
            this.radioButton_line.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_line.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_line.Location = new System.Drawing.Point(8, 55);
            this.radioButton_line.Name = "radioButton_line";
            this.radioButton_line.Size = new System.Drawing.Size(48, 19);
            this.radioButton_line.TabIndex = 75;
            this.radioButton_line.Text = "Line";
            this.radioButton_line.UseVisualStyleBackColor = false;
            this.radioButton_line.CheckedChanged += new System.EventHandler(this.radioButton_line_CheckedChanged);
            // 
            // radioButton_table
            // 
            this.radioButton_table.AutoSize = true;
            this.radioButton_table.BackColor = System.Drawing.Color.White;
            this.radioButton_table.Checked = true;
            this.radioButton_table.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_table.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_table.Location = new System.Drawing.Point(8, 27);
            this.radioButton_table.Name = "radioButton_table";
            this.radioButton_table.Size = new System.Drawing.Size(54, 19);
            this.radioButton_table.TabIndex = 75;
            this.radioButton_table.TabStop = true;
            this.radioButton_table.Text = "Table";
            this.radioButton_table.UseVisualStyleBackColor = false;
            this.radioButton_table.CheckedChanged += new System.EventHandler(this.radioButton_table_CheckedChanged);
            // 
            // button_zoomFull
            // 
            this.button_zoomFull.BackColor = System.Drawing.Color.White;
            this.button_zoomFull.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_zoomFull.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_zoomFull.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_zoomFull.Location = new System.Drawing.Point(374, 71);
            this.button_zoomFull.Name = "button_zoomFull";
            this.button_zoomFull.Size = new System.Drawing.Size(77, 33);
            this.button_zoomFull.TabIndex = 0;
            this.button_zoomFull.Text = "Full scale";
            this.button_zoomFull.UseVisualStyleBackColor = false;
            this.button_zoomFull.Click += new System.EventHandler(this.button_zoomFull_Click);
            // 
            // button_zoomBack
            // 
            this.button_zoomBack.BackColor = System.Drawing.Color.White;
            this.button_zoomBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_zoomBack.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_zoomBack.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_zoomBack.Location = new System.Drawing.Point(374, 30);
            this.button_zoomBack.Name = "button_zoomBack";
            this.button_zoomBack.Size = new System.Drawing.Size(77, 33);
            this.button_zoomBack.TabIndex = 0;
            this.button_zoomBack.Text = "Back step";
            this.button_zoomBack.UseVisualStyleBackColor = false;
            this.button_zoomBack.Click += new System.EventHandler(this.button_zoomBack_Click);
            // 
            // checkBox_visibleLow
            // 
            this.checkBox_visibleLow.BackColor = System.Drawing.Color.White;
            this.checkBox_visibleLow.Checked = true;
            this.checkBox_visibleLow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_visibleLow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_visibleLow.Font = new System.Drawing.Font("Arial", 9F);
            this.checkBox_visibleLow.ForeColor = System.Drawing.Color.Black;
            this.checkBox_visibleLow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.checkBox_visibleLow.Location = new System.Drawing.Point(249, 69);
            this.checkBox_visibleLow.Name = "checkBox_visibleLow";
            this.checkBox_visibleLow.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBox_visibleLow.Size = new System.Drawing.Size(71, 21);
            this.checkBox_visibleLow.TabIndex = 62;
            this.checkBox_visibleLow.Tag = "Lowest volt";
            this.checkBox_visibleLow.Text = "Lowest";
            this.checkBox_visibleLow.UseVisualStyleBackColor = false;
            this.checkBox_visibleLow.CheckedChanged += new System.EventHandler(this.checkBox_visibleStart_CheckedChanged);
            // 
            // exLabel_timeBar2
            // 
            this.exLabel_timeBar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.exLabel_timeBar2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel_timeBar2.Location = new System.Drawing.Point(0, 157);
            this.exLabel_timeBar2.Name = "exLabel_timeBar2";
            this.exLabel_timeBar2.Size = new System.Drawing.Size(495, 15);
            this.exLabel_timeBar2.TabIndex = 77;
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
            this.exProgressBar1.TabIndex = 76;
            // 
            // cellInfo
            // 
            this.cellInfo.Controls.Add(this.panel1);
            this.cellInfo.Location = new System.Drawing.Point(4, 25);
            this.cellInfo.Name = "cellInfo";
            this.cellInfo.Padding = new System.Windows.Forms.Padding(3);
            this.cellInfo.Size = new System.Drawing.Size(1140, 186);
            this.cellInfo.TabIndex = 4;
            this.cellInfo.Text = "Memo";
            this.cellInfo.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.dataGridView_cellInfo);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.exLabel_timeBar3);
            this.panel1.Controls.Add(this.exProgressBar2);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(497, 184);
            this.panel1.TabIndex = 10;
            // 
            // dataGridView_cellInfo
            // 
            this.dataGridView_cellInfo.AllowUserToAddRows = false;
            this.dataGridView_cellInfo.AllowUserToDeleteRows = false;
            this.dataGridView_cellInfo.AllowUserToOrderColumns = true;
            this.dataGridView_cellInfo.AllowUserToResizeColumns = false;
            this.dataGridView_cellInfo.AllowUserToResizeRows = false;
            this.dataGridView_cellInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_cellInfo.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView_cellInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_cellInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_cellInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_cellInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_cellInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_cellInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_cellInfo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView_cellInfo.EnableHeadersVisualStyles = false;
            this.dataGridView_cellInfo.GridColor = System.Drawing.Color.White;
            this.dataGridView_cellInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_cellInfo.MultiSelect = false;
            this.dataGridView_cellInfo.Name = "dataGridView_cellInfo";
            this.dataGridView_cellInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridView_cellInfo.RowHeadersVisible = false;
            this.dataGridView_cellInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView_cellInfo.RowTemplate.Height = 23;
            this.dataGridView_cellInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_cellInfo.ShowCellErrors = false;
            this.dataGridView_cellInfo.ShowCellToolTips = false;
            this.dataGridView_cellInfo.ShowEditingIcon = false;
            this.dataGridView_cellInfo.ShowRowErrors = false;
            this.dataGridView_cellInfo.Size = new System.Drawing.Size(435, 157);
            this.dataGridView_cellInfo.TabIndex = 1;
            this.dataGridView_cellInfo.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_cellInfo_CellPainting);
            this.dataGridView_cellInfo.MouseLeave += new System.EventHandler(this.dataGridView_cellInfo_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.button_saveMemo);
            this.panel2.Controls.Add(this.button_copyMemo);
            this.panel2.Controls.Add(this.button_clearMemo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(435, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(60, 157);
            this.panel2.TabIndex = 11;
            // 
            // button_saveMemo
            // 
            this.button_saveMemo.BackColor = System.Drawing.Color.White;
            this.button_saveMemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_saveMemo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_saveMemo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_saveMemo.Location = new System.Drawing.Point(3, 108);
            this.button_saveMemo.Name = "button_saveMemo";
            this.button_saveMemo.Size = new System.Drawing.Size(54, 48);
            this.button_saveMemo.TabIndex = 9;
            this.button_saveMemo.Text = "Save";
            this.button_saveMemo.UseVisualStyleBackColor = false;
            this.button_saveMemo.Click += new System.EventHandler(this.button_saveMemo_Click);
            // 
            // button_copyMemo
            // 
            this.button_copyMemo.BackColor = System.Drawing.Color.White;
            this.button_copyMemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_copyMemo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_copyMemo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_copyMemo.Location = new System.Drawing.Point(3, 57);
            this.button_copyMemo.Name = "button_copyMemo";
            this.button_copyMemo.Size = new System.Drawing.Size(54, 48);
            this.button_copyMemo.TabIndex = 9;
            this.button_copyMemo.Text = "Copy";
            this.button_copyMemo.UseVisualStyleBackColor = false;
            this.button_copyMemo.Click += new System.EventHandler(this.button_copy_Click);
            // 
            // button_clearMemo
            // 
            this.button_clearMemo.BackColor = System.Drawing.Color.White;
            this.button_clearMemo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_clearMemo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_clearMemo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_clearMemo.Location = new System.Drawing.Point(3, 2);
            this.button_clearMemo.Name = "button_clearMemo";
            this.button_clearMemo.Size = new System.Drawing.Size(54, 52);
            this.button_clearMemo.TabIndex = 9;
            this.button_clearMemo.Text = "Clear";
            this.button_clearMemo.UseVisualStyleBackColor = false;
            this.button_clearMemo.Click += new System.EventHandler(this.button_clearMemo_Click);
            // 
            // exLabel_timeBar3
            // 
            this.exLabel_timeBar3.BackColor = System.Drawing.Color.White;
            this.exLabel_timeBar3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.exLabel_timeBar3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exLabel_timeBar3.Location = new System.Drawing.Point(0, 157);
            this.exLabel_timeBar3.Name = "exLabel_timeBar3";
            this.exLabel_timeBar3.Size = new System.Drawing.Size(495, 15);
            this.exLabel_timeBar3.TabIndex = 78;
            this.exLabel_timeBar3.Text = "TIME BAR";
            this.exLabel_timeBar3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // exProgressBar2
            // 
            this.exProgressBar2.BackColor = System.Drawing.Color.White;
            this.exProgressBar2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.exProgressBar2.ForeColor = System.Drawing.Color.MediumSeaGreen;
            this.exProgressBar2.Location = new System.Drawing.Point(0, 172);
            this.exProgressBar2.Name = "exProgressBar2";
            this.exProgressBar2.Size = new System.Drawing.Size(495, 10);
            this.exProgressBar2.TabIndex = 77;
            // 
            // panel_main
            // 
            this.panel_main.BackColor = System.Drawing.Color.LightGray;
            this.panel_main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_main.Controls.Add(this.pictureBox_showPanel);
            this.panel_main.Controls.Add(this.label_loading);
            this.panel_main.Controls.Add(this.chart2);
            this.panel_main.Controls.Add(this.dataGridView1);
            this.panel_main.Controls.Add(this.chart1);
            this.panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main.Location = new System.Drawing.Point(0, 52);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(1148, 283);
            this.panel_main.TabIndex = 17;
            // 
            // pictureBox_showPanel
            // 
            this.pictureBox_showPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox_showPanel.BackColor = System.Drawing.Color.White;
            this.pictureBox_showPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_showPanel.Image = global::IntegratedMonitor.Properties.Resources.tabs_outline;
            this.pictureBox_showPanel.Location = new System.Drawing.Point(4, 251);
            this.pictureBox_showPanel.Name = "pictureBox_showPanel";
            this.pictureBox_showPanel.Size = new System.Drawing.Size(25, 25);
            this.pictureBox_showPanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_showPanel.TabIndex = 2;
            this.pictureBox_showPanel.TabStop = false;
            this.pictureBox_showPanel.Visible = false;
            this.pictureBox_showPanel.Click += new System.EventHandler(this.pictureBox_showPanel_Click);
            // 
            // label_loading
            // 
            this.label_loading.BackColor = System.Drawing.Color.White;
            this.label_loading.Font = new System.Drawing.Font("Arial", 15F);
            this.label_loading.Image = global::IntegratedMonitor.Properties.Resources.loading_gray50;
            this.label_loading.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_loading.Location = new System.Drawing.Point(460, 4);
            this.label_loading.Name = "label_loading";
            this.label_loading.Size = new System.Drawing.Size(148, 132);
            this.label_loading.TabIndex = 14;
            this.label_loading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chart2
            // 
            this.chart2.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.None;
            chartArea1.Name = "ChartArea1";
            this.chart2.ChartAreas.Add(chartArea1);
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Name = "Legend1";
            this.chart2.Legends.Add(legend1);
            this.chart2.Location = new System.Drawing.Point(303, 4);
            this.chart2.Name = "chart2";
            this.chart2.Size = new System.Drawing.Size(151, 132);
            this.chart2.TabIndex = 13;
            this.chart2.Text = "chart2";
            this.chart2.TextAntiAliasingQuality = System.Windows.Forms.DataVisualization.Charting.TextAntiAliasingQuality.Normal;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.LightGray;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.ColumnHeadersHeight = 30;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(11, 4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = null;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new System.Drawing.Size(138, 132);
            this.dataGridView1.TabIndex = 11;
            this.dataGridView1.TabStop = false;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseLeave);
            this.dataGridView1.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseMove);
            this.dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseUp);
            // 
            // chart1
            // 
            this.chart1.AntiAliasing = System.Windows.Forms.DataVisualization.Charting.AntiAliasingStyles.None;
            chartArea2.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea2);
            legend2.Alignment = System.Drawing.StringAlignment.Center;
            legend2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend2.Name = "Legend1";
            this.chart1.Legends.Add(legend2);
            this.chart1.Location = new System.Drawing.Point(155, 4);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(142, 132);
            this.chart1.TabIndex = 12;
            this.chart1.Text = "chart1";
            this.chart1.TextAntiAliasingQuality = System.Windows.Forms.DataVisualization.Charting.TextAntiAliasingQuality.Normal;
            this.chart1.CursorPositionChanged += new System.EventHandler<System.Windows.Forms.DataVisualization.Charting.CursorEventArgs>(this.chart1_CursorPositionChanged);
            this.chart1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart1_MouseClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyTextToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(103, 26);
            this.contextMenuStrip1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.contextMenuStrip1_MouseClick);
            // 
            // copyTextToolStripMenuItem
            // 
            this.copyTextToolStripMenuItem.Name = "copyTextToolStripMenuItem";
            this.copyTextToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.copyTextToolStripMenuItem.Text = "Copy";
            this.copyTextToolStripMenuItem.Click += new System.EventHandler(this.copyTextToolStripMenuItem_Click);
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
            this.toolStripSeparator_R5,
            this.toolStripButton_report,
            this.toolStripSeparator_R6,
            this.toolStripButton_chart,
            this.toolStripSeparator_R7,
            this.toolStripButton_mute,
            this.toolStripSeparator_R3,
            this.toolStripButton_window,
            this.toolStripLabel_label,
            this.toolStripSeparator_down,
            this.toolStripButton_down});
            this.toolStrip_controls.Location = new System.Drawing.Point(0, 0);
            this.toolStrip_controls.Name = "toolStrip_controls";
            this.toolStrip_controls.Size = new System.Drawing.Size(1148, 52);
            this.toolStrip_controls.TabIndex = 0;
            this.toolStrip_controls.Text = "toolStrip1";
            // 
            // toolStripButton_start
            // 
            this.toolStripButton_start.AutoSize = false;
            this.toolStripButton_start.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_start.Image = global::IntegratedMonitor.Properties.Resources.paly_black_32;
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
            this.toolStripButton_stop.Image = global::IntegratedMonitor.Properties.Resources.stop_black_32;
            this.toolStripButton_stop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_stop.Name = "toolStripButton_stop";
            this.toolStripButton_stop.Size = new System.Drawing.Size(50, 40);
            this.toolStripButton_stop.Text = "toolStripButton1";
            this.toolStripButton_stop.ToolTipText = "STOP";
            this.toolStripButton_stop.Click += new System.EventHandler(this.toolStripButton_stop_Click);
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
            this.toolStripButton_pause.Image = global::IntegratedMonitor.Properties.Resources.pause_black_32;
            this.toolStripButton_pause.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_pause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_pause.Name = "toolStripButton_pause";
            this.toolStripButton_pause.Size = new System.Drawing.Size(50, 40);
            this.toolStripButton_pause.Text = "toolStripButton1";
            this.toolStripButton_pause.ToolTipText = "PAUSE or RESUME";
            this.toolStripButton_pause.Click += new System.EventHandler(this.toolStripButton_pause_Click);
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
            this.toolStripButton_report.Image = global::IntegratedMonitor.Properties.Resources.print_black_32;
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
            // toolStripButton_chart
            // 
            this.toolStripButton_chart.AutoSize = false;
            this.toolStripButton_chart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_chart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.x600ToolStripMenuItem,
            this.x768ToolStripMenuItem,
            this.x1080ToolStripMenuItem});
            this.toolStripButton_chart.Image = global::IntegratedMonitor.Properties.Resources.clip_black_32;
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
            // toolStripSeparator_R7
            // 
            this.toolStripSeparator_R7.Name = "toolStripSeparator_R7";
            this.toolStripSeparator_R7.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripButton_mute
            // 
            this.toolStripButton_mute.AutoSize = false;
            this.toolStripButton_mute.CheckOnClick = true;
            this.toolStripButton_mute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_mute.Image = global::IntegratedMonitor.Properties.Resources.speakerOn_black_32;
            this.toolStripButton_mute.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_mute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_mute.Name = "toolStripButton_mute";
            this.toolStripButton_mute.Size = new System.Drawing.Size(50, 40);
            this.toolStripButton_mute.Text = "toolStripButton1";
            this.toolStripButton_mute.ToolTipText = "Event sound of reaching a alarm voltage";
            this.toolStripButton_mute.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator_R3
            // 
            this.toolStripSeparator_R3.Name = "toolStripSeparator_R3";
            this.toolStripSeparator_R3.Size = new System.Drawing.Size(6, 52);
            // 
            // toolStripButton_window
            // 
            this.toolStripButton_window.AutoSize = false;
            this.toolStripButton_window.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_window.Image = global::IntegratedMonitor.Properties.Resources.drad_black_32;
            this.toolStripButton_window.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_window.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_window.Name = "toolStripButton_window";
            this.toolStripButton_window.Size = new System.Drawing.Size(50, 40);
            this.toolStripButton_window.Text = "toolStripButton1";
            this.toolStripButton_window.ToolTipText = "SPLITTER";
            this.toolStripButton_window.Click += new System.EventHandler(this.toolStripButton_window_Click);
            // 
            // toolStripLabel_label
            // 
            this.toolStripLabel_label.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel_label.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripLabel_label.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel_label.ForeColor = System.Drawing.Color.Black;
            this.toolStripLabel_label.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripLabel_label.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripLabel_label.Name = "toolStripLabel_label";
            this.toolStripLabel_label.Size = new System.Drawing.Size(87, 49);
            this.toolStripLabel_label.Text = "BMS";
            this.toolStripLabel_label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripLabel_label.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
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
            // timer_showSave
            // 
            this.timer_showSave.Interval = 1000;
            this.timer_showSave.Tick += new System.EventHandler(this.timer_showSave_Tick);
            // 
            // timer_autoSaveLog
            // 
            this.timer_autoSaveLog.Interval = 900000;
            this.timer_autoSaveLog.Tick += new System.EventHandler(this.timer_autoSaveLog_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "speakerOn_black_32.png");
            this.imageList1.Images.SetKeyName(1, "speakerOff_black_32.png");
            // 
            // BmsMonitorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel_main);
            this.Controls.Add(this.toolStrip_controls);
            this.Controls.Add(this.panel_mcsBottom);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "C_BMS";
            this.Size = new System.Drawing.Size(1148, 555);
            this.Load += new System.EventHandler(this.C_BMS_Load);
            this.panel_mcsBottom.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.oper.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_hidePanel)).EndInit();
            this.chart.ResumeLayout(false);
            this.panel_chartCtrlPanel.ResumeLayout(false);
            this.panel_chartCtrlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_alarmV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_fullV)).EndInit();
            this.cellInfo.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_cellInfo)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel_main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_showPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip_controls.ResumeLayout(false);
            this.toolStrip_controls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
