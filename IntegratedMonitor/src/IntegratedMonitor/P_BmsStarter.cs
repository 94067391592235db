/*
 * Collects the settings for one recording run of the device held in BmsDev: output folder, file
 * tag, set ID, channel, device count, duration and two voltage thresholds. It stores them in an
 * ini file and then drives the device's start-up handshake on a worker thread. OpenSetting
 * prepares a new run and OpenReSetting edits a running one; button_start_Click then saves the
 * values and either raises _reSetting or starts BmsRunScenario, or McsBmsRunScenario in sync mode.
 * Each scenario sends one command at a time and polls a BmsDev flag until it is set, a step limit
 * runs out or forceToStop is raised. Controls are only touched through Invoke, and the outcome is
 * reported through the _success, Failed, Stopped and _timeOut events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using IniManager;

namespace IntegratedMonitor
{
    /// <summary>
    /// The hosting form must be a WinFrame, because Stop, OpenSetting, saveSaveDir,
    /// button_start_Click and both run scenarios cast FindForm() to it to reach exThread, mcs and
    /// setupIniFileName.
    /// </summary>
    public class P_BmsStarter : UserControl
    {
        /// <summary>
        /// Chooses what the Start button does: SETTING starts a new run and RESETTING only reports
        /// edited duration and voltage values through _reSetting.
        /// </summary>
        public enum Mode
        {
            SETTING,
            RESETTING
        }

        /// <summary>
        /// Signature of _startClick, which passes the duration and both voltages as double.
        /// </summary>
        public delegate void Int2Dou2MethodInvoker(int hour, int min, double fullVolt, double alarmVolt);

        /// <summary>
        /// Signature of _reSetting, which passes the same four values as float.
        /// </summary>
        public delegate void Int2Float2MethodInvoker(int hour, int min, float fullVolt, float alarmVolt);

        private IContainer components;

        private Panel panel1;

        private Button button_start;

        public NumericUpDown numericUpDown_fullVolt;

        public NumericUpDown numericUpDown_min;

        public NumericUpDown numericUpDown_alarmVolt;

        public NumericUpDown numericUpDown_hour;

        public NumericUpDown numericUpDown_cellnum;

        public NumericUpDown numericUpDown_channel;

        public NumericUpDown numericUpDown_setId;

        public TextBox textBox_dir;

        public TextBox textBox_fileTag;

        /// <summary>
        /// Called with the current tag when OpenSetting runs and again each time
        /// textBox_file_TextChanged cleans the tag, so the host can mirror it.
        /// </summary>
        public Action<string> _changedTag;

        /// <summary>
        /// Dialog shown by OpenSetting only in debug mode; its durationMode picks between a
        /// countdown duration and an endless run.
        /// </summary>
        public P_BmsAdvance advanceSettings = new P_BmsAdvance();

        private IniManager.iniClass inicls = new IniManager.iniClass();

        private FolderBrowserDialog folderBrowserDialog1;

        private Label label7;

        private Label label6;

        public TextBox textBox_saveFileName;

        private Label label2;

        private Label label3;

        private Button button_saveDir;

        private PictureBox pictureBox_hide;

        private RadioButton radioButton_newDev;

        private RadioButton radioButton_oldDev;

        private Label label_helpB;

        private Label label_helpT;

        private PictureBox pictureBox_helpB;

        private PictureBox pictureBox_helpT;

        private Panel panel3;

        private ExLabel label_setidTxt;

        private ExLabel label_txtRf;

        private ExLabel label_numDev;

        private ExLabel label_textTime;

        private ExLabel label4;

        private ExLabel label5;

        private ExProgressBar progressBar_loading;

        private ExLabel exLabel13;

        /// <summary>
        /// File-name prefix built in OpenSetting from the start time, "_B" and either "_Sync_" or
        /// "_". It stays null until then, which keeps textBox_file_TextChanged inactive while the
        /// designer assigns the initial texts.
        /// </summary>
        private string protectPathText;

        /// <summary>
        /// Set by OpenSetting and read by button_start_Click and pictureBox_hide_Click to decide
        /// whether the paired MCS starter is involved.
        /// </summary>
        private bool isSync;

        private IntegRecvForUsb.BmsDevice BmsDev;

        /// <summary>
        /// Written by OpenSetting and OpenReSetting; button_start_Click branches on it.
        /// </summary>
        private P_BmsStarter.Mode currentMode;

        /// <summary>
        /// Can be switched back to false inside OpenSetting when the advanced dialog is cancelled.
        /// </summary>
        public bool isDebug;

        /// <summary>
        /// Set from BmsDev.IRFirmVer in OpenSetting. These flags change the channel command, the
        /// default device type when SelDev is empty, and the length of the final data wait.
        /// </summary>
        private bool isVer1_1;

        private bool isVer1_2;

        /// <summary>
        /// Raised by pictureBox_hide_Click and cleared by button_start_Click. The scenarios read it
        /// once per poll, after the sleep and after the success check, so an abort takes effect at
        /// the next poll.
        /// </summary>
        public bool forceToStop;

        /// <summary>
        /// Path of the setup ini taken from the host form; OpenSetting and saveSaveDir fill it
        /// before loading or saving settings.
        /// </summary>
        private string iniFile;

        /// <summary>
        /// Raised by button_start_Click in SETTING mode before the worker scenario is started.
        /// </summary>
        public event P_BmsStarter.Int2Dou2MethodInvoker _startClick;

        /// <summary>
        /// Raised after a scenario has finished successfully, or straight after _reSetting in
        /// RESETTING mode.
        /// </summary>
        public event MethodInvoker _success;

        /// <summary>
        /// Raised only in RESETTING mode, with hour, minute, full voltage and alarm voltage.
        /// </summary>
        public event P_BmsStarter.Int2Float2MethodInvoker _reSetting;

        /// <summary>
        /// Raised on the UI thread when a BMS handshake step fails or is aborted.
        /// </summary>
        public event MethodInvoker Failed;

        /// <summary>
        /// Raised only by McsBmsRunScenario, when the MCS side fails to report ready or started.
        /// </summary>
        public event MethodInvoker Stopped;

        /// <summary>
        /// Raised when the user closes the panel with the hide icon.
        /// </summary>
        public event MethodInvoker Hidden;

        /// <summary>
        /// Handed to exThread as the callback for the worker started by Stop and
        /// button_start_Click.
        /// </summary>
        public event MethodInvoker _timeOut;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires events. The minute box shares the hour ValueChanged handler,
        /// all seven numeric boxes share numericUpDown_setId_Validated, and the tag and file-name
        /// boxes share textBox_file_TextChanged. T type starts checked, with channel 0 to 7 and a
        /// device count of 1 to 50.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.exLabel13 = new ExLabel();
            this.pictureBox_helpT = new PictureBox();
            this.pictureBox_helpB = new PictureBox();
            this.progressBar_loading = new ExProgressBar();
            this.label5 = new ExLabel();
            this.label4 = new ExLabel();
            this.label_textTime = new ExLabel();
            this.label_numDev = new ExLabel();
            this.label_txtRf = new ExLabel();
            this.label_setidTxt = new ExLabel();
            this.label_helpB = new Label();
            this.radioButton_newDev = new RadioButton();
            this.radioButton_oldDev = new RadioButton();
            this.button_saveDir = new Button();
            this.numericUpDown_fullVolt = new NumericUpDown();
            this.numericUpDown_min = new NumericUpDown();
            this.numericUpDown_alarmVolt = new NumericUpDown();
            this.numericUpDown_hour = new NumericUpDown();
            this.numericUpDown_cellnum = new NumericUpDown();
            this.numericUpDown_channel = new NumericUpDown();
            this.label_helpT = new Label();
            this.numericUpDown_setId = new NumericUpDown();
            this.button_start = new Button();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label6 = new Label();
            this.textBox_dir = new TextBox();
            this.textBox_saveFileName = new TextBox();
            this.textBox_fileTag = new TextBox();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.panel3 = new Panel();
            this.label7 = new Label();
            this.pictureBox_hide = new PictureBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox_helpT).BeginInit();
            ((ISupportInitialize)this.pictureBox_helpB).BeginInit();
            this.numericUpDown_fullVolt.BeginInit();
            this.numericUpDown_min.BeginInit();
            this.numericUpDown_alarmVolt.BeginInit();
            this.numericUpDown_hour.BeginInit();
            this.numericUpDown_cellnum.BeginInit();
            this.numericUpDown_channel.BeginInit();
            this.numericUpDown_setId.BeginInit();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)this.pictureBox_hide).BeginInit();
            base.SuspendLayout();
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.exLabel13);
            this.panel1.Controls.Add(this.pictureBox_helpT);
            this.panel1.Controls.Add(this.pictureBox_helpB);
            this.panel1.Controls.Add(this.progressBar_loading);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label_textTime);
            this.panel1.Controls.Add(this.label_numDev);
            this.panel1.Controls.Add(this.label_txtRf);
            this.panel1.Controls.Add(this.label_setidTxt);
            this.panel1.Controls.Add(this.label_helpB);
            this.panel1.Controls.Add(this.radioButton_newDev);
            this.panel1.Controls.Add(this.radioButton_oldDev);
            this.panel1.Controls.Add(this.button_saveDir);
            this.panel1.Controls.Add(this.numericUpDown_fullVolt);
            this.panel1.Controls.Add(this.numericUpDown_min);
            this.panel1.Controls.Add(this.numericUpDown_alarmVolt);
            this.panel1.Controls.Add(this.numericUpDown_hour);
            this.panel1.Controls.Add(this.numericUpDown_cellnum);
            this.panel1.Controls.Add(this.numericUpDown_channel);
            this.panel1.Controls.Add(this.label_helpT);
            this.panel1.Controls.Add(this.numericUpDown_setId);
            this.panel1.Controls.Add(this.button_start);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.textBox_dir);
            this.panel1.Controls.Add(this.textBox_saveFileName);
            this.panel1.Controls.Add(this.textBox_fileTag);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Font = new Font("Arial", 10f);
            this.panel1.Location = new System.Drawing.Point(5, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(438, 375);
            this.panel1.TabIndex = 0;
            this.exLabel13.Dock = DockStyle.Bottom;
            this.exLabel13.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.exLabel13.Location = new System.Drawing.Point(0, 348);
            this.exLabel13.Name = "exLabel13";
            this.exLabel13.Size = new Size(436, 15);
            this.exLabel13.TabIndex = 42;
            this.exLabel13.Text = "TIME BAR";
            this.exLabel13.TextAlign = ContentAlignment.MiddleLeft;
            this.pictureBox_helpT.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_helpT.Image = Properties.Resources.Tseries;
            this.pictureBox_helpT.Location = new System.Drawing.Point(78, 192);
            this.pictureBox_helpT.Name = "pictureBox_helpT";
            this.pictureBox_helpT.Size = new Size(108, 92);
            this.pictureBox_helpT.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox_helpT.TabIndex = 26;
            this.pictureBox_helpT.TabStop = false;
            this.pictureBox_helpT.Visible = false;
            this.pictureBox_helpB.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox_helpB.Image = Properties.Resources.Bseries;
            this.pictureBox_helpB.Location = new System.Drawing.Point(201, 192);
            this.pictureBox_helpB.Name = "pictureBox_helpB";
            this.pictureBox_helpB.Size = new Size(108, 92);
            this.pictureBox_helpB.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox_helpB.TabIndex = 26;
            this.pictureBox_helpB.TabStop = false;
            this.pictureBox_helpB.Visible = false;
            this.progressBar_loading.BackColor = SystemColors.Control;
            this.progressBar_loading.Dock = DockStyle.Bottom;
            this.progressBar_loading.ForeColor = Color.MediumSeaGreen;
            this.progressBar_loading.Location = new System.Drawing.Point(0, 363);
            this.progressBar_loading.Name = "progressBar_loading";
            this.progressBar_loading.Size = new Size(436, 10);
            this.progressBar_loading.TabIndex = 28;
            this.label5.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.Location = new System.Drawing.Point(15, 216);
            this.label5.Name = "label5";
            this.label5.Size = new Size(308, 23);
            this.label5.TabIndex = 27;
            this.label5.Text = "Alarm Voltage [ Red ]";
            this.label5.TextAlign = ContentAlignment.BottomLeft;
            this.label4.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(15, 192);
            this.label4.Name = "label4";
            this.label4.Size = new Size(308, 23);
            this.label4.TabIndex = 27;
            this.label4.Text = "Full Voltage [ Green ]";
            this.label4.TextAlign = ContentAlignment.BottomLeft;
            this.label_textTime.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_textTime.Location = new System.Drawing.Point(15, 144);
            this.label_textTime.Name = "label_textTime";
            this.label_textTime.Size = new Size(308, 23);
            this.label_textTime.TabIndex = 27;
            this.label_textTime.Text = "Duration [ Hour : Min ]";
            this.label_textTime.TextAlign = ContentAlignment.BottomLeft;
            this.label_numDev.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_numDev.Location = new System.Drawing.Point(15, 120);
            this.label_numDev.Name = "label_numDev";
            this.label_numDev.Size = new Size(308, 23);
            this.label_numDev.TabIndex = 27;
            this.label_numDev.Text = "The number of devices [ 1 - 50 ]";
            this.label_numDev.TextAlign = ContentAlignment.BottomLeft;
            this.label_txtRf.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_txtRf.Location = new System.Drawing.Point(15, 168);
            this.label_txtRf.Name = "label_txtRf";
            this.label_txtRf.Size = new Size(62, 23);
            this.label_txtRf.TabIndex = 27;
            this.label_txtRf.Text = "Channel";
            this.label_txtRf.TextAlign = ContentAlignment.BottomLeft;
            this.label_setidTxt.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_setidTxt.Location = new System.Drawing.Point(15, 96);
            this.label_setidTxt.Name = "label_setidTxt";
            this.label_setidTxt.Size = new Size(308, 23);
            this.label_setidTxt.TabIndex = 27;
            this.label_setidTxt.Text = "Set ID [ 1 - 999 ]";
            this.label_setidTxt.TextAlign = ContentAlignment.BottomLeft;
            this.label_helpB.BackColor = SystemColors.Control;
            this.label_helpB.Font = new Font("Arial", 9f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.label_helpB.ForeColor = Color.Blue;
            this.label_helpB.ImeMode = ImeMode.NoControl;
            this.label_helpB.Location = new System.Drawing.Point(310, 168);
            this.label_helpB.Name = "label_helpB";
            this.label_helpB.Size = new Size(13, 23);
            this.label_helpB.TabIndex = 25;
            this.label_helpB.Text = "?";
            this.label_helpB.TextAlign = ContentAlignment.BottomLeft;
            this.label_helpB.MouseEnter += new EventHandler(this.label_helpB_MouseEnter);
            this.label_helpB.MouseLeave += new EventHandler(this.label_helpB_MouseLeave);
            this.radioButton_newDev.BackColor = SystemColors.Control;
            this.radioButton_newDev.CheckAlign = ContentAlignment.BottomLeft;
            this.radioButton_newDev.Cursor = Cursors.Default;
            this.radioButton_newDev.FlatAppearance.BorderSize = 0;
            this.radioButton_newDev.FlatAppearance.CheckedBackColor = Color.DarkGray;
            this.radioButton_newDev.FlatStyle = FlatStyle.Flat;
            this.radioButton_newDev.Font = new Font("Arial", 9f);
            this.radioButton_newDev.ForeColor = Color.Black;
            this.radioButton_newDev.Location = new System.Drawing.Point(201, 168);
            this.radioButton_newDev.Name = "radioButton_newDev";
            this.radioButton_newDev.Padding = new Padding(5, 0, 0, 0);
            this.radioButton_newDev.Size = new Size(108, 23);
            this.radioButton_newDev.TabIndex = 24;
            this.radioButton_newDev.Text = "B type [ auto ]";
            this.radioButton_newDev.TextAlign = ContentAlignment.BottomLeft;
            this.radioButton_newDev.UseVisualStyleBackColor = false;
            this.radioButton_newDev.CheckedChanged += new EventHandler(this.radioButton_newDev_CheckedChanged);
            this.radioButton_oldDev.BackColor = SystemColors.Control;
            this.radioButton_oldDev.CheckAlign = ContentAlignment.BottomLeft;
            this.radioButton_oldDev.Checked = true;
            this.radioButton_oldDev.Cursor = Cursors.Default;
            this.radioButton_oldDev.FlatAppearance.BorderSize = 0;
            this.radioButton_oldDev.FlatAppearance.CheckedBackColor = Color.DarkGray;
            this.radioButton_oldDev.FlatStyle = FlatStyle.Flat;
            this.radioButton_oldDev.Font = new Font("Arial", 9f);
            this.radioButton_oldDev.ForeColor = Color.Black;
            this.radioButton_oldDev.Location = new System.Drawing.Point(78, 168);
            this.radioButton_oldDev.Name = "radioButton_oldDev";
            this.radioButton_oldDev.Padding = new Padding(5, 0, 0, 0);
            this.radioButton_oldDev.Size = new Size(108, 23);
            this.radioButton_oldDev.TabIndex = 24;
            this.radioButton_oldDev.TabStop = true;
            this.radioButton_oldDev.Text = "T type [ 0 - 7 ]";
            this.radioButton_oldDev.TextAlign = ContentAlignment.BottomLeft;
            this.radioButton_oldDev.UseVisualStyleBackColor = false;
            this.radioButton_oldDev.CheckedChanged += new EventHandler(this.radioButton_oldDev_CheckedChanged);
            this.button_saveDir.BackColor = Color.White;
            this.button_saveDir.FlatStyle = FlatStyle.Flat;
            this.button_saveDir.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button_saveDir.ForeColor = Color.Black;
            this.button_saveDir.ImeMode = ImeMode.NoControl;
            this.button_saveDir.Location = new System.Drawing.Point(376, 9);
            this.button_saveDir.Margin = new Padding(0);
            this.button_saveDir.Name = "button_saveDir";
            this.button_saveDir.Size = new Size(45, 21);
            this.button_saveDir.TabIndex = 22;
            this.button_saveDir.Text = "···";
            this.button_saveDir.UseVisualStyleBackColor = false;
            this.button_saveDir.Click += new EventHandler(this.button_saveDir_Click);
            this.numericUpDown_fullVolt.BackColor = Color.White;
            this.numericUpDown_fullVolt.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_fullVolt.DecimalPlaces = 2;
            this.numericUpDown_fullVolt.Font = new Font("Arial", 10f);
            this.numericUpDown_fullVolt.Increment = new decimal(new int[]
            {
                5,
                0,
                0,
                65536
            });
            this.numericUpDown_fullVolt.Location = new System.Drawing.Point(324, 192);
            this.numericUpDown_fullVolt.Maximum = new decimal(new int[]
            {
                9999,
                0,
                0,
                131072
            });
            this.numericUpDown_fullVolt.Minimum = new decimal(new int[]
            {
                1,
                0,
                0,
                131072
            });
            this.numericUpDown_fullVolt.Name = "numericUpDown_fullVolt";
            this.numericUpDown_fullVolt.Size = new Size(99, 23);
            this.numericUpDown_fullVolt.TabIndex = 6;
            this.numericUpDown_fullVolt.Value = new decimal(new int[]
            {
                20,
                0,
                0,
                65536
            });
            this.numericUpDown_fullVolt.ValueChanged += new EventHandler(this.numericUpDown_fullVolt_ValueChanged);
            this.numericUpDown_fullVolt.Validated += new EventHandler(this.numericUpDown_setId_Validated);
            this.numericUpDown_min.BackColor = Color.White;
            this.numericUpDown_min.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_min.Font = new Font("Arial", 10f);
            this.numericUpDown_min.Location = new System.Drawing.Point(374, 144);
            this.numericUpDown_min.Maximum = new decimal(new int[]
            {
                59,
                0,
                0,
                0
            });
            this.numericUpDown_min.Name = "numericUpDown_min";
            this.numericUpDown_min.Size = new Size(49, 23);
            this.numericUpDown_min.TabIndex = 4;
            this.numericUpDown_min.ValueChanged += new EventHandler(this.numericUpDown_hour_ValueChanged);
            this.numericUpDown_min.Validated += new EventHandler(this.numericUpDown_setId_Validated);
            this.numericUpDown_alarmVolt.BackColor = Color.White;
            this.numericUpDown_alarmVolt.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_alarmVolt.DecimalPlaces = 2;
            this.numericUpDown_alarmVolt.Font = new Font("Arial", 10f);
            this.numericUpDown_alarmVolt.Increment = new decimal(new int[]
            {
                5,
                0,
                0,
                65536
            });
            this.numericUpDown_alarmVolt.Location = new System.Drawing.Point(324, 216);
            this.numericUpDown_alarmVolt.Maximum = new decimal(new int[]
            {
                9998,
                0,
                0,
                131072
            });
            this.numericUpDown_alarmVolt.Name = "numericUpDown_alarmVolt";
            this.numericUpDown_alarmVolt.Size = new Size(99, 23);
            this.numericUpDown_alarmVolt.TabIndex = 7;
            this.numericUpDown_alarmVolt.Value = new decimal(new int[]
            {
                16,
                0,
                0,
                65536
            });
            this.numericUpDown_alarmVolt.ValueChanged += new EventHandler(this.numericUpDown_alarmVolt_ValueChanged);
            this.numericUpDown_alarmVolt.Validated += new EventHandler(this.numericUpDown_setId_Validated);
            this.numericUpDown_hour.BackColor = Color.White;
            this.numericUpDown_hour.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_hour.Font = new Font("Arial", 10f);
            this.numericUpDown_hour.Location = new System.Drawing.Point(324, 144);
            this.numericUpDown_hour.Maximum = new decimal(new int[]
            {
                99,
                0,
                0,
                0
            });
            this.numericUpDown_hour.Name = "numericUpDown_hour";
            this.numericUpDown_hour.Size = new Size(49, 23);
            this.numericUpDown_hour.TabIndex = 3;
            this.numericUpDown_hour.Value = new decimal(new int[]
            {
                1,
                0,
                0,
                0
            });
            this.numericUpDown_hour.ValueChanged += new EventHandler(this.numericUpDown_hour_ValueChanged);
            this.numericUpDown_hour.Validated += new EventHandler(this.numericUpDown_setId_Validated);
            this.numericUpDown_cellnum.BackColor = Color.White;
            this.numericUpDown_cellnum.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_cellnum.Font = new Font("Arial", 10f);
            this.numericUpDown_cellnum.Location = new System.Drawing.Point(324, 120);
            this.numericUpDown_cellnum.Maximum = new decimal(new int[]
            {
                50,
                0,
                0,
                0
            });
            this.numericUpDown_cellnum.Minimum = new decimal(new int[]
            {
                1,
                0,
                0,
                0
            });
            this.numericUpDown_cellnum.Name = "numericUpDown_cellnum";
            this.numericUpDown_cellnum.Size = new Size(99, 23);
            this.numericUpDown_cellnum.TabIndex = 2;
            this.numericUpDown_cellnum.Value = new decimal(new int[]
            {
                12,
                0,
                0,
                0
            });
            this.numericUpDown_cellnum.Validated += new EventHandler(this.numericUpDown_setId_Validated);
            this.numericUpDown_channel.BackColor = Color.White;
            this.numericUpDown_channel.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_channel.Font = new Font("Arial", 10f);
            this.numericUpDown_channel.Location = new System.Drawing.Point(324, 168);
            this.numericUpDown_channel.Maximum = new decimal(new int[]
            {
                7,
                0,
                0,
                0
            });
            this.numericUpDown_channel.Name = "numericUpDown_channel";
            this.numericUpDown_channel.Size = new Size(99, 23);
            this.numericUpDown_channel.TabIndex = 5;
            this.numericUpDown_channel.Value = new decimal(new int[]
            {
                7,
                0,
                0,
                0
            });
            this.numericUpDown_channel.Validated += new EventHandler(this.numericUpDown_setId_Validated);
            this.label_helpT.BackColor = SystemColors.Control;
            this.label_helpT.Font = new Font("Arial", 9f, FontStyle.Underline, GraphicsUnit.Point, 0);
            this.label_helpT.ForeColor = Color.Blue;
            this.label_helpT.ImeMode = ImeMode.NoControl;
            this.label_helpT.Location = new System.Drawing.Point(187, 168);
            this.label_helpT.Name = "label_helpT";
            this.label_helpT.Size = new Size(13, 23);
            this.label_helpT.TabIndex = 12;
            this.label_helpT.Text = "?";
            this.label_helpT.TextAlign = ContentAlignment.BottomLeft;
            this.label_helpT.MouseEnter += new EventHandler(this.label_helpT_MouseEnter);
            this.label_helpT.MouseLeave += new EventHandler(this.label_helpT_MouseLeave);
            this.numericUpDown_setId.BackColor = Color.White;
            this.numericUpDown_setId.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDown_setId.Font = new Font("Arial", 10f);
            this.numericUpDown_setId.Location = new System.Drawing.Point(324, 96);
            this.numericUpDown_setId.Maximum = new decimal(new int[]
            {
                999,
                0,
                0,
                0
            });
            this.numericUpDown_setId.Minimum = new decimal(new int[]
            {
                1,
                0,
                0,
                0
            });
            this.numericUpDown_setId.Name = "numericUpDown_setId";
            this.numericUpDown_setId.Size = new Size(99, 23);
            this.numericUpDown_setId.TabIndex = 1;
            this.numericUpDown_setId.Value = new decimal(new int[]
            {
                21,
                0,
                0,
                0
            });
            this.numericUpDown_setId.Validated += new EventHandler(this.numericUpDown_setId_Validated);
            this.button_start.BackColor = Color.White;
            this.button_start.FlatStyle = FlatStyle.Flat;
            this.button_start.Font = new Font("Arial", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.button_start.ForeColor = Color.Black;
            this.button_start.ImeMode = ImeMode.NoControl;
            this.button_start.Location = new System.Drawing.Point(323, 315);
            this.button_start.Name = "button_start";
            this.button_start.Size = new Size(99, 29);
            this.button_start.TabIndex = 8;
            this.button_start.Text = "Start";
            this.button_start.UseVisualStyleBackColor = false;
            this.button_start.Click += new EventHandler(this.button_start_Click);
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ImeMode = ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(14, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(61, 21);
            this.label2.TabIndex = 19;
            this.label2.Text = "Folder";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.ImeMode = ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(14, 62);
            this.label3.Name = "label3";
            this.label3.Size = new Size(61, 21);
            this.label3.TabIndex = 17;
            this.label3.Text = "File";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.ImeMode = ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(14, 35);
            this.label6.Name = "label6";
            this.label6.Size = new Size(61, 21);
            this.label6.TabIndex = 18;
            this.label6.Text = "Tag";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            this.textBox_dir.BackColor = SystemColors.Control;
            this.textBox_dir.BorderStyle = BorderStyle.None;
            this.textBox_dir.Cursor = Cursors.Default;
            this.textBox_dir.Font = new Font("Arial", 9f);
            this.textBox_dir.Location = new System.Drawing.Point(81, 12);
            this.textBox_dir.Name = "textBox_dir";
            this.textBox_dir.ReadOnly = true;
            this.textBox_dir.Size = new Size(292, 14);
            this.textBox_dir.TabIndex = 20;
            this.textBox_dir.Text = "C:\\111";
            this.textBox_dir.TextChanged += new EventHandler(this.textBox_dir_TextChanged);
            this.textBox_saveFileName.BackColor = SystemColors.Control;
            this.textBox_saveFileName.BorderStyle = BorderStyle.None;
            this.textBox_saveFileName.Cursor = Cursors.Arrow;
            this.textBox_saveFileName.Font = new Font("Arial", 9f);
            this.textBox_saveFileName.Location = new System.Drawing.Point(81, 65);
            this.textBox_saveFileName.Name = "textBox_saveFileName";
            this.textBox_saveFileName.ReadOnly = true;
            this.textBox_saveFileName.Size = new Size(340, 14);
            this.textBox_saveFileName.TabIndex = 21;
            this.textBox_saveFileName.Text = "2015_10_20_111111_B_noTag.CSV";
            this.textBox_saveFileName.TextChanged += new EventHandler(this.textBox_file_TextChanged);
            this.textBox_fileTag.BackColor = Color.White;
            this.textBox_fileTag.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_fileTag.Font = new Font("Arial", 9f);
            this.textBox_fileTag.Location = new System.Drawing.Point(81, 36);
            this.textBox_fileTag.MaxLength = 60;
            this.textBox_fileTag.Name = "textBox_fileTag";
            this.textBox_fileTag.Size = new Size(340, 21);
            this.textBox_fileTag.TabIndex = 0;
            this.textBox_fileTag.Text = "noTag";
            this.textBox_fileTag.Click += new EventHandler(this.textBox_fileTag_Click);
            this.textBox_fileTag.TextChanged += new EventHandler(this.textBox_file_TextChanged);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.pictureBox_hide);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(5, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(438, 30);
            this.panel3.TabIndex = 1;
            this.label7.Dock = DockStyle.Left;
            this.label7.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Padding = new Padding(10, 0, 0, 0);
            this.label7.Size = new Size(96, 30);
            this.label7.TabIndex = 4;
            this.label7.Text = "SETTING";
            this.label7.TextAlign = ContentAlignment.MiddleLeft;
            this.pictureBox_hide.BackColor = Color.Transparent;
            this.pictureBox_hide.Cursor = Cursors.Hand;
            this.pictureBox_hide.Image = Properties.Resources.exThick128;
            this.pictureBox_hide.ImeMode = ImeMode.NoControl;
            this.pictureBox_hide.Location = new System.Drawing.Point(412, 5);
            this.pictureBox_hide.Name = "pictureBox_hide";
            this.pictureBox_hide.Size = new Size(20, 20);
            this.pictureBox_hide.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox_hide.TabIndex = 3;
            this.pictureBox_hide.TabStop = false;
            this.pictureBox_hide.Click += new EventHandler(this.pictureBox_hide_Click);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.WhiteSmoke;
            this.BorderStyle = BorderStyle.FixedSingle;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel3);
            this.Font = new Font("Arial", 9f);
            base.Name = "P_BmsStarter";
            base.Padding = new Padding(5, 0, 5, 5);
            base.Size = new Size(448, 410);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.pictureBox_helpT).EndInit();
            ((ISupportInitialize)this.pictureBox_helpB).EndInit();
            this.numericUpDown_fullVolt.EndInit();
            this.numericUpDown_min.EndInit();
            this.numericUpDown_alarmVolt.EndInit();
            this.numericUpDown_hour.EndInit();
            this.numericUpDown_cellnum.EndInit();
            this.numericUpDown_channel.EndInit();
            this.numericUpDown_setId.EndInit();
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox_hide).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The device must be supplied here because OpenSetting reads its IRFirmVer and every
        /// scenario sends commands through it.
        /// </summary>
        public P_BmsStarter(IntegRecvForUsb.BmsDevice BmsDev)
        {
            this.InitializeComponent();
            this.BmsDev = BmsDev;
        }

        /// <summary>
        /// Enabling also resets the progress bar to 0; disabling leaves the bar alone so a running
        /// scenario can fill it. The radio buttons, folder button and hide icon are not changed in
        /// either case.
        /// </summary>
        private void enableControl(bool enable)
        {
            if (enable)
            {
                this.textBox_dir.Enabled = true;
                this.textBox_fileTag.Enabled = true;
                this.textBox_saveFileName.Enabled = true;
                this.numericUpDown_setId.Enabled = true;
                this.numericUpDown_channel.Enabled = true;
                this.numericUpDown_cellnum.Enabled = true;
                this.numericUpDown_hour.Enabled = true;
                this.numericUpDown_min.Enabled = true;
                this.numericUpDown_fullVolt.Enabled = true;
                this.numericUpDown_alarmVolt.Enabled = true;
                this.button_start.Enabled = true;
                this.progressBar_loading.Value = 0;
            }
            else
            {
                this.textBox_dir.Enabled = false;
                this.textBox_fileTag.Enabled = false;
                this.textBox_saveFileName.Enabled = false;
                this.numericUpDown_setId.Enabled = false;
                this.numericUpDown_channel.Enabled = false;
                this.numericUpDown_cellnum.Enabled = false;
                this.numericUpDown_hour.Enabled = false;
                this.numericUpDown_min.Enabled = false;
                this.numericUpDown_fullVolt.Enabled = false;
                this.numericUpDown_alarmVolt.Enabled = false;
                this.button_start.Enabled = false;
            }
        }

        /// <summary>
        /// Runs BmsStopScenario on the host's worker helper with _timeOut as its callback and 5000
        /// as the limit argument; Stop returns without waiting for it.
        /// </summary>
        public void Stop()
        {
            ((WinFrame)base.FindForm()).exThread.StartParameterThread(new ExtendedThread.ParamMethodInvoker(this.BmsStopScenario), new MethodInvoker(this._timeOut.Invoke), 5000, null);
        }

        /// <summary>
        /// Enables everything, then locks folder, tag, set ID, channel and device count again, so
        /// that only the duration and voltages can be changed while a run is active.
        /// </summary>
        public void OpenReSetting()
        {
            this.enableControl(true);
            this.currentMode = P_BmsStarter.Mode.RESETTING;
            this.textBox_dir.Enabled = false;
            this.textBox_fileTag.Enabled = false;
            this.numericUpDown_setId.Enabled = false;
            this.numericUpDown_channel.Enabled = false;
            this.numericUpDown_cellnum.Enabled = false;
            this.button_start.Text = "Modify";
            base.Show();
            base.BringToFront();
        }

        /// <summary>
        /// Prepares a fresh run. The order matters: firmware flags come first so loadBMSsetting can
        /// pick the default device type, and protectPathText is set before the tag is written so
        /// the file-name handler is active.
        /// </summary>
        public void OpenSetting(bool syncMode, DateTime makeTime, string tagText, bool isDebug)
        {
            // Fixes the UI thread to en-US so the "0.00" values written to the ini always use a
            // dot, whatever the system locale is.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            this.isDebug = isDebug;
            this.numericUpDown_hour.Visible = true;
            this.numericUpDown_min.Visible = true;
            this._changedTag(this.textBox_fileTag.Text);
            this.enableControl(true);
            this.button_start.Text = "Start";
            this.currentMode = P_BmsStarter.Mode.SETTING;
            this.iniFile = ((WinFrame)base.FindForm()).setupIniFileName;
            // Firmware 1.1 and 1.2 raise the device limit to 100 and force B type. Checking
            // radioButton_newDev runs its handler, which also disables the channel box and sets it
            // to 0.
            if (this.BmsDev.IRFirmVer == "1.1")
            {
                this.isVer1_1 = true;
                this.label_numDev.Text = "The number of devices [ 1 - 100 ]";
                this.numericUpDown_cellnum.Maximum = new decimal(100);
                this.numericUpDown_channel.Enabled = false;
                this.numericUpDown_channel.Value = new decimal(0);
                this.radioButton_newDev.Checked = true;
            }
            else if (this.BmsDev.IRFirmVer == "1.2")
            {
                this.isVer1_2 = true;
                this.label_numDev.Text = "The number of devices [ 1 - 100 ]";
                this.numericUpDown_cellnum.Maximum = new decimal(100);
                this.numericUpDown_channel.Enabled = false;
                this.numericUpDown_channel.Value = new decimal(0);
                this.radioButton_newDev.Checked = true;
            }
            // Ini values override the defaults set above, and the saved folder replaces the
            // designer text.
            this.loadBMSsetting(this.iniFile);
            this.loadBMSdir(this.iniFile);
            this.isSync = syncMode;
            this.protectPathText = makeTime.ToString("yyyy_MM_dd_HHmmss") + "_B";
            // In sync mode the duration inputs are hidden and the tag comes from the caller;
            // otherwise the tag is reset to "noTag".
            if (syncMode)
            {
                this.protectPathText += "_Sync_";
                this.label_textTime.Visible = false;
                this.numericUpDown_hour.Visible = false;
                this.numericUpDown_min.Visible = false;
                this.textBox_fileTag.Text = tagText;
                this.textBox_saveFileName.Text = this.protectPathText + tagText;
            }
            else
            {
                this.protectPathText += "_";
                this.label_textTime.Visible = true;
                this.numericUpDown_hour.Visible = true;
                this.numericUpDown_min.Visible = true;
                this.textBox_fileTag.Text = "noTag";
                this.textBox_saveFileName.Text = this.protectPathText + "noTag";
            }
            // In debug mode the advanced dialog decides the duration style; cancelling it ends
            // debug mode for this run.
            if (this.isDebug)
            {
                if (this.advanceSettings.ShowDialog2() == DialogResult.OK)
                {
                    if (this.advanceSettings.durationMode == P_BmsAdvance.DurationMode.COUNTDOWN)
                    {
                        try
                        {
                            this.numericUpDown_hour.Maximum = new decimal(99);
                        }
                        catch
                        {
                            this.numericUpDown_hour.Value = this.numericUpDown_hour.Maximum;
                        }
                    }
                    else if (this.advanceSettings.durationMode == P_BmsAdvance.DurationMode.INFINITY)
                    {
                        // For an endless run the hour and minute inputs are hidden, but their
                        // values are still passed on by button_start_Click.
                        this.numericUpDown_hour.Visible = false;
                        this.numericUpDown_min.Visible = false;
                    }
                }
                else
                {
                    this.isDebug = false;
                }
            }
            else
            {
                // Restores the hour limit of 99; if that assignment throws, the catch clamps the
                // value to the maximum.
                try
                {
                    this.numericUpDown_hour.Maximum = new decimal(99);
                }
                catch
                {
                    this.numericUpDown_hour.Value = this.numericUpDown_hour.Maximum;
                }
            }
            base.Show();
            base.BringToFront();
        }

        /// <summary>
        /// The folder is chosen in order: the BMS "Saving Dir" entry in the setup ini if that
        /// folder exists, then the LOG entry in the option ini, and last MainForm.defaultLogDir,
        /// which is created when missing.
        /// </summary>
        private void loadBMSdir(string iniFile)
        {
            string iniValue = this.inicls.GetIniValue("Saving Dir", "BMS", iniFile);
            if (iniValue != "" && Directory.Exists(iniValue))
            {
                this.textBox_dir.Text = iniValue;
            }
            else
            {
                string iniValue2 = this.inicls.GetIniValue("Saving Dir", "LOG", MainForm.optionIniPathName);
                if (iniValue2 != "" && Directory.Exists(iniValue2))
                {
                    this.textBox_dir.Text = iniValue2;
                }
                else
                {
                    if (!Directory.Exists(MainForm.defaultLogDir))
                    {
                        Directory.CreateDirectory(MainForm.defaultLogDir);
                    }
                    this.textBox_dir.Text = MainForm.defaultLogDir;
                }
            }
        }

        /// <summary>
        /// Start or Modify handler. In both SETTING paths the values are read on the UI thread and
        /// passed to the worker as strings in this order: set ID, channel, device count.
        /// </summary>
        private void button_start_Click(object sender, EventArgs e)
        {
            // Refuses to continue while the folder is missing, before anything is saved or sent.
            if (!Directory.Exists(this.textBox_dir.Text))
            {
                MessageBox.Show("Folder does not exist.\n\nFirst, Create the folder.\n\n" + this.textBox_dir.Text, "Confirm", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Settings are saved before the device commands are sent, so the ini holds what this
            // run uses even if the handshake fails.
            this.saveBMSsetting(this.iniFile);
            // Clears any abort left by an earlier hide, otherwise the new scenario would stop at
            // its first poll.
            this.forceToStop = false;
            // Sync run: the MCS starter is started and its controls are disabled here, and
            // McsBmsRunScenario later waits for it to report ready.
            if (this.isSync && this.currentMode == P_BmsStarter.Mode.SETTING)
            {
                // initSetting is called on the device before the scenario starts polling its
                // flags.
                this.BmsDev.initSetting();
                this._startClick((int)this.numericUpDown_hour.Value, (int)this.numericUpDown_min.Value, (double)this.numericUpDown_fullVolt.Value, (double)this.numericUpDown_alarmVolt.Value);
                this.enableControl(false);
                ((WinFrame)base.FindForm()).mcs.mcsStarter._StartClick();
                ((WinFrame)base.FindForm()).mcs.disenableControl();
                ((WinFrame)base.FindForm()).exThread.StartParameterThread(new ExtendedThread.ParamMethodInvoker(this.McsBmsRunScenario), new MethodInvoker(this._timeOut.Invoke), 109000, new string[]
                {
                    this.numericUpDown_setId.Value.ToString(),
                    this.numericUpDown_channel.Value.ToString(),
                    this.numericUpDown_cellnum.Value.ToString()
                });
                return;
            }
            // Stand-alone run: the MCS sync button is disabled before BmsRunScenario is started.
            if (this.currentMode == P_BmsStarter.Mode.SETTING)
            {
                this.BmsDev.initSetting();
                ((WinFrame)base.FindForm()).mcs.disenableSyncBtn();
                this._startClick((int)this.numericUpDown_hour.Value, (int)this.numericUpDown_min.Value, (double)this.numericUpDown_fullVolt.Value, (double)this.numericUpDown_alarmVolt.Value);
                this.enableControl(false);
                ((WinFrame)base.FindForm()).exThread.StartParameterThread(new ExtendedThread.ParamMethodInvoker(this.BmsRunScenario), new MethodInvoker(this._timeOut.Invoke), 104000, new string[]
                {
                    this.numericUpDown_setId.Value.ToString(),
                    this.numericUpDown_channel.Value.ToString(),
                    this.numericUpDown_cellnum.Value.ToString()
                });
                return;
            }
            if (this.currentMode == P_BmsStarter.Mode.RESETTING)
            {
                // Modify only reports the values and hides the panel; no device command is sent
                // from here.
                this._reSetting((int)this.numericUpDown_hour.Value, (int)this.numericUpDown_min.Value, (float)this.numericUpDown_fullVolt.Value, (float)this.numericUpDown_alarmVolt.Value);
                this._success();
                this.Hide();
            }
        }

        /// <summary>
        /// SelDev stores "1" for B type and "0" for T type. Voltages are written with two decimals
        /// and all other values as whole numbers, matching what loadBMSsetting reads back.
        /// </summary>
        private void saveBMSsetting(string iniFile)
        {
            string value = "0";
            if (this.radioButton_newDev.Checked)
            {
                value = "1";
            }
            else
            {
                value = "0";
            }
            this.inicls.SetIniValue("Device", "SetId", this.numericUpDown_setId.Value.ToString("0"), iniFile);
            this.inicls.SetIniValue("Device", "Channel", this.numericUpDown_channel.Value.ToString("0"), iniFile);
            this.inicls.SetIniValue("Device", "SelDev", value, iniFile);
            this.inicls.SetIniValue("Setting", "GoodVolt", this.numericUpDown_fullVolt.Value.ToString("0.00"), iniFile);
            this.inicls.SetIniValue("Setting", "BadVolt", this.numericUpDown_alarmVolt.Value.ToString("0.00"), iniFile);
            this.inicls.SetIniValue("Setting", "DurationHour", this.numericUpDown_hour.Value.ToString("0"), iniFile);
            this.inicls.SetIniValue("Setting", "DurationMin", this.numericUpDown_min.Value.ToString("0"), iniFile);
            this.inicls.SetIniValue("Setting", "CellNum", this.numericUpDown_cellnum.Value.ToString("0"), iniFile);
            this.inicls.SetIniValue("Setting", "CellNum", this.numericUpDown_cellnum.Value.ToString("0"), iniFile);
        }

        /// <summary>
        /// Each value is read separately, so one bad entry only affects its own control. When a
        /// value falls outside the control's Minimum to Maximum range, NumericUpDown throws
        /// ArgumentOutOfRangeException, and the catch sets that control to its Maximum instead.
        /// </summary>
        private void loadBMSsetting(string iniFile)
        {
            try
            {
                string iniValue = this.inicls.GetIniValue("Device", "SetId", iniFile);
                this.numericUpDown_setId.Value = ExtendedMathClass.isDecimal(iniValue, new decimal(1));
            }
            catch
            {
                this.numericUpDown_setId.Value = this.numericUpDown_setId.Maximum;
            }
            try
            {
                string iniValue2 = this.inicls.GetIniValue("Device", "Channel", iniFile);
                this.numericUpDown_channel.Value = ExtendedMathClass.isDecimal(iniValue2, new decimal(7));
            }
            catch
            {
                this.numericUpDown_channel.Value = this.numericUpDown_channel.Maximum;
            }
            try
            {
                string iniValue3 = this.inicls.GetIniValue("Device", "SelDev", iniFile);
                // "1" selects B type with channel 0. An empty entry picks B type for firmware 1.1
                // and 1.2 and T type otherwise; any other value picks T type.
                if (iniValue3 == "1")
                {
                    this.radioButton_newDev.Checked = true;
                    this.numericUpDown_channel.Value = new decimal(0);
                }
                else if (iniValue3 == "")
                {
                    if (this.isVer1_1 || this.isVer1_2)
                    {
                        this.radioButton_newDev.Checked = true;
                        this.numericUpDown_channel.Value = new decimal(0);
                    }
                    else
                    {
                        // Checking T type runs radioButton_oldDev_CheckedChanged, which reloads
                        // Channel from the ini, so the channel read above is applied again.
                        this.radioButton_oldDev.Checked = true;
                    }
                }
                else
                {
                    this.radioButton_oldDev.Checked = true;
                }
            }
            catch
            {
                this.numericUpDown_channel.Value = this.numericUpDown_channel.Maximum;
            }
            try
            {
                string iniValue4 = this.inicls.GetIniValue("Setting", "GoodVolt", iniFile);
                this.numericUpDown_fullVolt.Value = ExtendedMathClass.isDecimal(iniValue4, new decimal(2));
            }
            catch
            {
                this.numericUpDown_fullVolt.Value = this.numericUpDown_fullVolt.Maximum;
            }
            try
            {
                string iniValue5 = this.inicls.GetIniValue("Setting", "BadVolt", iniFile);
                this.numericUpDown_alarmVolt.Value = ExtendedMathClass.isDecimal(iniValue5, new decimal(18, 0, 0, false, 1));
            }
            catch
            {
                this.numericUpDown_alarmVolt.Value = this.numericUpDown_alarmVolt.Maximum;
            }
            try
            {
                string iniValue6 = this.inicls.GetIniValue("Setting", "DurationHour", iniFile);
                this.numericUpDown_hour.Value = ExtendedMathClass.isDecimal(iniValue6, new decimal(0));
            }
            catch
            {
                this.numericUpDown_hour.Value = this.numericUpDown_hour.Maximum;
            }
            try
            {
                string iniValue7 = this.inicls.GetIniValue("Setting", "DurationMin", iniFile);
                this.numericUpDown_min.Value = ExtendedMathClass.isDecimal(iniValue7, new decimal(1));
            }
            catch
            {
                this.numericUpDown_min.Value = this.numericUpDown_min.Maximum;
            }
            try
            {
                string iniValue8 = this.inicls.GetIniValue("Setting", "CellNum", iniFile);
                this.numericUpDown_cellnum.Value = ExtendedMathClass.isDecimal(iniValue8, new decimal(1));
            }
            catch
            {
                this.numericUpDown_cellnum.Value = this.numericUpDown_cellnum.Maximum;
            }
        }

        /// <summary>
        /// Handshake run on the worker thread: channel, set ID, reset, device count, start, first
        /// data. Each step sends one command and polls its flag. If the flag is still unset on the
        /// last poll, or forceToStop is set, the panel is hidden, an error is logged, Failed is
        /// raised and the method returns. With every step timing out, the worst case is
        /// 3+1+3+60+60+1+15+20 = 163 s, or 183 s for firmware 1.1 and 1.2 because their data wait
        /// is 40 s.
        /// </summary>
        private void BmsRunScenario(object data)
        {
            // CurrentCulture is per thread, so the worker sets the same culture that OpenSetting
            // sets on the UI thread.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            // The string[] from button_start_Click is read through an object[] cast, which array
            // covariance permits.
            string setId = (string)((object[])data)[0];
            string ch = (string)((object[])data)[1];
            string cellNo = (string)((object[])data)[2];
            bool newChCmd = false;
            // Invoke is synchronous, so newChCmd already holds the radio state when the channel
            // command is chosen below.
            base.Invoke(new MethodInvoker(delegate
            {
                newChCmd = this.radioButton_newDev.Checked;
                this.progressBar_loading.Value = 0;
                this.progressBar_loading.Maximum = 150;
            }));
            // Firmware 1.2 sends the new-style command for B type and the numbered command for T
            // type; firmware 1.1 always sends channel 0; any other firmware sends the chosen
            // channel.
            if (this.isVer1_2)
            {
                if (newChCmd)
                {
                    this.BmsDev.SetCH_new();
                }
                else
                {
                    this.BmsDev.SetCH(int.Parse(ch));
                }
            }
            else if (this.isVer1_1)
            {
                this.BmsDev.SetCH(0);
            }
            else
            {
                this.BmsDev.SetCH(int.Parse(ch));
            }
            // Up to six polls at 500 ms (about 3 s). A success is checked before the failure test,
            // so a flag set during the last sleep still counts as success. Each failed poll except
            // the last adds one progress step.
            for (int i = 0; i < 6; i++)
            {
                Thread.Sleep(500);
                if (this.BmsDev.isCh)
                {
                    break;
                }
                if (i == 5 || this.forceToStop)
                {
                    base.Invoke(new MethodInvoker(delegate
                    {
                        this.Hide();
                        MainForm.addErrorLog("BMS", "fail to receive a set ch message");
                        this.Failed();
                    }));
                    return;
                }
                base.Invoke(new MethodInvoker(delegate
                {
                    this.progressBar_loading.Value++;
                }));
            }
            // A fixed 1 s pause separates the channel acknowledgement from the set ID command.
            Thread.Sleep(1000);
            base.Invoke(new MethodInvoker(delegate
            {
                this.progressBar_loading.Value++;
            }));
            this.BmsDev.SetSetId(int.Parse(setId));
            for (int j = 0; j < 6; j++)
            {
                Thread.Sleep(500);
                if (this.BmsDev.isSetId)
                {
                    break;
                }
                if (j == 5 || this.forceToStop)
                {
                    base.Invoke(new MethodInvoker(delegate
                    {
                        this.Hide();
                        MainForm.addErrorLog("BMS", "fail to receive a set id message");
                        this.Failed();
                    }));
                    return;
                }
                base.Invoke(new MethodInvoker(delegate
                {
                    this.progressBar_loading.Value++;
                }));
            }
            base.Invoke(new MethodInvoker(delegate
            {
                this.progressBar_loading.Value++;
            }));
            // The reset step allows up to 120 polls of 500 ms, about 60 s.
            this.BmsDev.ReqReset();
            for (int k = 0; k < 120; k++)
            {
                Thread.Sleep(500);
                if (this.BmsDev.isReset)
                {
                    break;
                }
                if (k == 119 || this.forceToStop)
                {
                    base.Invoke(new MethodInvoker(delegate
                    {
                        this.Hide();
                        MainForm.addErrorLog("BMS", "fail to receive a reset message");
                        this.Failed();
                    }));
                    return;
                }
                base.Invoke(new MethodInvoker(delegate
                {
                    this.progressBar_loading.Value++;
                }));
            }
            base.Invoke(new MethodInvoker(delegate
            {
                this.progressBar_loading.Value++;
            }));
            this.BmsDev.SetCellNum(int.Parse(cellNo));
            for (int l = 0; l < 120; l++)
            {
                Thread.Sleep(500);
                if (this.BmsDev.isSetCellNo)
                {
                    break;
                }
                // Besides timing out, this step also fails at once when the device sets
                // isSetCellNoFail.
                if (l == 119 || this.BmsDev.isSetCellNoFail || this.forceToStop)
                {
                    base.Invoke(new MethodInvoker(delegate
                    {
                        this.Hide();
                        MainForm.addErrorLog("BMS", "fail to receive a set cellNo message");
                        this.Failed();
                    }));
                    return;
                }
                base.Invoke(new MethodInvoker(delegate
                {
                    this.progressBar_loading.Value++;
                }));
            }
            Thread.Sleep(1000);
            base.Invoke(new MethodInvoker(delegate
            {
                this.progressBar_loading.Value++;
            }));
            this.BmsDev.ReqStart();
            // The start step polls every 100 ms, so 150 polls give about 15 s. It fails early on
            // isStartCmdFail.
            for (int m = 0; m < 150; m++)
            {
                Thread.Sleep(100);
                if (this.BmsDev.isStartCmd)
                {
                    break;
                }
                if (m == 149 || this.BmsDev.isStartCmdFail || this.forceToStop)
                {
                    base.Invoke(new MethodInvoker(delegate
                    {
                        this.Hide();
                        MainForm.addErrorLog("BMS", "fail to receive a start message");
                        this.Failed();
                    }));
                    return;
                }
                base.Invoke(new MethodInvoker(delegate
                {
                    this.progressBar_loading.Value++;
                }));
            }
            // Example: firmware 1.2 gives 200 × 2 = 400 polls of 100 ms, or 40 s; other firmware
            // gives 20 s. This loop adds no progress steps.
            int dataWaitCount = 200 * ((this.isVer1_1 || this.isVer1_2) ? 2 : 1);
            for (int waitStep = 0; waitStep < dataWaitCount; waitStep++)
            {
                Thread.Sleep(100);
                if (this.BmsDev.isGetAllFirstData)
                {
                    break;
                }
                if (waitStep == dataWaitCount - 1 || this.forceToStop)
                {
                    base.Invoke(new MethodInvoker(delegate
                    {
                        this.Hide();
                        MainForm.addErrorLog("BMS", "fail to receive a all data OK message");
                        this.Failed();
                    }));
                    return;
                }
            }
            base.Invoke(new MethodInvoker(delegate
            {
                // The bar is filled outright rather than stepped, and the 2 s pause leaves it
                // visible before the panel hides and _success is raised.
                this.progressBar_loading.Value = this.progressBar_loading.Maximum;
            }));
            Thread.Sleep(2000);
            base.Invoke(new MethodInvoker(delegate
            {
                this.Hide();
                this._success();
            }));
        }

        /// <summary>
        /// Clears the device state with initSetting, then sends the stop request.
        /// </summary>
        private void BmsStopScenario(object data)
        {
            this.BmsDev.initSetting();
            this.BmsDev.ReqStop();
            Thread.Sleep(100);
        }

        /// <summary>
        /// Sync version of BmsRunScenario. It first waits for the MCS starter to report ready, runs
        /// the same BMS steps, then tells the MCS side to start and waits up to 2 s for it to
        /// confirm. Failures of BMS steps also stop the MCS starter and raise Failed; failures on
        /// the MCS side raise Stopped instead.
        /// </summary>
        private void McsBmsRunScenario(object data)
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            string setId = (string)((object[])data)[0];
            string ch = (string)((object[])data)[1];
            string cellNo = (string)((object[])data)[2];
            bool newChCmd = false;
            P_McsStarter mcsStarter = ((WinFrame)base.FindForm()).mcs.mcsStarter;
            base.Invoke(new MethodInvoker(delegate
            {
                newChCmd = this.radioButton_newDev.Checked;
                this.progressBar_loading.Value = 0;
                this.progressBar_loading.Maximum = 150;
            }));
            // McsReadyScenario runs on this worker thread and blocks it; no BMS command is sent
            // unless it returns true.
            if (!mcsStarter.McsReadyScenario())
            {
                base.Invoke(new MethodInvoker(delegate
                {
                    mcsStarter.Hide();
                    MainForm.addErrorLog("BMS", "fail to receive a mcs ready OK message in SYNC");
                    mcsStarter._Fail();
                    this.Hide();
                    this.Stopped();
                }));
                return;
            }
            if (this.isVer1_2)
            {
                if (newChCmd)
                {
                    this.BmsDev.SetCH_new();
                }
                else
                {
                    this.BmsDev.SetCH(int.Parse(ch));
                }
            }
            else if (this.isVer1_1)
            {
                this.BmsDev.SetCH(0);
            }
            else
            {
                this.BmsDev.SetCH(int.Parse(ch));
            }
            for (int i = 0; i < 6; i++)
            {
                Thread.Sleep(500);
                if (this.BmsDev.isCh)
                {
                    break;
                }
                if (i == 5 || this.forceToStop)
                {
                    base.Invoke(new MethodInvoker(delegate
                    {
                        // Unlike the stand-alone run, a failed BMS step here also hides the MCS
                        // starter and calls its _Stop.
                        mcsStarter.Hide();
                        mcsStarter._Stop();
                        this.Hide();
                        MainForm.addErrorLog("BMS", "fail to receive a set ch message in SYNC");
                        this.Failed();
                    }));
                    return;
                }
                base.Invoke(new MethodInvoker(delegate
                {
                    this.progressBar_loading.Value++;
                }));
            }
            Thread.Sleep(1000);
            base.Invoke(new MethodInvoker(delegate
            {
                this.progressBar_loading.Value++;
            }));
            this.BmsDev.SetSetId(int.Parse(setId));
            for (int j = 0; j < 6; j++)
            {
                Thread.Sleep(500);
                if (this.BmsDev.isSetId)
                {
                    break;
                }
                if (j == 5 || this.forceToStop)
                {
                    base.Invoke(new MethodInvoker(delegate
                    {
                        mcsStarter.Hide();
                        mcsStarter._Stop();
                        this.Hide();
                        MainForm.addErrorLog("BMS", "fail to receive a set id message in SYNC");
                        this.Failed();
                    }));
                    return;
                }
                base.Invoke(new MethodInvoker(delegate
                {
                    this.progressBar_loading.Value++;
                }));
            }
            base.Invoke(new MethodInvoker(delegate
            {
                this.progressBar_loading.Value++;
            }));
            this.BmsDev.ReqReset();
            for (int k = 0; k < 120; k++)
            {
                Thread.Sleep(500);
                if (this.BmsDev.isReset)
                {
                    break;
                }
                if (k == 119 || this.forceToStop)
                {
                    base.Invoke(new MethodInvoker(delegate
                    {
                        mcsStarter.Hide();
                        mcsStarter._Stop();
                        this.Hide();
                        MainForm.addErrorLog("BMS", "fail to receive a reset message in SYNC");
                        this.Failed();
                    }));
                    return;
                }
                base.Invoke(new MethodInvoker(delegate
                {
                    this.progressBar_loading.Value++;
                }));
            }
            base.Invoke(new MethodInvoker(delegate
            {
                this.progressBar_loading.Value++;
            }));
            this.BmsDev.SetCellNum(int.Parse(cellNo));
            for (int l = 0; l < 120; l++)
            {
                Thread.Sleep(500);
                if (this.BmsDev.isSetCellNo)
                {
                    break;
                }
                if (l == 119 || this.BmsDev.isSetCellNoFail || this.forceToStop)
                {
                    base.Invoke(new MethodInvoker(delegate
                    {
                        mcsStarter.Hide();
                        mcsStarter._Stop();
                        this.Hide();
                        MainForm.addErrorLog("BMS", "fail to receive a set cellNo message in SYNC");
                        this.Failed();
                    }));
                    return;
                }
                base.Invoke(new MethodInvoker(delegate
                {
                    this.progressBar_loading.Value++;
                }));
            }
            Thread.Sleep(1000);
            base.Invoke(new MethodInvoker(delegate
            {
                this.progressBar_loading.Value++;
            }));
            this.BmsDev.ReqStart();
            for (int m = 0; m < 150; m++)
            {
                Thread.Sleep(100);
                if (this.BmsDev.isStartCmd)
                {
                    break;
                }
                if (m == 149 || this.BmsDev.isStartCmdFail || this.forceToStop)
                {
                    base.Invoke(new MethodInvoker(delegate
                    {
                        mcsStarter.Hide();
                        mcsStarter._Stop();
                        this.Hide();
                        MainForm.addErrorLog("BMS", "fail to receive a start message in SYNC");
                        this.Failed();
                    }));
                    return;
                }
                base.Invoke(new MethodInvoker(delegate
                {
                    this.progressBar_loading.Value++;
                }));
            }
            int dataWaitCount = 200 * ((this.isVer1_1 || this.isVer1_2) ? 2 : 1);
            for (int waitStep = 0; waitStep < dataWaitCount; waitStep++)
            {
                Thread.Sleep(100);
                if (this.BmsDev.isGetAllFirstData)
                {
                    break;
                }
                if (waitStep == dataWaitCount - 1 || this.forceToStop)
                {
                    base.Invoke(new MethodInvoker(delegate
                    {
                        mcsStarter.Hide();
                        mcsStarter._Stop();
                        this.Hide();
                        MainForm.addErrorLog("BMS", "fail to receive all data OK message in SYNC");
                        this.Failed();
                    }));
                    return;
                }
            }
            // The MCS start is issued on the UI thread, and only after the BMS side has delivered
            // its first data.
            base.Invoke(new MethodInvoker(delegate
            {
                mcsStarter.McsGoScenario();
            }));
            // Polls McsDev.isStarted 8 times at 250 ms, about 2 s. A timeout is logged under "MCS"
            // and reported through _Fail and Stopped.
            for (int startStep = 0; startStep < 8; startStep++)
            {
                Thread.Sleep(250);
                if (mcsStarter.McsDev.isStarted)
                {
                    break;
                }
                if (startStep == 7 || this.forceToStop)
                {
                    base.Invoke(new MethodInvoker(delegate
                    {
                        mcsStarter.Hide();
                        MainForm.addErrorLog("MCS", "fail to receive a start message in SYNC");
                        mcsStarter._Fail();
                        this.Hide();
                        this.Stopped();
                    }));
                    return;
                }
            }
            base.Invoke(new MethodInvoker(delegate
            {
                this.progressBar_loading.Value = this.progressBar_loading.Maximum;
                // Both progress bars are filled together; after 2 s both panels report success,
                // BMS first.
                mcsStarter.progressBar_full();
            }));
            Thread.Sleep(2000);
            base.Invoke(new MethodInvoker(delegate
            {
                this.Hide();
                this._success();
                mcsStarter.Hide();
                mcsStarter._Success();
            }));
        }

        /// <summary>
        /// The hide icon also serves as the abort: it sets forceToStop for any running scenario,
        /// and in sync mode it also resets the MCS starter's sync controls.
        /// </summary>
        public void pictureBox_hide_Click(object sender, EventArgs e)
        {
            this.forceToStop = true;
            this.Hide();
            this.Hidden();
            if (this.isSync)
            {
                ((WinFrame)base.FindForm()).mcs.mcsStarter.readySyncControl(false);
            }
        }

        /// <summary>
        /// Shared by the tag and file-name boxes. It replaces "^" and the characters Windows
        /// rejects in file names with "_", tells _changedTag, and rebuilds the name as prefix + tag
        /// + ".xls", keeping the caret at the end so the end of the name stays in view.
        /// </summary>
        private void textBox_file_TextChanged(object sender, EventArgs e)
        {
            if (this.protectPathText != null)
            {
                this.textBox_fileTag.Text = this.textBox_fileTag.Text.Replace("^", "_");
                this.textBox_fileTag.Text = this.textBox_fileTag.Text.Replace("\\", "_");
                this.textBox_fileTag.Text = this.textBox_fileTag.Text.Replace("/", "_");
                this.textBox_fileTag.Text = this.textBox_fileTag.Text.Replace(":", "_");
                this.textBox_fileTag.Text = this.textBox_fileTag.Text.Replace("*", "_");
                this.textBox_fileTag.Text = this.textBox_fileTag.Text.Replace("?", "_");
                this.textBox_fileTag.Text = this.textBox_fileTag.Text.Replace("\"", "_");
                this.textBox_fileTag.Text = this.textBox_fileTag.Text.Replace("<", "_");
                this.textBox_fileTag.Text = this.textBox_fileTag.Text.Replace(">", "_");
                this.textBox_fileTag.Text = this.textBox_fileTag.Text.Replace("|", "_");
                this._changedTag(this.textBox_fileTag.Text);
                this.textBox_saveFileName.Text = this.protectPathText + this.textBox_fileTag.Text + ".xls";
                this.textBox_saveFileName.Select(this.textBox_saveFileName.Text.Length, 0);
            }
        }

        /// <summary>
        /// Shared by every numeric box: when the user leaves a box with its text cleared, both its
        /// value and its text are reset to Minimum.
        /// </summary>
        private void numericUpDown_setId_Validated(object sender, EventArgs e)
        {
            if (((NumericUpDown)sender).Text == "" || ((NumericUpDown)sender).Text == null)
            {
                ((NumericUpDown)sender).Value = ((NumericUpDown)sender).Minimum;
                ((NumericUpDown)sender).Text = ((NumericUpDown)sender).Minimum.ToString();
            }
        }

        /// <summary>
        /// Keeps the full voltage above the alarm voltage. For example, lowering full to 1.60 while
        /// alarm is 1.60 sets alarm to 1.59. The alarm handler that this triggers finds the order
        /// correct and does nothing.
        /// </summary>
        private void numericUpDown_fullVolt_ValueChanged(object sender, EventArgs e)
        {
            if (this.numericUpDown_fullVolt.Value <= this.numericUpDown_alarmVolt.Value)
            {
                this.numericUpDown_alarmVolt.Value = this.numericUpDown_fullVolt.Value - 0.01m;
            }
        }

        /// <summary>
        /// Mirror of the full-voltage rule. For example, raising alarm to 2.00 while full is 2.00
        /// sets full to 2.01.
        /// </summary>
        private void numericUpDown_alarmVolt_ValueChanged(object sender, EventArgs e)
        {
            if (this.numericUpDown_fullVolt.Value <= this.numericUpDown_alarmVolt.Value)
            {
                this.numericUpDown_fullVolt.Value = this.numericUpDown_alarmVolt.Value + 0.01m;
            }
        }

        /// <summary>
        /// Runs for both hour and minute changes. For example, hour at its maximum of 99 with 30
        /// minutes sets the minutes to 0, and 0 hours with 0 minutes becomes 0:01, so the duration
        /// is never zero.
        /// </summary>
        private void numericUpDown_hour_ValueChanged(object sender, EventArgs e)
        {
            if (this.numericUpDown_hour.Value >= this.numericUpDown_hour.Maximum && this.numericUpDown_min.Value > new decimal(0))
            {
                this.numericUpDown_min.Value = new decimal(0);
            }
            if (this.numericUpDown_hour.Value == new decimal(0) && this.numericUpDown_min.Value == new decimal(0))
            {
                this.numericUpDown_min.Value = new decimal(1);
            }
        }

        /// <summary>
        /// Clears the "noTag" placeholder on the first click; the file name is then rebuilt with an
        /// empty tag through textBox_file_TextChanged.
        /// </summary>
        private void textBox_fileTag_Click(object sender, EventArgs e)
        {
            if (this.textBox_fileTag.Text == "noTag")
            {
                this.textBox_fileTag.Text = "";
            }
        }

        /// <summary>
        /// A folder that fails the write-access check is rejected with a message and not stored. An
        /// accepted folder is shown and written to the BMS "Saving Dir" entry at once.
        /// </summary>
        private void button_saveDir_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                if (!ExtendedFileClass.CheckDirWriteAccess(this.folderBrowserDialog1.SelectedPath))
                {
                    MessageBox.Show("Don't select system or program folder");
                }
                else
                {
                    this.textBox_dir.Text = this.folderBrowserDialog1.SelectedPath;
                    this.inicls.SetIniValue("Saving Dir", "BMS", this.textBox_dir.Text, this.iniFile);
                }
            }
        }

        /// <summary>
        /// Reads iniFile from the host form first, so it also works when OpenSetting has not run
        /// yet.
        /// </summary>
        public void saveSaveDir(string path)
        {
            this.iniFile = ((WinFrame)base.FindForm()).setupIniFileName;
            this.textBox_dir.Text = path;
            this.inicls.SetIniValue("Saving Dir", "BMS", this.textBox_dir.Text, this.iniFile);
        }

        /// <summary>
        /// Moves the caret to the end so a long path shows its last folder.
        /// </summary>
        private void textBox_dir_TextChanged(object sender, EventArgs e)
        {
            this.textBox_dir.Select(this.textBox_dir.Text.Length, 0);
        }

        /// <summary>
        /// B type uses a fixed channel of 0 and locks the box; switching back unlocks it, and the T
        /// type handler then restores the saved channel.
        /// </summary>
        private void radioButton_newDev_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_newDev.Checked)
            {
                this.numericUpDown_channel.Enabled = false;
                this.numericUpDown_channel.Value = new decimal(0);
            }
            else
            {
                this.numericUpDown_channel.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the T type help image only while the pointer is over the "?" label.
        /// </summary>
        private void label_helpT_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBox_helpT.Visible = true;
        }

        private void label_helpT_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBox_helpT.Visible = false;
        }

        /// <summary>
        /// Shows the B type help image only while the pointer is over its "?" label.
        /// </summary>
        private void label_helpB_MouseEnter(object sender, EventArgs e)
        {
            this.pictureBox_helpB.Visible = true;
        }

        private void label_helpB_MouseLeave(object sender, EventArgs e)
        {
            this.pictureBox_helpB.Visible = false;
        }

        /// <summary>
        /// Restores the channel saved in the ini when T type is chosen; a value the box rejects is
        /// replaced with its Maximum.
        /// </summary>
        private void radioButton_oldDev_CheckedChanged(object sender, EventArgs e)
        {
            if (this.radioButton_oldDev.Checked)
            {
                try
                {
                    string iniValue = this.inicls.GetIniValue("Device", "Channel", this.iniFile);
                    this.numericUpDown_channel.Value = ExtendedMathClass.isDecimal(iniValue, new decimal(7));
                }
                catch
                {
                    this.numericUpDown_channel.Value = this.numericUpDown_channel.Maximum;
                }
            }
        }
    }
}
