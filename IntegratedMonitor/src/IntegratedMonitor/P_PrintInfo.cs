/*
 * A WinForms panel for editing the header of a printout: each editable caption box (textBox_1 to
 * textBox_14 and the two public captions) is paired with a value box beside it. The host calls
 * changeUI first. It restores the saved captions from the "PrintTileInfo" section of the option
 * INI file and shows or hides the colour check box and the time-range boxes. The Next button
 * checks the range, writes the test time, saves the captions, and then raises _clickOK. The host
 * then reads GetPrintTitleInfoStringArr and GetPrintInfoStringArr, whose 14 entries pair up index
 * by index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using UsbLibrary;
using IniManager;

namespace IntegratedMonitor
{
    public partial class P_PrintInfo : UserControl
    {
        private iniClass iniCls = new iniClass();
        /// <summary>
        /// Upper bound for the time range, in "HH:MM" form. Only changeUI sets it, and only when
        /// hasChkBox is true, so it stays empty otherwise.
        /// </summary>
        private string endTime = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private TextBox textBox_siteName;
        private TextBox textBox_province;
        private TextBox textBox_siteCode;
        private TextBox textBox_MCSserial;
        private TextBox textBox_brand;
        private TextBox textBox_volt;
        private TextBox textBox_cells;
        private TextBox textBox_ah;
        private TextBox textBox_sVolt;
        private TextBox textBox_type;
        private TextBox textBox_year;
        private TextBox textBox_temp;
        private Button button1;
        public TextBox textBox_testDate;
        public TextBox textBox_testHour;
        private TextBox textBox_1;
        private TextBox textBox_3;
        private TextBox textBox_2;
        private TextBox textBox_6;
        private TextBox textBox_7;
        private TextBox textBox_8;
        private TextBox textBox_10;
        private TextBox textBox_9;
        public TextBox StandbyVoltCaption;
        public TextBox TypeCaption;
        private TextBox textBox_13;
        private TextBox textBox_14;
        private Button button_default;
        private Label label_txtColor;
        private Label label_txtTime;
        private Label label2;
        private Label label3;
        public TextBox textBox_bmsStartTime;
        public TextBox textBox_bmsEndTime;

        /// <summary>
        /// Captions sit at x 19 and 223, and their values sit at x 121 and 326, on rows 27 pixels
        /// apart. Both range boxes share one TextChanged handler. textBox_ah takes at most 4
        /// characters and has a key filter.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_siteName = new TextBox();
            this.textBox_province = new TextBox();
            this.textBox_siteCode = new TextBox();
            this.textBox_testDate= new TextBox();
            this.textBox_testHour= new TextBox();
            this.textBox_MCSserial = new TextBox();
            this.textBox_brand = new TextBox();
            this.textBox_volt= new TextBox();
            this.textBox_cells = new TextBox();
            this.textBox_ah = new TextBox();
            this.textBox_sVolt= new TextBox();
            this.textBox_type = new TextBox();
            this.textBox_year = new TextBox();
            this.textBox_temp = new TextBox();
            this.button1 = new Button();
            this.textBox_1 = new TextBox();
            this.textBox_3 = new TextBox();
            this.textBox_2 = new TextBox();
            this.textBox_6 = new TextBox();
            this.textBox_7 = new TextBox();
            this.textBox_8 = new TextBox();
            this.textBox_10 = new TextBox();
            this.textBox_9 = new TextBox();
            this.StandbyVoltCaption = new TextBox();
            this.TypeCaption = new TextBox();
            this.textBox_13 = new TextBox();
            this.textBox_14 = new TextBox();
            this.button_default = new Button();
            this.label_txtColor = new Label();
            this.label_txtTime = new Label();
            this.textBox_bmsStartTime = new TextBox();
            this.textBox_bmsEndTime = new TextBox();

            this.label2 = new Label();
            this.label3 = new Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox_hide = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel_chkColor = new System.Windows.Forms.Panel();
            this.checkBox_color = new System.Windows.Forms.CheckBox();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_hide)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel_chkColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_siteName
            // 
            this.textBox_siteName.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_siteName.Font = new Font("Arial", 10F);
            this.textBox_siteName.Location = new Point(121, 21);
            this.textBox_siteName.Name = "textBox_siteName";
            this.textBox_siteName.Size = new Size(96, 23);
            this.textBox_siteName.TabIndex = 0;
            // 
            // textBox_province
            // 
            this.textBox_province.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_province.Font = new Font("Arial", 10F);
            this.textBox_province.Location = new Point(121, 75);
            this.textBox_province.Name = "textBox_province";
            this.textBox_province.Size = new Size(96, 23);
            this.textBox_province.TabIndex = 2;
            // 
            // textBox_siteCode
            // 
            this.textBox_siteCode.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_siteCode.Font = new Font("Arial", 10F);
            this.textBox_siteCode.Location = new Point(121, 48);
            this.textBox_siteCode.Name = "textBox_siteCode";
            this.textBox_siteCode.Size = new Size(96, 23);
            this.textBox_siteCode.TabIndex = 1;
            // 
            // textBox_testDate
            // 
            this.textBox_testDate.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_testDate.Font = new Font("Arial", 10F);
            this.textBox_testDate.Location = new Point(121, 102);
            this.textBox_testDate.Name = "textBox_testDate";
            this.textBox_testDate.Size = new Size(96, 23);
            this.textBox_testDate.TabIndex = 3;
            // 
            // textBox_testHour
            // 
            this.textBox_testHour.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_testHour.Font = new Font("Arial", 10F);
            this.textBox_testHour.Location = new Point(121, 129);
            this.textBox_testHour.Name = "textBox_testHour";
            this.textBox_testHour.Size = new Size(96, 23);
            this.textBox_testHour.TabIndex = 4;
            // 
            // textBox_MCSserial
            // 
            this.textBox_MCSserial.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_MCSserial.Font = new Font("Arial", 10F);
            this.textBox_MCSserial.Location = new Point(121, 156);
            this.textBox_MCSserial.Name = "textBox_MCSserial";
            this.textBox_MCSserial.Size = new Size(96, 23);
            this.textBox_MCSserial.TabIndex = 5;
            // 
            // textBox_brand
            // 
            this.textBox_brand.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_brand.Font = new Font("Arial", 10F);
            this.textBox_brand.Location = new Point(121, 183);
            this.textBox_brand.Name = "textBox_brand";
            this.textBox_brand.Size = new Size(96, 23);
            this.textBox_brand.TabIndex = 6;
            // 
            // textBox_volt
            // 
            this.textBox_volt.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_volt.Font = new Font("Arial", 10F);
            this.textBox_volt.Location = new Point(326, 21);
            this.textBox_volt.Name = "textBox_volt";
            this.textBox_volt.Size = new Size(96, 23);
            this.textBox_volt.TabIndex = 7;
            // 
            // textBox_cells
            // 
            this.textBox_cells.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_cells.Font = new Font("Arial", 10F);
            this.textBox_cells.Location = new Point(326, 75);
            this.textBox_cells.Name = "textBox_cells";
            this.textBox_cells.Size = new Size(96, 23);
            this.textBox_cells.TabIndex = 9;
            // 
            // textBox_ah
            // 
            this.textBox_ah.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_ah.Font = new Font("Arial", 10F);
            this.textBox_ah.ImeMode = ImeMode.Disable;
            this.textBox_ah.Location = new Point(326, 48);
            this.textBox_ah.MaxLength = 4;
            this.textBox_ah.Name = "textBox_ah";
            this.textBox_ah.Size = new Size(96, 23);
            this.textBox_ah.TabIndex = 8;
            this.textBox_ah.KeyPress += new KeyPressEventHandler(textBox_ah_KeyPress);
            // 
            // textBox_sVolt
            // 
            this.textBox_sVolt.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_sVolt.Font = new Font("Arial", 10F);
            this.textBox_sVolt.Location = new Point(326, 102);
            this.textBox_sVolt.Name = "textBox_sVolt";
            this.textBox_sVolt.Size = new Size(96, 23);
            this.textBox_sVolt.TabIndex = 10;
            // 
            // textBox_type
            // 
            this.textBox_type.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_type.Font = new Font("Arial", 10F);
            this.textBox_type.Location = new Point(326, 129);
            this.textBox_type.Name = "textBox_type";
            this.textBox_type.Size = new Size(96, 23);
            this.textBox_type.TabIndex = 11;
            // 
            // textBox_year
            // 
            this.textBox_year.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_year.Font = new Font("Arial", 10F);
            this.textBox_year.Location = new Point(326, 156);
            this.textBox_year.Name = "textBox_year";
            this.textBox_year.Size = new Size(96, 23);
            this.textBox_year.TabIndex = 12;
            // 
            // textBox_temp
            // 
            this.textBox_temp.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_temp.Font = new Font("Arial", 10F);
            this.textBox_temp.Location = new Point(326, 183);
            this.textBox_temp.Name = "textBox_temp";
            this.textBox_temp.Size = new Size(96, 23);
            this.textBox_temp.TabIndex = 13;
            // 
            // button1
            // 
            this.button1.BackColor = Color.Gainsboro;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("굴림", 9.0f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.button1.ForeColor = Color.Black;
            this.button1.Location = new Point(121, 239);
            this.button1.Name = "button1";
            this.button1.Size = new Size(301, 26);
            this.button1.TabIndex = 28;
            this.button1.Text = "Next";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(button1_Click);
            // 
            // textBox_1
            // 
            this.textBox_1.BackColor = Color.White;
            this.textBox_1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_1.Font = new Font("Arial", 10F);
            this.textBox_1.Location = new Point(19, 21);
            this.textBox_1.MaxLength = 15;
            this.textBox_1.Name = "textBox_1";
            this.textBox_1.Size = new Size(96, 23);
            this.textBox_1.TabIndex = 14;
            this.textBox_1.Text = "Site Name";
            this.textBox_1.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_3
            // 
            this.textBox_3.BackColor = Color.White;
            this.textBox_3.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_3.Font = new Font("Arial", 10F);
            this.textBox_3.Location = new Point(19, 75);
            this.textBox_3.MaxLength = 15;
            this.textBox_3.Name = "textBox_3";
            this.textBox_3.Size = new Size(96, 23);
            this.textBox_3.TabIndex = 16;
            this.textBox_3.Text = "Province";
            this.textBox_3.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_2
            // 
            this.textBox_2.BackColor = Color.White;
            this.textBox_2.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_2.Font = new Font("Arial", 10F);
            this.textBox_2.Location = new Point(19, 48);
            this.textBox_2.MaxLength = 15;
            this.textBox_2.Name = "textBox_2";
            this.textBox_2.Size = new Size(96, 23);
            this.textBox_2.TabIndex = 15;
            this.textBox_2.Text = "Site Code";
            this.textBox_2.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_6
            // 
            this.textBox_6.BackColor = Color.White;
            this.textBox_6.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_6.Font = new Font("Arial", 10F);
            this.textBox_6.Location = new Point(19, 156);
            this.textBox_6.MaxLength = 15;
            this.textBox_6.Name = "textBox_6";
            this.textBox_6.Size = new Size(96, 23);
            this.textBox_6.TabIndex = 19;
            this.textBox_6.Text = "MCS NO.";
            this.textBox_6.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_7
            // 
            this.textBox_7.BackColor = Color.White;
            this.textBox_7.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_7.Font = new Font("Arial", 10F);
            this.textBox_7.Location = new Point(19, 183);
            this.textBox_7.MaxLength = 15;
            this.textBox_7.Name = "textBox_7";
            this.textBox_7.Size = new Size(96, 23);
            this.textBox_7.TabIndex = 20;
            this.textBox_7.Text = "Brand";
            this.textBox_7.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_8
            // 
            this.textBox_8.BackColor = Color.White;
            this.textBox_8.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_8.Font = new Font("Arial", 10F);
            this.textBox_8.Location = new Point(223, 21);
            this.textBox_8.MaxLength = 15;
            this.textBox_8.Name = "textBox_8";
            this.textBox_8.Size = new Size(96, 23);
            this.textBox_8.TabIndex = 21;
            this.textBox_8.Text = "Volt.";
            this.textBox_8.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_10
            // 
            this.textBox_10.BackColor = Color.White;
            this.textBox_10.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_10.Font = new Font("Arial", 10F);
            this.textBox_10.Location = new Point(223, 75);
            this.textBox_10.MaxLength = 15;
            this.textBox_10.Name = "textBox_10";
            this.textBox_10.Size = new Size(96, 23);
            this.textBox_10.TabIndex = 23;
            this.textBox_10.Text = "Cells";
            this.textBox_10.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_9
            // 
            this.textBox_9.BackColor = Color.White;
            this.textBox_9.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_9.Font = new Font("Arial", 10F);
            this.textBox_9.Location = new Point(223, 48);
            this.textBox_9.MaxLength = 15;
            this.textBox_9.Name = "textBox_9";
            this.textBox_9.Size = new Size(96, 23);
            this.textBox_9.TabIndex = 22;
            this.textBox_9.Text = "Ah";
            this.textBox_9.TextAlign = HorizontalAlignment.Center;
            // 
            // StandbyVoltCaption
            // 
            this.StandbyVoltCaption.BackColor = Color.White;
            this.StandbyVoltCaption.BorderStyle = BorderStyle.FixedSingle;
            this.StandbyVoltCaption.Font = new Font("Arial", 10F);
            this.StandbyVoltCaption.Location = new Point(223, 102);
            this.StandbyVoltCaption.MaxLength = 15;
            this.StandbyVoltCaption.Name = "StandbyVoltCaption";
            this.StandbyVoltCaption.Size = new Size(96, 23);
            this.StandbyVoltCaption.TabIndex = 24;
            this.StandbyVoltCaption.Text = "Standby Volt.";
            this.StandbyVoltCaption.TextAlign = HorizontalAlignment.Center;
            // 
            // TypeCaption
            // 
            this.TypeCaption.BackColor = Color.White;
            this.TypeCaption.BorderStyle = BorderStyle.FixedSingle;
            this.TypeCaption.Font = new Font("Arial", 10F);
            this.TypeCaption.Location = new Point(223, 129);
            this.TypeCaption.MaxLength = 15;
            this.TypeCaption.Name = "TypeCaption";
            this.TypeCaption.Size = new Size(96, 23);
            this.TypeCaption.TabIndex = 25;
            this.TypeCaption.Text = "Type";
            this.TypeCaption.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_13
            // 
            this.textBox_13.BackColor = Color.White;
            this.textBox_13.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_13.Font = new Font("Arial", 10F);
            this.textBox_13.Location = new Point(223, 156);
            this.textBox_13.MaxLength = 15;
            this.textBox_13.Name = "textBox_13";
            this.textBox_13.Size = new Size(96, 23);
            this.textBox_13.TabIndex = 26;
            this.textBox_13.Text = "Year/Manuf.";
            this.textBox_13.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_14
            // 
            this.textBox_14.BackColor = Color.White;
            this.textBox_14.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_14.Font = new Font("Arial", 10F);
            this.textBox_14.Location = new Point(223, 183);
            this.textBox_14.MaxLength = 15;
            this.textBox_14.Name = "textBox_14";
            this.textBox_14.Size = new Size(96, 23);
            this.textBox_14.TabIndex = 27;
            this.textBox_14.Text = "Ambient Temp.";
            this.textBox_14.TextAlign = HorizontalAlignment.Center;
            // 
            // button_default
            // 
            this.button_default.BackColor = Color.Gainsboro;
            this.button_default.FlatStyle = FlatStyle.Flat;
            this.button_default.Font = new Font("굴림", 9.0f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
            this.button_default.ForeColor = Color.Black;
            this.button_default.Location = new Point(19, 239);
            this.button_default.Name = "button_default";
            this.button_default.Size = new Size(96, 26);
            this.button_default.TabIndex = 29;
            this.button_default.Text = "Set Default";
            this.button_default.UseVisualStyleBackColor = false;
            this.button_default.Click += new EventHandler(button_default_Click);
            // 
            // label_txtColor
            // 
            this.label_txtColor.BackColor = Color.White;
            this.label_txtColor.BorderStyle = BorderStyle.FixedSingle;
            this.label_txtColor.Font = new Font("Arial", 10F);
            this.label_txtColor.Location = new Point(19, 210);
            this.label_txtColor.Name = "label_txtColor";
            this.label_txtColor.Size = new Size(96, 23);
            this.label_txtColor.TabIndex = 32;
            this.label_txtColor.Text = "Color";
            this.label_txtColor.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_txtTime
            // 
            this.label_txtTime.BackColor = Color.White;
            this.label_txtTime.BorderStyle = BorderStyle.FixedSingle;
            this.label_txtTime.Font = new Font("Arial", 10F);
            this.label_txtTime.Location = new Point(223, 210);
            this.label_txtTime.Name = "label_txtTime";
            this.label_txtTime.Size = new Size(96, 23);
            this.label_txtTime.TabIndex = 32;
            this.label_txtTime.Text = "Range";
            this.label_txtTime.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBox_bmsStartTime
            // 
            this.textBox_bmsStartTime.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_bmsStartTime.Font = new Font("Arial", 10F);
            this.textBox_bmsStartTime.Location = new Point(326, 210);
            this.textBox_bmsStartTime.MaxLength = 5;
            this.textBox_bmsStartTime.Name = "textBox_bmsStartTime";
            this.textBox_bmsStartTime.Size = new Size(44, 23);
            this.textBox_bmsStartTime.TabIndex = 13;
            this.textBox_bmsStartTime.Text = "00:00";
            this.textBox_bmsStartTime.TextAlign = HorizontalAlignment.Center;
            this.textBox_bmsStartTime.TextChanged += new EventHandler(this.textBox_bmsStartTime_TextChanged);
            // 
            // textBox_bmsEndTime
            // 
            this.textBox_bmsEndTime.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_bmsEndTime.Font = new Font("Arial", 10F);
            this.textBox_bmsEndTime.Location = new Point(378, 210);
            this.textBox_bmsEndTime.MaxLength = 5;
            this.textBox_bmsEndTime.Name = "textBox_bmsEndTime";
            this.textBox_bmsEndTime.Size = new Size(44, 23);
            this.textBox_bmsEndTime.TabIndex = 13;
            this.textBox_bmsEndTime.Text = "99:99";
            this.textBox_bmsEndTime.TextAlign = HorizontalAlignment.Center;
            this.textBox_bmsEndTime.TextChanged += new EventHandler(this.textBox_bmsStartTime_TextChanged);
            // 
            // label2
            // 
            this.label2.BackColor = Color.White;
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Font = new Font("Arial", 10F);
            this.label2.Location = new Point(19, 102);
            this.label2.Name = "label2";
            this.label2.Size = new Size(96, 23);
            this.label2.TabIndex = 32;
            this.label2.Text = "Test Date";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = Color.White;
            this.label3.BorderStyle = BorderStyle.FixedSingle;
            this.label3.Font = new Font("Arial", 10F);
            this.label3.Location = new Point(19, 130);
            this.label3.Name = "label3";
            this.label3.Size = new Size(96, 23);
            this.label3.TabIndex = 32;
            this.label3.Text = "Test Time";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.pictureBox_hide);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(5, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(443, 30);
            this.panel3.TabIndex = 33;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Left;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.label7.Size = new System.Drawing.Size(158, 30);
            this.label7.TabIndex = 4;
            this.label7.Text = "PRINT && EXPORT";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_hide
            // 
            this.pictureBox_hide.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_hide.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_hide.Image = global::IntegratedMonitor.Properties.Resources.exThick128;
            this.pictureBox_hide.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox_hide.Location = new System.Drawing.Point(418, 5);
            this.pictureBox_hide.Name = "pictureBox_hide";
            this.pictureBox_hide.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_hide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_hide.TabIndex = 3;
            this.pictureBox_hide.TabStop = false;
            this.pictureBox_hide.Click += new System.EventHandler(this.pictureBox_hide_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel_chkColor);
            this.panel1.Controls.Add(this.textBox_siteName);
            this.panel1.Controls.Add(this.label_txtTime);
            this.panel1.Controls.Add(this.textBox_1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.textBox_8);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.textBox_province);
            this.panel1.Controls.Add(this.label_txtColor);
            this.panel1.Controls.Add(this.textBox_3);
            this.panel1.Controls.Add(this.textBox_10);
            this.panel1.Controls.Add(this.textBox_volt);
            this.panel1.Controls.Add(this.button_default);
            this.panel1.Controls.Add(this.textBox_siteCode);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.textBox_2);
            this.panel1.Controls.Add(this.textBox_bmsEndTime);
            this.panel1.Controls.Add(this.textBox_9);
            this.panel1.Controls.Add(this.textBox_bmsStartTime);
            this.panel1.Controls.Add(this.textBox_cells);
            this.panel1.Controls.Add(this.textBox_temp);
            this.panel1.Controls.Add(this.textBox_testDate);
            this.panel1.Controls.Add(this.textBox_year);
            this.panel1.Controls.Add(this.StandbyVoltCaption);
            this.panel1.Controls.Add(this.textBox_14);
            this.panel1.Controls.Add(this.textBox_ah);
            this.panel1.Controls.Add(this.textBox_7);
            this.panel1.Controls.Add(this.textBox_testHour);
            this.panel1.Controls.Add(this.textBox_brand);
            this.panel1.Controls.Add(this.TypeCaption);
            this.panel1.Controls.Add(this.textBox_type);
            this.panel1.Controls.Add(this.textBox_sVolt);
            this.panel1.Controls.Add(this.textBox_13);
            this.panel1.Controls.Add(this.textBox_MCSserial);
            this.panel1.Controls.Add(this.textBox_6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(5, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(443, 289);
            this.panel1.TabIndex = 34;
            // 
            // panel_chkColor
            // 
            this.panel_chkColor.BackColor = System.Drawing.Color.White;
            this.panel_chkColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_chkColor.Controls.Add(this.checkBox_color);
            this.panel_chkColor.Location = new System.Drawing.Point(121, 210);
            this.panel_chkColor.Name = "panel_chkColor";
            this.panel_chkColor.Size = new System.Drawing.Size(96, 23);
            this.panel_chkColor.TabIndex = 33;
            // 
            // checkBox_color
            // 
            this.checkBox_color.BackColor = System.Drawing.Color.White;
            this.checkBox_color.Checked = true;
            this.checkBox_color.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_color.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox_color.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_color.Location = new System.Drawing.Point(0, 0);
            this.checkBox_color.Name = "checkBox_color";
            this.checkBox_color.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.checkBox_color.Size = new System.Drawing.Size(94, 21);
            this.checkBox_color.TabIndex = 31;
            this.checkBox_color.Text = "Visible";
            this.checkBox_color.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_color.UseVisualStyleBackColor = false;
            // 
            // P_PrintInfo
            // 
            AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.BackColor = Color.WhiteSmoke;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Font = new Font("Arial", 9f);
            this.Name = "P_PrintInfo";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.Size = new System.Drawing.Size(453, 324);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_hide)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_chkColor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Raised by button1_Click only after the range has passed validation and the captions have
        /// been written to the INI file.
        /// </summary>
        public event MethodInvoker _clickOK;
        /// <summary>
        /// Copied from changeUI; button1_Click checks the time range only when it is true.
        /// </summary>
        private bool hasChkBox;

        public P_PrintInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Saved captions load only if the "isset" key is non-empty, and button1_Click writes that
        /// key. The "Test Date" and "Test Time" captions are labels and are never stored, so they
        /// keep their designer text.
        /// </summary>
        public void changeUI(bool hasChkBox, string endTime)
        {
            if (iniCls.GetIniValue("PrintTileInfo", "isset", MainForm.optionIniPathName) != "")
            {
                this.textBox_1.Text = iniCls.GetIniValue("PrintTileInfo", "sitename", MainForm.optionIniPathName);
                this.textBox_2.Text = iniCls.GetIniValue("PrintTileInfo", "sitecode", MainForm.optionIniPathName);
                this.textBox_3.Text = iniCls.GetIniValue("PrintTileInfo", "province", MainForm.optionIniPathName);
                this.textBox_6.Text = iniCls.GetIniValue("PrintTileInfo", "mcsno", MainForm.optionIniPathName);
                this.textBox_7.Text = iniCls.GetIniValue("PrintTileInfo", "brand", MainForm.optionIniPathName);
                this.textBox_8.Text = iniCls.GetIniValue("PrintTileInfo", "volt", MainForm.optionIniPathName);
                this.textBox_9.Text = iniCls.GetIniValue("PrintTileInfo", "ah", MainForm.optionIniPathName);
                this.textBox_10.Text = iniCls.GetIniValue("PrintTileInfo", "cells", MainForm.optionIniPathName);
                this.StandbyVoltCaption.Text = iniCls.GetIniValue("PrintTileInfo", "svolt", MainForm.optionIniPathName);
                this.TypeCaption.Text = iniCls.GetIniValue("PrintTileInfo", "type", MainForm.optionIniPathName);
                this.textBox_13.Text = iniCls.GetIniValue("PrintTileInfo", "year", MainForm.optionIniPathName);
                this.textBox_14.Text = iniCls.GetIniValue("PrintTileInfo", "temp", MainForm.optionIniPathName);
            }
            this.hasChkBox = hasChkBox;
            panel_chkColor.Visible = hasChkBox;
            label_txtColor.Visible = hasChkBox;
            label_txtTime.Visible = hasChkBox;
            textBox_bmsStartTime.Visible = hasChkBox;
            textBox_bmsEndTime.Visible = hasChkBox;
            // Setting the texts here fires the shared TextChanged handler, so textBox_testHour
            // becomes "auto" whenever the range is shown.
            if(hasChkBox)
            {
                textBox_bmsStartTime.Text = "00:00";
                textBox_bmsEndTime.Text = endTime;
                this.endTime = endTime;
            }
        }

        //Perpare for printing 1
        public string[] GetPrintTitleInfoStringArr()
        {
            // Entries 3 and 4 come from label2 and label3, which the user cannot edit. The order
            // must stay aligned with GetPrintInfoStringArr.
            string[] tempStrArr = { 
                                this.textBox_1.Text,
                                this.textBox_2.Text,
                                this.textBox_3.Text,
                                this.label2.Text,
                                this.label3.Text,
                                this.textBox_6.Text,
                                this.textBox_7.Text,
                                this.textBox_8.Text,
                                this.textBox_9.Text,
                                this.textBox_10.Text,
                                this.StandbyVoltCaption.Text,
                                this.TypeCaption.Text,
                                this.textBox_13.Text,
                                this.textBox_14.Text
            };

            return tempStrArr;
        }

        //Perpare for printing 2
        public string[] GetPrintInfoStringArr()
        {
            // Same order as the caption array, so entry i here is the value for caption i.
            string[] tempStrArr = {
                                this.textBox_siteName.Text,
                                this.textBox_siteCode.Text,
                                this.textBox_province.Text,
                                this.textBox_testDate.Text,
                                this.textBox_testHour.Text,
                                this.textBox_MCSserial.Text,
                                this.textBox_brand.Text,
                                this.textBox_volt.Text,
                                this.textBox_ah.Text,
                                this.textBox_cells.Text,
                                this.textBox_sVolt.Text,
                                this.textBox_type.Text,
                                this.textBox_year.Text,
                                this.textBox_temp.Text
            };

            return tempStrArr;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (hasChkBox)
            {
                double startTime = 0;
                double endTime = 0;

                // The upper bound comes from the endTime given to changeUI, with ":00" appended
                // for the seconds part that getTotalSec is given.
                double totalSec = IntegratedMonitor.ExtendedMathClass.getTotalSec(this.endTime + ":00");
                // Both boxes must be digits 0-9, a colon, then digits. That guarantees Split(':')
                // yields two numeric parts for int.Parse below.
                Regex r = new Regex(@"^[0-9]+:[0-9]+$", RegexOptions.None);
                if (!r.IsMatch(textBox_bmsStartTime.Text) || !r.IsMatch(textBox_bmsEndTime.Text))
                {
                    MessageBox.Show("Range is invalid", "Integrated Monitor");
                    return;
                }
                // The regex excludes signs, so only the upper limits below can actually fail. With
                // MaxLength 5, "123:4" passes the regex but fails the 99-hour check.
                int tSH = int.Parse(textBox_bmsStartTime.Text.Split(':')[0]);
                int tSM = int.Parse(textBox_bmsStartTime.Text.Split(':')[1]);

                // Hours may run to 99, so ranges longer than a day are accepted. Minutes must be 0
                // to 59.
                if (tSH > 99 || tSH < 0) { MessageBox.Show("Range is invalid", "Integrated Monitor"); return; }
                if (tSM > 59 || tSM < 0) { MessageBox.Show("Range is invalid", "Integrated Monitor"); return; }

                int tEH = int.Parse(textBox_bmsEndTime.Text.Split(':')[0]);
                int tEM = int.Parse(textBox_bmsEndTime.Text.Split(':')[1]);
                if (tEH > 99 || tEH < 0) { MessageBox.Show("Range is invalid", "Integrated Monitor"); return; }
                if (tEM > 59 || tEM < 0) { MessageBox.Show("Range is invalid", "Integrated Monitor"); return; }


                // The parts are re-padded before conversion, so "7:5" is passed as "07:05:00".
                startTime = IntegratedMonitor.ExtendedMathClass.getTotalSec(string.Format("{0:00}:{1:00}", tSH, tSM) + ":00");
                endTime = IntegratedMonitor.ExtendedMathClass.getTotalSec(string.Format("{0:00}:{1:00}", tEH, tEM) + ":00");

                // The start must be strictly before the bound, while the end may equal it. With a
                // bound of "10:00", an end of 10:00 passes and a start of 10:00 fails.
                if (startTime >= totalSec || endTime > totalSec)
                {
                    MessageBox.Show("Range is invalid", "Integrated Monitor");
                    return;
                }

                // The gap needs at least 180 of getTotalSec's units, marked as three minutes. For
                // example, 00:00 to 00:02 is rejected, and 00:00 to 00:03 passes because 180 > 180
                // is false.
                if (startTime + 180 > endTime) //3분
                {
                    MessageBox.Show("Range is too short", "Integrated Monitor");
                    return;
                }

                // The test-time value is overwritten with the span's text. It takes effect before
                // the save and the event, so the host sees it.
                this.textBox_testHour.Text = IntegratedMonitor.ExtendedMathClass.getTotalTime(endTime - startTime);
            }

            // Only captions are saved; the value boxes are not. Writing "ok" here is what makes
            // changeUI restore them next time. On any validation failure above, nothing is saved
            // and _clickOK is not raised.
            iniCls.SetIniValue("PrintTileInfo", "isset", "ok", MainForm.optionIniPathName);
            iniCls.SetIniValue("PrintTileInfo", "sitename", this.textBox_1.Text, MainForm.optionIniPathName);
            iniCls.SetIniValue("PrintTileInfo", "sitecode", this.textBox_2.Text, MainForm.optionIniPathName);
            iniCls.SetIniValue("PrintTileInfo", "province", this.textBox_3.Text, MainForm.optionIniPathName);
            iniCls.SetIniValue("PrintTileInfo", "mcsno", this.textBox_6.Text, MainForm.optionIniPathName);
            iniCls.SetIniValue("PrintTileInfo", "brand", this.textBox_7.Text, MainForm.optionIniPathName);
            iniCls.SetIniValue("PrintTileInfo", "volt", this.textBox_8.Text, MainForm.optionIniPathName);
            iniCls.SetIniValue("PrintTileInfo", "ah", this.textBox_9.Text, MainForm.optionIniPathName);
            iniCls.SetIniValue("PrintTileInfo", "cells", this.textBox_10.Text, MainForm.optionIniPathName);
            iniCls.SetIniValue("PrintTileInfo", "svolt", this.StandbyVoltCaption.Text, MainForm.optionIniPathName);
            iniCls.SetIniValue("PrintTileInfo", "type", this.TypeCaption.Text, MainForm.optionIniPathName);
            iniCls.SetIniValue("PrintTileInfo", "year", this.textBox_13.Text, MainForm.optionIniPathName);
            iniCls.SetIniValue("PrintTileInfo", "temp", this.textBox_14.Text, MainForm.optionIniPathName);

            // Raised only when a handler is attached; nothing happens otherwise.
            if (_clickOK == null) { }
            else { _clickOK(); }
        }

        /// <summary>
        /// Puts the designer captions back on screen only; the INI file keeps the old values until
        /// Next is pressed.
        /// </summary>
        private void button_default_Click(object sender, EventArgs e)
        {
            this.textBox_1.Text = "Site Name";
            this.textBox_2.Text = "Site Code";
            this.textBox_3.Text = "Province";
            this.label2.Text = "Test Date";
            this.label3.Text = "Test Time";
            this.textBox_6.Text = "MCS NO.";
            this.textBox_7.Text = "Brand";
            this.textBox_8.Text = "Volt.";
            this.textBox_9.Text = "Ah";
            this.textBox_10.Text = "Cells";
            this.StandbyVoltCaption.Text = "Standby Volt.";
            this.TypeCaption.Text = "Type";
            this.textBox_13.Text = "Year/Manuf.";
            this.textBox_14.Text = "Ambient Temp.";
        }

        /// <summary>
        /// Shared by both range boxes. Any edit, including the ones made by changeUI, marks the
        /// test time as "auto" until Next recomputes it.
        /// </summary>
        private void textBox_bmsStartTime_TextChanged(object sender, EventArgs e)
        {
            this.textBox_testHour.Text = "auto";
        }

        /// <summary>
        /// Only hides the control; field contents and the stored endTime remain for the next time
        /// it is shown.
        /// </summary>
        private void pictureBox_hide_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private Panel panel3;
        private Label label7;
        private PictureBox pictureBox_hide;
        private Panel panel1;
        private Panel panel_chkColor;
        /// <summary>
        /// Public so the host can read the "Visible" choice; it starts checked and sits in
        /// panel_chkColor, which changeUI hides when hasChkBox is false.
        /// </summary>
        public CheckBox checkBox_color;

        private void textBox_ah_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking other keys as handled drops them, so typed input stays digits only. Together
            // with MaxLength 4, this gives at most 9999.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))    //Allows only digits and backspace
            {
                e.Handled = true;
            }
        }
    }
}
