using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using IntegratedMonitor.Properties;
using IniManager;
using IntegRecvForUsb;
using LanroRel;
using Microsoft.Reporting.WinForms;
using UsbLibrary;
using System.Media;

namespace IntegratedMonitor
{
    public partial class BmsMonitorControl : UserControl
    {
        /// <summary>
        /// Holds the data behind every view. After LoadToSheet, column 0 is the time and each later
        /// column is one cell. In live mode row 0 is a header row: its first cell starts as the
        /// alarm voltage and the rest hold the device cell numbers; saveBmsLog later overwrites the
        /// first cell with the full/alarm/set/channel string before saving.
        /// </summary>
        private DataTable baseDataTable;

        /// <summary>
        /// One FastLine series per cell column, returned by setLineChart; setColumnChart derives
        /// its bars from these.
        /// </summary>
        public Series[] baseLineSeries;
        /// <summary>
        /// The four summary bar series (start, end, average, lowest) returned by setColumnChart.
        /// </summary>
        public Series[] baseColSeries;
        /// <summary>
        /// The number of cell columns, set by setDataGridView after the time column is removed and
        /// before the Sum and Avg columns are added.
        /// </summary>
        public int baseCellCount;
        /// <summary>
        /// The lowest voltage across all line series, set by setLineChart and shown in
        /// label_minVolt.
        /// </summary>
        public double baseMinVolt;
        /// <summary>
        /// setupHour and setupMin give the length of a live test; addReportToDGV turns them into an
        /// HH:MM:00 target and stops the run when it is reached.
        /// </summary>
        public int setupHour;
        public int setupMin;
        public string filePathName;
        /// <summary>
        /// Either "Rawdata3" or "Rawdata", chosen in OpenFile; LoadToSheet reshapes the data
        /// differently for each.
        /// </summary>
        private string SheetName;
        /// <summary>
        /// Changed only by ChnageVisualChart. Zoom, chart copy and report use it to decide which
        /// view to act on. Until the first call it holds TABLE, the enum's first member.
        /// </summary>
        selectMode currentMode;
        /// <summary>
        /// The last chart image put on the clipboard. It is kept here so the next copy can dispose
        /// of it.
        /// </summary>
        Bitmap bmp1;
        
        public P_MsgBox msgBox;
        P_MissBox missBox;
        public BmsDevice BmsDev;

        public P_BmsStarter bmsStarter;
        iniClass inicls = new iniClass();
        ExcelClass LiAsExcel = new ExcelClass();
        /// <summary>
        /// Its tick event is routed to addReportToDGV by the USB constructor.
        /// </summary>
        public RealTimerClass BMSthTimer = new RealTimerClass();

        /// <summary>
        /// Read by enableControlCondition, msgBox__ok, bmsStarter__success and the stop handler to
        /// switch between stand-alone and synchronised behaviour. The constructors test their own
        /// isSync parameter instead of this field.
        /// </summary>
        public bool isSync;
        P_PrintInfo printInfo;
        /// <summary>
        /// Set only when the option ini enables reports and the "dir" value names an existing file;
        /// otherwise it stays null. It is passed to every P_Report this control opens.
        /// </summary>
        private string imageUrl;

        /// <summary>
        /// These four strings name the bar series in setColumnChart. The designer gives each series
        /// checkbox the same text as its Tag, and checkBox_visibleStart_CheckedChanged finds the
        /// series by that Tag, so the two must match.
        /// </summary>
        public string baseBmsStartLabel = "Start volt";
        public string baseBmsEndLabel = "End volt";
        public string baseBmsAvgLabel = "Average volt";
        public string baseBmsLowestLabel = "Lowest volt";

        /// <summary>
        /// Bar colours for the four summary series, applied in setColumnChart.
        /// </summary>
        public Color baseBmsStartColor = Color.Blue;
        public Color baseBmsEndColor = Color.Orange;
        public Color baseBmsAvgColor = Color.Pink;
        public Color baseBmsLowestColor = Color.Red;

        /// <summary>
        /// Set by setDataGridView from the last row's time, with ":00" appended; shown in
        /// label_duration and passed to chart reports.
        /// </summary>
        public string baseDuration = "00:00:00";
        /// <summary>
        /// Overwritten by setLineChart with the highest voltage found. When the file holds no full
        /// voltage, LoadToSheet uses this value as the full voltage.
        /// </summary>
        public double baseMaxVolt = 0.01;
        /// <summary>
        /// The full and alarm thresholds that bound the colour gradient in getStateColor. Cells at
        /// or below the alarm value also get white (coloured) or red (plain) text and, in live
        /// mode, trigger the alarm sound.
        /// </summary>
        public double baseFullVolt = 2d;
        public double baseAlarmVolt = 1.6;

        /// <summary>
        /// The number of rows in the memo grid, and the number of tag keys openTagPageFromIni
        /// reads.
        /// </summary>
        public int memoMaxLine = 100;

        private string logPathName = "";
        /// <summary>
        /// The text shown in the live sound row: soundOnText for a column whose alarm sound is on,
        /// soundOffText for one that is off. Handlers recognise the sound row by a row header equal
        /// to soundHeaderText.
        /// </summary>
        private string soundOnText = "O";
        private string soundOffText = "_";
        private string soundHeaderText = "sound";
        private SoundPlayer player = new SoundPlayer();

        /// <summary>
        /// The toolbar states that enableControlCondition switches between: not started, running,
        /// and paused.
        /// </summary>
        enum OperState
        {
            BEFORESTART,
            PROCESSING,
            POUSED
        };

        /// <summary>
        /// OPER marks a control built for a live USB device, LOG one built for a saved file;
        /// C_BMS_Load only acts on OPER.
        /// </summary>
        enum SCREEN
        {
            OPER,
            LOG
        };
        SCREEN screen = SCREEN.LOG;


        /// <summary>
        /// Builds the file viewer. Live-only buttons and progress bars are hidden, and the report
        /// buttons stay disabled until enablePrintButton has counted down.
        /// </summary>
        public BmsMonitorControl(string filePathName, bool isSync)
        {
            InitializeComponent();
            this.filePathName = filePathName;
            // The tag label shows only the file name, without its folder.
            label_tag.Text = Path.GetFileName(filePathName);
            label_txtTag.Text = "File Name";
            label_loading.Dock = DockStyle.Fill;
            label_loading.BringToFront();

            // DoubleBuffered is a non-public property of DataGridView, so it is set through
            // reflection. Both grids then paint into an off-screen buffer when many coloured cells
            // are redrawn.
            typeof(DataGridView).InvokeMember(
                   "DoubleBuffered",
                   BindingFlags.SetProperty | BindingFlags.Instance |
                   BindingFlags.NonPublic, null,
                   dataGridView1, new object[] { true });
            typeof(DataGridView).InvokeMember(
                   "DoubleBuffered",
                   BindingFlags.SetProperty | BindingFlags.Instance |
                   BindingFlags.NonPublic, null,
                   dataGridView_cellInfo, new object[] { true });
            dataGridView_cellInfo.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);

            // The print-info panel sits hidden over the main panel; its OK event runs
            // printInfo__clickOK, which builds the reports.
            printInfo = new P_PrintInfo();
            printInfo.Location = new Point(5, 5);
            printInfo.Visible = false;
            printInfo._clickOK += new MethodInvoker(printInfo__clickOK);
            panel_main.Controls.Add(printInfo);

            // chart1, the line chart, gets zooming and a vertical X cursor. chart2, the column
            // chart, gets zooming and an axis margin but no visible X cursor line.
            chartSetting(chart1, true, true, false);
            chartSetting(chart2, true, false, true);

            // The grid is docked over the charts, then the loading label is put on top until
            // LoadToSheet brings the grid forward again.
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.BringToFront();
            label_loading.Dock = DockStyle.Fill;
            label_loading.BringToFront();

            screen = SCREEN.LOG;

            // Start, stop, pause, mute and folder buttons only apply to a live device, so they are
            // hidden in file mode.
            toolStripButton_start.Visible = false;
            toolStripButton_stop.Visible = false;
            toolStripButton_pause.Visible = false;

            toolStripSeparator_R1.Visible = false;
            toolStripSeparator_R2.Visible = false;
            toolStripSeparator_R5.Visible = false;
            toolStripSeparator_R7.Visible = false;

            toolStripButton_mute.Visible = false;
            toolStripButton_down.Visible = false;
            toolStripSeparator_down.Visible = false;

            // A saved file's memo is not saved back here, so Save and Clear stay off.
            button_saveMemo.Enabled = false;
            button_clearMemo.Enabled = false;

            // The report button's Tag counts how many enablePrintButton calls must happen before
            // report and chart copy are enabled: one when not synchronised, two when synchronised.
            // Only the synchronised view keeps the splitter button.
            if (!isSync)
            {
                toolStripSeparator_R3.Visible = false;
                toolStripButton_window.Visible = false;
                toolStripButton_report.Tag = 1;
            }
            else
            { 
                toolStripButton_report.Tag = 2;
            }

            toolStripButton_report.Enabled = false;
            toolStripButton_chart.Enabled = false;

            // All three progress bars and their labels are for live runs only.
            progressBar1.Visible = false;
            exLabel_timeBar.Visible = false;
            exProgressBar1.Visible = false;
            exLabel_timeBar2.Visible = false;
            exProgressBar2.Visible = false;
            exLabel_timeBar3.Visible = false;
            // The ini's "enable" value must be exactly "true", and the "dir" path must exist as a
            // file, for imageUrl to be kept.
            if (inicls.GetIniValue("Report", "enable", MainForm.optionIniPathName) == "true")
            {
                imageUrl = inicls.GetIniValue("Report", "dir", MainForm.optionIniPathName);
                if (!File.Exists(imageUrl))
                    imageUrl = null;
            }
        }

        /// <summary>
        /// Builds the live view for one USB device. It creates the device wrapper and the starter,
        /// message and miss panels over the main panel, and wires their events. Chart options stay
        /// disabled until a run starts.
        /// </summary>
        public BmsMonitorControl(UsbHidPort usb)
        {
            InitializeComponent();
            label_loading.Dock = DockStyle.Fill;
            label_loading.BringToFront();

            typeof(DataGridView).InvokeMember(
                   "DoubleBuffered",
                   BindingFlags.SetProperty | BindingFlags.Instance |
                   BindingFlags.NonPublic, null,
                   dataGridView1, new object[] { true });
            typeof(DataGridView).InvokeMember(
                   "DoubleBuffered",
                   BindingFlags.SetProperty | BindingFlags.Instance |
                   BindingFlags.NonPublic, null,
                   dataGridView_cellInfo, new object[] { true });
            dataGridView_cellInfo.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);

            #region ONLY FORMAT
            chartSetting(chart1, true, true, false);
            chartSetting(chart2, true, false, true);

            // Every timer tick calls addReportToDGV with the elapsed seconds; that method
            // re-invokes itself on the UI thread when the tick arrives on another thread.
            BMSthTimer._e_BeginInvokeTick += new RealTimerClass.doubleMethodInvoker(addReportToDGV);

            // BmsDevice wraps the port, and P_BmsStarter drives setup. The starter's events report
            // success, time-out, failure, stop, start, resetting and tag changes back to the
            // handlers below.
            BmsDev = new BmsDevice(usb);
            bmsStarter = new P_BmsStarter(BmsDev);
            panel_main.Controls.Add(bmsStarter);
            bmsStarter.Location = new Point(5, 5);
            bmsStarter.Visible = false;
            bmsStarter.Hidden += new MethodInvoker(enableControl);
            bmsStarter._success += new MethodInvoker(bmsStarter__success);
            bmsStarter._reSetting += new P_BmsStarter.Int2Float2MethodInvoker(bmsStarter__reSetting);
            bmsStarter._timeOut += new MethodInvoker(bmsStarter__timeOut);
            bmsStarter.Failed += new MethodInvoker(bmsStarter__fail);
            bmsStarter.Stopped += new MethodInvoker(bmsStarter__stopMsg);
            bmsStarter._startClick += new P_BmsStarter.Int2Dou2MethodInvoker(bmsStarter__startClick);
            bmsStarter._changedTag += new Action<string>(bmsStarter__changedTag);

            // The message and miss panels both get the starter and both route their OK events to
            // msgBox__ok, which re-enables the toolbar.
            msgBox = new P_MsgBox(bmsStarter);
            panel_main.Controls.Add(msgBox);
            msgBox.Location = new Point(5, 5);
            msgBox.Visible = false;
            msgBox.OkPressed += new MethodInvoker(msgBox__ok);

            missBox = new P_MissBox(bmsStarter);
            panel_main.Controls.Add(missBox);
            missBox.Location = new Point(5, 5);
            missBox.Visible = false;
            missBox._ok += new MethodInvoker(msgBox__ok);
            #endregion

            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.BringToFront();
            label_loading.Dock = DockStyle.Fill;
            label_loading.BringToFront();

            // In live mode the loading label stays in front but shows neither text nor picture
            // until a run succeeds.
            label_loading.Text = "";
            label_loading.Image = null;

            // In live mode report and chart copy are hidden. The view starts in table mode with
            // every chart option and memo button disabled; bmsStarter__success enables them.
            screen = SCREEN.OPER;
            toolStripButton_report.Visible = false;
            toolStripButton_chart.Visible = false;
            toolStripSeparator_R5.Visible = false;
            toolStripSeparator_R6.Visible = false;

            radioButton_table.Enabled = false;
            radioButton_line.Enabled = false;
            radioButton_column.Enabled = false;
            checkBox_visibleAvg.Enabled = false;
            checkBox_visibleLast.Enabled = false;
            checkBox_visibleLow.Enabled = false;
            checkBox_visibleStart.Enabled = false;
            checkBox_alarm.Enabled = false;

            button_zoomBack.Enabled = false;
            button_zoomFull.Enabled = false;

            button_saveMemo.Enabled = false;
            button_copyMemo.Enabled = false;
            button_clearMemo.Enabled = false;

            toolStripButton_down.Visible = false;
            toolStripSeparator_down.Visible = false;

            panel_chartCtrlPanel.Enabled = false;

            numericUpDown_fullV.Enabled = false;
            numericUpDown_alarmV.Enabled = false;
            button_colorOk.Enabled = false;

            #region only make dgv
            // A blank memo of memoMaxLine rows, numbered from 1. Only the MEMO column can later be
            // edited, once a run succeeds.
            DataTable sheetDt = new DataTable();
            sheetDt.Columns.Add("LINE");
            sheetDt.Columns.Add("MEMO");
            for (int i = 0; i < memoMaxLine; i++)
            {
                sheetDt.Rows.Add(new string[] { (i + 1).ToString(), "" });
            }
            dataGridView_cellInfo.DataSource = sheetDt;
            dataGridView_cellInfo.Columns[0].ReadOnly = true;
            dataGridView_cellInfo.Columns[0].FillWeight = 20;
            dataGridView_cellInfo.Columns[1].FillWeight = 80;
            dataGridView_cellInfo.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView_cellInfo.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            #endregion

            // The same report-image lookup as in the file constructor.
            if (inicls.GetIniValue("Report", "enable", MainForm.optionIniPathName) == "true")
            {
                imageUrl = inicls.GetIniValue("Report", "dir", MainForm.optionIniPathName);
                if (!File.Exists(imageUrl))
                    imageUrl = null;
            }

        }
        /// <summary>
        /// The custom renderer is set on load rather than in the constructor.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            toolStrip_controls.Renderer = new CustomToolStripRendered2(new CustomColorTable2());
        }
        #region CONTROL the TOOLSTRIP
        /// <summary>
        /// Disables the start, stop and pause buttons together, leaving the rest of the toolbar as
        /// it is.
        /// </summary>
        public void disenableControler()
        {
            toolStripButton_start.Enabled = false;
            toolStripButton_stop.Enabled = false;
            toolStripButton_pause.Enabled = false;
        }

        /// <summary>
        /// Resets the run buttons to the not-started state.
        /// </summary>
        public void enableControler()
        {
            enableControlCondition(OperState.BEFORESTART);
        }
        
        /// <summary>
        /// Unlike enableControlCondition, this only toggles the whole toolbar. The starter's Hidden
        /// event calls it after the settings panel closes.
        /// </summary>
        public void enableControl()
        {
            toolStrip_controls.Enabled = true;
        }
        private void disenableControl()
        {
            toolStrip_controls.Enabled = false;
        }
        #endregion
        /// <summary>
        /// Accepts an Info1 sheet only if it has exactly two columns and at least one row. It is
        /// then shown read-only as No/Contents, and the memo tab (index 2) is selected. Any other
        /// shape removes the memo tab altogether.
        /// </summary>
        private void openTagPageFromXls(string file, string sheetName)
        {

            DataTable infoTable = LiAsExcel.ReadDataTable(file, false, sheetName);

            if (infoTable.Columns.Count == 2 && infoTable.Rows.Count >= 1)
            {
                dataGridView_cellInfo.DataSource = infoTable;
                dataGridView_cellInfo.Columns[0].HeaderText = "No";
                dataGridView_cellInfo.Columns[1].HeaderText = "Contents";
                dataGridView_cellInfo.Columns[0].ReadOnly = true;
                dataGridView_cellInfo.Columns[1].ReadOnly = true;

                dataGridView_cellInfo.Columns[0].FillWeight = 20;
                dataGridView_cellInfo.Columns[1].FillWeight = 80;
                dataGridView_cellInfo.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView_cellInfo.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

                tabControl1.SelectedIndex = 2;
            }
            else
            {
                dataGridView_cellInfo.DataSource = null;
                button_copyMemo.Enabled = false;
                tabControl1.TabPages.RemoveAt(2);
            }
        }
        /// <summary>
        /// Reads keys tag1 to tag100 from section Page0 of the hosting WinFrame's setup ini into
        /// the memo column. Empty values leave the row as it is. The grid must already have
        /// memoMaxLine rows, and the cast fails if the form is not a WinFrame.
        /// </summary>
        private void openTagPageFromIni()
        {
            int sectionNum = 0;
            string getValue = "";
            for (int i = 0; i < memoMaxLine; i++)
            {
                getValue = inicls.GetIniValue("Page" + sectionNum, "tag" + (i + 1), ((WinFrame)this.FindForm()).setupIniFileName);
                if (getValue != "")
                {
                    dataGridView_cellInfo[1, i].Value = getValue;
                }
            }
        }
        /// <summary>
        /// Writes one memo line to the same Page0 section that openTagPageFromIni reads, under key
        /// "tag" plus the given number.
        /// </summary>
        private void saveTag(int tagIndex, string text)
        {
            int sectionNum = 0;
            inicls.SetIniValue("Page" + sectionNum, "tag" + tagIndex, text, ((WinFrame)this.FindForm()).setupIniFileName);
        }
        /// <summary>
        /// Applies new thresholds while a run continues. Each float is rounded to two decimals
        /// through a "0.00" string, so 1.6049999f becomes 1.60. Setting the full box first lets the
        /// up-down handlers keep full at least 0.01 above alarm. The grid is then recoloured in the
        /// mode chosen by the Color checkbox.
        /// </summary>
        private void bmsStarter__reSetting(int hour, int min, float fullV, float alarmV)
        {
            setupHour = hour;
            setupMin = min;
            baseFullVolt = double.Parse(fullV.ToString("0.00"));
            baseAlarmVolt = double.Parse(alarmV.ToString("0.00"));
            numericUpDown_fullV.Value = (decimal)baseFullVolt;
            numericUpDown_alarmV.Value = (decimal)baseAlarmVolt;
            label_fullVolt.Text = baseFullVolt.ToString("0.00");
            label_AlarmVolt.Text = baseAlarmVolt.ToString("0.00");
            
            if (checkBox_visibleColor.Checked)
                addColor(dataGridView1, baseFullVolt, baseAlarmVolt);
            else
                addNoColor(dataGridView1, baseAlarmVolt);
        }
        /// <summary>
        /// Runs once the starter reports the device is recording. It enables the chart panel and
        /// memo editing and sets the toolbar to its running state. Stand-alone runs also start the
        /// 15-minute auto-save. The memo is cleared with a null sender so the "Save OK" flash is
        /// skipped.
        /// </summary>
        private void bmsStarter__success()
        {
            panel_chartCtrlPanel.Enabled = true;
            dataGridView_cellInfo.Columns[1].ReadOnly = false;

            enableControl();
            label_loading.Visible = false;
            enableControlCondition(OperState.PROCESSING);
            toolStripButton_down.Image = Resources.download24;
            toolStripButton_down.Visible = true;
            toolStripSeparator_down.Visible = true;
            toolStripLabel_label.ForeColor = Color.Red;

            if (!isSync)
                timer_autoSaveLog.Start();
            button_clearMemo_Click(null, null);
            tabControl1.SelectedIndex = 2;
            button_saveMemo.Enabled = true;
            button_copyMemo.Enabled = true;
            button_clearMemo.Enabled = true;
        }

        /// <summary>
        /// The receiver has stopped responding, so the user is told to replug and reopen; the
        /// toolbar is not re-enabled here.
        /// </summary>
        private void bmsStarter__timeOut()
        {
            msgBox.ShowMsgBox("This receiver has been aborted. Replug-in USB cable"
                + " and reopen the window.", true);
        }
        /// <summary>
        /// Refreshes the sync button state on the hosting WinFrame, then lists the device's cell
        /// numbers in the miss panel.
        /// </summary>
        private void bmsStarter__fail()
        {
            ((WinFrame)(this.FindForm())).mcs.checkSyncBnt();
            missBox.showFailMsg(BmsDev.cellNoList);
        }
        /// <summary>
        /// Marks the device as stopped before showing the message, so later handlers see it
        /// stopped.
        /// </summary>
        private void bmsStarter__stopMsg()
        {
            BmsDev.isStarted = false;
            msgBox.ShowMsgBox("Stop", true);
            ((WinFrame)(this.FindForm())).mcs.checkSyncBnt();
        }
        /// <summary>
        /// The starter reports a new tag text, shown under "File Name".
        /// </summary>
        private void bmsStarter__changedTag(string tagText)
        {
            label_tag.Text = tagText;
        }

        /// <summary>
        /// Runs when the user starts a run. It switches to the Operation tab and replaces
        /// baseDataTable with an empty table, which addReportToDGV fills at tick 0. It stores the
        /// chosen duration and thresholds, and locks the toolbar until the starter hides or
        /// succeeds.
        /// </summary>
        private void bmsStarter__startClick(int hour, int min, double fullVolt, double minVolt)
        {
            tabControl1.SelectedIndex = 0;

            if (baseDataTable != null)
                baseDataTable.Dispose();
            baseDataTable = new DataTable();

            setupHour = hour;
            setupMin = min;
            baseFullVolt = fullVolt;
            baseAlarmVolt = minVolt;
            numericUpDown_fullV.Value = (decimal)fullVolt;
            numericUpDown_alarmV.Value = (decimal)minVolt;
            label_fullVolt.Text = fullVolt.ToString("0.00");
            label_AlarmVolt.Text = minVolt.ToString("0.00");
            disenableControl();
        }

        /// <summary>
        /// toolstrip 컨트롤러 컨디션 변경하기
        /// </summary>
        private void enableControlCondition(OperState state)
        {
            // Stand-alone: before start only Start is enabled; while running, Start (showing the
            // settings icon, which reopens settings), Stop and Pause are enabled; while paused
            // only Pause is enabled, to resume. Synchronised: Stop and Pause are always disabled
            // and Start is enabled only while running. Either way the WinFrame's sync button is
            // refreshed afterwards.
            if (!isSync)
            {
                switch (state)
                {
                    // start 
                    case OperState.BEFORESTART:
                        toolStripButton_start.Enabled = true;
                        toolStripButton_start.Image = Resources.paly_black_32;
                        toolStripButton_stop.Enabled = false;
                        toolStripButton_pause.Enabled = false;
                        break;
                    // resetting
                    case OperState.PROCESSING:
                        toolStripButton_start.Enabled = true;
                        toolStripButton_start.Image = Resources.setting_black_32;
                        toolStripButton_stop.Enabled = true;
                        toolStripButton_pause.Enabled = true;
                        break;
                    case OperState.POUSED:
                        toolStripButton_start.Enabled = false;
                        toolStripButton_stop.Enabled = false;
                        toolStripButton_pause.Enabled = true;
                        break;
                }
            }
            else
            {
                switch (state)
                {
                    case OperState.BEFORESTART:
                        toolStripButton_start.Enabled = false;
                        toolStripButton_start.Image = Resources.paly_black_32;
                        toolStripButton_stop.Enabled = false;
                        toolStripButton_pause.Enabled = false;
                        break;
                    case OperState.PROCESSING:
                        toolStripButton_start.Enabled = true;
                        toolStripButton_start.Image = Resources.setting_black_32;
                        toolStripButton_stop.Enabled = false;
                        toolStripButton_pause.Enabled = false;
                        break;
                    case OperState.POUSED:
                        toolStripButton_start.Enabled = false;
                        toolStripButton_stop.Enabled = false;
                        toolStripButton_pause.Enabled = false;
                        break;
                }
            }
            ((WinFrame)(this.FindForm())).mcs.checkSyncBnt();
        }
        
        /// <summary>
        /// Closing a message re-enables the toolbar only when not synchronised.
        /// </summary>
        public void msgBox__ok()
        {
            if (!isSync)
                enableControl();
        }

        /// <summary>
        /// The chart1 parameter hides the field of the same name, so every setting applies to the
        /// chart passed in. All grid lines become grey dots. Zoomable charts get drag selection on
        /// X and a 20-pixel scroll bar inside the plot. A margined X axis keeps the first and last
        /// columns from touching the plot edges.
        /// </summary>
        public void chartSetting(Chart chart1, bool isZoomable, bool isXCursor, bool isMargined)
        {
            #region Setting
            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gray;
            chart1.ChartAreas[0].AxisX.MinorGrid.LineColor = Color.Gray;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
            chart1.ChartAreas[0].AxisY.MinorGrid.LineColor = Color.Gray;

            chart1.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart1.ChartAreas[0].AxisX.MinorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            chart1.ChartAreas[0].AxisY.MinorGrid.LineDashStyle = ChartDashStyle.Dot;

            if (isZoomable)
            {
                chart1.ChartAreas[0].CursorX.IsUserEnabled = true;
                chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
                chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = true;

                chart1.ChartAreas[0].CursorX.AutoScroll = true;
                chart1.ChartAreas[0].AxisX.ScrollBar.Size = 20;
                chart1.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
                chart1.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
                chart1.ChartAreas[0].AxisX.ScrollBar.BackColor = Color.LightGray;
                chart1.ChartAreas[0].AxisX.ScrollBar.ButtonColor = Color.Gray;
                chart1.ChartAreas[0].AxisX.ScrollBar.LineColor = Color.Black;
                chart1.ChartAreas[0].CursorX.SelectionColor = Color.Yellow;
            }

            if (isMargined)
                chart1.ChartAreas[0].AxisX.IsMarginVisible = true;
            else
                chart1.ChartAreas[0].AxisX.IsMarginVisible = false;
            #endregion
            #region Cursor
            System.Windows.Forms.DataVisualization.Charting.Cursor cursorX = null;
            System.Windows.Forms.DataVisualization.Charting.Cursor cursorY = null;
            cursorX = chart1.ChartAreas[0].CursorX;
            cursorY = chart1.ChartAreas[0].CursorY;
            // The Y cursor is styled here; checkBox_alarm_CheckedChanged moves it to the alarm
            // voltage and shows or hides it.
            cursorY.LineDashStyle = ChartDashStyle.DashDot;
            cursorY.LineColor = Color.Red;

            // Without the X cursor, the line width of 0 hides the vertical line while selection
            // still works.
            if (isXCursor)
            {
                cursorX.LineWidth = 1;
                cursorX.LineDashStyle = ChartDashStyle.Solid;
                cursorX.LineColor = Color.Black;
                cursorX.SelectionColor = Color.Yellow;
            }
            else
                cursorX.LineWidth = 0;
            #endregion
        }

        /// <summary>
        /// Returns false when there is no file name, the file cannot be read, or it has neither
        /// data sheet. A true result only means the worker thread has started; the grid and charts
        /// are filled later when LoadToSheet posts back to the UI thread.
        /// </summary>
        public bool OpenFile()
        {
            if (filePathName == null)
            {
                MessageBox.Show("No filename");
                return false;
            }
            label_loading.Dock = DockStyle.Fill;
            label_loading.BringToFront();
            Thread CaculateThread = null;

            try
            {
                // Rawdata3 is tried first, so a file with both sheets is read as Rawdata3.
                if (LiAsExcel.ExistsSheet(filePathName, "Rawdata3"))
                    SheetName = "Rawdata3";
                else if (LiAsExcel.ExistsSheet(filePathName, "Rawdata"))
                    SheetName = "Rawdata";
                else
                {
                    MessageBox.Show("Invalid file");
                    return false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }

            #region memo tag
            // Any error while reading the memo sheet is ignored; the data still loads, and the
            // memo tab is left as it was.
            try
            {
                if (LiAsExcel.ExistsSheet(filePathName, "Info1"))
                    openTagPageFromXls(filePathName, "Info1");
                else
                {
                    dataGridView_cellInfo.DataSource = null;
                    button_copyMemo.Enabled = false;
                    tabControl1.TabPages.RemoveAt(2);
                }
            }
            catch
            {

            }
            #endregion

            // Reading and reshaping run off the UI thread. As a background thread it does not keep
            // the process alive if the window closes.
            CaculateThread = new Thread(LoadToSheet);
            CaculateThread.IsBackground = true;
            CaculateThread.Start();
            return true;
        }

        /// <summary>
        /// Runs on the worker thread started by OpenFile. It fixes this thread's culture to a copy
        /// of Program.cultureInfo_US so double.Parse reads '.' decimals, and it touches controls
        /// only through BeginInvoke. Both sheet types end up as a table whose row 0 holds the
        /// threshold cell and the column names.
        /// </summary>
        public void LoadToSheet()
        {
            Thread.CurrentThread.CurrentCulture = (CultureInfo)Program.cultureInfo_US.Clone();
            Thread.CurrentThread.CurrentCulture.NumberFormat = (NumberFormatInfo)Program.cultureInfo_US.NumberFormat.Clone();
            baseDataTable = LiAsExcel.ReadDataTable(filePathName, false, SheetName);
            string setId = "";
            string ch = "";
            // Rawdata has one row per cell and one column per time, so it is transposed below.
            // Cell [0][1] holds the start voltage, which becomes the threshold cell that the code
            // below parses.
            if (SheetName == "Rawdata")
            {
                // The first two rows are dropped below, so a sheet needs a third.
                if (baseDataTable.Columns.Count <= 1 || baseDataTable.Rows.Count <= 2)
                {
                    this.BeginInvoke(new MethodInvoker(delegate
                    {
                        MessageBox.Show("Empty Data");
                        this.FindForm().Close();
                    }));
                    return;
                }
                // Used if the cell cannot be read, for example when the row is missing.
                string startVolt = "1.8";
                try
                {
                    // Comma decimals are turned into dots to match the US culture used for
                    // parsing.
                    startVolt = baseDataTable.Rows[0][1].ToString().Replace(",", ".");
                }
                catch
                {

                }
                baseDataTable.Rows.RemoveAt(0);
                baseDataTable.Rows.RemoveAt(0);
                // This cell ends up at [0][0] after the transpose, where the threshold parse below
                // reads it.
                baseDataTable.Rows[0][0] = startVolt;
                // Transpose: each old row becomes a column and each old column a row, so 3 rows by
                // 4 columns becomes 4 rows by 3 columns. Every value is copied as a string with
                // commas replaced.
                DataTable resizeDatatable = new DataTable();
                for (int i = 0; i < baseDataTable.Rows.Count; i++)
                {
                    resizeDatatable.Columns.Add();
                }
                for (int i = 0; i < baseDataTable.Columns.Count; i++)
                {
                    DataRow tempRow = resizeDatatable.NewRow();
                    for (int j = 0; j < baseDataTable.Rows.Count; j++)
                    {
                        tempRow[j] = baseDataTable.Rows[j][i].ToString().Replace(",", ".");
                    }
                    resizeDatatable.Rows.Add(tempRow);
                }
                baseDataTable = resizeDatatable;
            }
            // Rawdata3 needs its header row plus at least one data row; with fewer, the window
            // closes on the UI thread.
            if (SheetName == "Rawdata3" && baseDataTable.Rows.Count <= 1)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    MessageBox.Show("Empty Data");
                    this.FindForm().Close();
                }));
                return;
            }

            // The threshold cell is either "full/alarm[/set/channel]", as written by saveBmsLog,
            // or a bare alarm voltage. For "2.00/1.60/A1/3" full is 2.0, alarm 1.6, set "A1" and
            // channel "3". Set and channel are read only when there are exactly four parts, so
            // "2.00/1.60" leaves them blank.
            double fullOrMaxVolt;
            string fAv = baseDataTable.Rows[0][0].ToString();
            if (fAv.IndexOf("/") >= 0)
            {
                string[] arAv = fAv.Split('/');
                baseFullVolt = double.Parse(arAv[0]);
                baseAlarmVolt = double.Parse(arAv[1]);
                fullOrMaxVolt = baseFullVolt;
                if (arAv.Length == 4)
                {
                    setId = arAv[2];
                    ch = arAv[3];
                }
            }
            else
            {
                // Zero means the file holds no full voltage. The UI step below replaces it with
                // the highest reading, which is only known after setLineChart has run.
                fullOrMaxVolt = 0d;
                baseAlarmVolt = double.Parse(fAv);
            }

            // Row 0 supplies the column names, with "time" for the first. A name the table
            // rejects, such as a duplicate or an empty string, falls back to "#" plus the index,
            // so a second column named "5" at index 3 becomes "#3".
            baseDataTable.Rows[0][0] = "time";
            for (int i = 0; i < baseDataTable.Columns.Count; i++)
            {
                try
                {
                    baseDataTable.Columns[i].ColumnName = baseDataTable.Rows[0][i].ToString();
                }
                catch
                {
                    baseDataTable.Columns[i].ColumnName = "#" + i;
                }
            }
            // Only data rows remain: column 0 holds each row's time and the rest hold cell
            // voltages.
            baseDataTable.Rows.RemoveAt(0);
            // The order matters. setDataGridView sets baseCellCount and baseDuration, and
            // setLineChart sets baseMaxVolt and baseMinVolt. Both must run before the colours,
            // labels and up-down values that read those fields.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                dataGridView1.DataSource = baseDataTable;
                setDataGridView(dataGridView1, baseDataTable);

                baseLineSeries = setLineChart(chart1, baseDataTable);
                baseColSeries = setColumnChart(chart2, baseLineSeries);
                // With no full voltage in the file, the highest reading becomes the top of the
                // colour scale.
                if (fullOrMaxVolt == 0d)
                {
                    fullOrMaxVolt = baseMaxVolt;
                    baseFullVolt = baseMaxVolt;
                }
                addColor(dataGridView1, fullOrMaxVolt, baseAlarmVolt);

                label_bmsSetId.Text = setId;
                label_bmsChannel.Text = ch;
                label_fullVolt.Text = fullOrMaxVolt.ToString("0.00");
                label_maxVolt.Text = baseMaxVolt.ToString("0.00");
                label_minVolt.Text = baseMinVolt.ToString("0.00");
                label_AlarmVolt.Text = baseAlarmVolt.ToString("0.00");
                label_duration.Text = baseDuration;
                label_cellCount.Text = baseCellCount.ToString();

                // Setting the up-down boxes fires their ValueChanged handlers, which keep full at
                // least 0.01 above alarm.
                numericUpDown_fullV.Value = (decimal)fullOrMaxVolt;
                numericUpDown_alarmV.Value = (decimal)baseAlarmVolt;

                // A loaded file always opens in table view, matching the checked Table radio
                // button.
                ChnageVisualChart(selectMode.TABLE);

                dataGridView1.Dock = DockStyle.Fill;
                dataGridView1.BringToFront();
                dataGridView1.ClearSelection();
                // Counts this load toward enabling the report buttons.
                enablePrintButton();
            }));
        }

        /// <summary>
        /// 초기로딩할시 컨트롤 활성화 하기
        /// </summary>
        public void enablePrintButton()
        {
            // Counts down the Tag set in the constructor. With a synchronised start of 2, the
            // first call leaves 1 and the buttons stay off; the second reaches 0 and enables them.
            toolStripButton_report.Tag = (int)toolStripButton_report.Tag - 1;
            if ((int)toolStripButton_report.Tag <= 0)
            {
                toolStripButton_report.Enabled = true;
                toolStripButton_chart.Enabled = true;
            }
        }

        /// <summary>
        /// Binds the table, makes every column 40 pixels times the WinFrame magnification and
        /// unsortable, and copies each row's time into its row header. It then removes the time
        /// column from the view, leaving only cell columns, before Sum and Avg are added.
        /// </summary>
        private void setDataGridView(DataGridView dgv, DataTable dt)
        {
            #region 데이터그리드 척척넣기
            dgv.DataSource = dt;
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                dgv.Columns[i].Width = (int)(40 * WinFrame.Magnification);
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                dgv.Rows[i].HeaderCell.Value = dgv[0, i].Value.ToString();
            }
            dgv.Columns.RemoveAt(0);
            #endregion
            // Counted after the time column is gone and before Sum and Avg exist, so this is the
            // number of cells.
            baseCellCount = dgv.Columns.Count;
            // The last row's time, such as 02:57, gives a duration of 02:57:00; an empty table
            // gives 00:00:00.
            if (dgv.Rows.Count - 1 >= 0)
                baseDuration = dgv.Rows[dgv.Rows.Count - 1].HeaderCell.Value + ":00";
            else
                baseDuration = "00:00:00";
            addSumAvg(dgv);
        }

        /// <summary>
        /// Builds one series per cell column, skipping column 0. Each point's X is its row index
        /// and its axis label is the row time, so a point's X equals its grid row;
        /// chart1_CursorPositionChanged relies on that. The Y axis spans 0.5 V beyond the overall
        /// extremes, with the minimum clamped at zero: readings from 1.7 to 2.1 give an axis of 1.2
        /// to 2.6.
        /// </summary>
        private Series[] setLineChart(Chart chart1, DataTable Dt)
        {
            #region 차트 구성
            int columnSize = Dt.Columns.Count - 1;
            int rowSize = Dt.Rows.Count;
            string cellValue;
            Series[] LineSeries = new Series[columnSize];
            double maxVolt = double.MinValue;
            double maxVoltTemp = double.MinValue;
            double minVolt = double.MaxValue;
            double minVoltTemp = double.MaxValue;

            for (int i = 0; i < columnSize; i++)
            {
                LineSeries[i] = new Series();
                LineSeries[i].Name = Dt.Columns[i + 1].ColumnName;

                for (int j = 0; j < rowSize; j++)
                {
                    cellValue = Dt.Rows[j][i + 1].ToString();
                    LineSeries[i].Points.AddXY(j, cellValue);
                    LineSeries[i].Points[j].AxisLabel = Dt.Rows[j][0].ToString();
                }
                // The overall extremes are gathered across every series; the fields keep the final
                // values for labels and reports.
                maxVoltTemp = LineSeries[i].Points.FindMaxByValue().YValues[0];
                if (maxVolt < maxVoltTemp)
                    maxVolt = maxVoltTemp;
                minVoltTemp = LineSeries[i].Points.FindMinByValue().YValues[0];
                if (minVolt > minVoltTemp)
                    minVolt = minVoltTemp;
            }
            baseMaxVolt = maxVolt;
            baseMinVolt = minVolt;
            chart1.ChartAreas[0].AxisY.Maximum = baseMaxVolt + 0.5;
            chart1.ChartAreas[0].AxisY.Minimum = Math.Max((baseMinVolt - 0.5), 0d);
            chart1.ChartAreas[0].AxisY.LabelStyle.Format = "0.00";
            #endregion
            #region 시리즈 추가
            for (int i = 0; i < LineSeries.Length; i++)
            {
                // FastLine draws large series quickly but with fewer styling options than Line.
                LineSeries[i].ChartType = SeriesChartType.FastLine;
                chart1.Series.Add(LineSeries[i]);
                chart1.Series[i].ToolTip = chart1.Series[i].Name;
            }
            #endregion

            return LineSeries;
        }

        /// <summary>
        /// Reduces each line series to four bars at the same cell index: first value, last value,
        /// mean and lowest. A cell reading 2.0, 1.8, 1.9 gives 2.00, 1.90, 1.90 and 1.80. Every
        /// series needs at least one point.
        /// </summary>
        private Series[] setColumnChart(Chart chart2, Series[] LineSeries)
        {
            #region 차트 구성
            Series[] BarSeries = new Series[] { new Series(), new Series(), new Series(), new Series() };

            double startVolt;
            double endVolt;
            double averageVolt;
            double minVolt;
            double pointVolt;
            int points;
            for (int i = 0; i < LineSeries.Length; i++)
            {
                points = 0;
                startVolt = LineSeries[i].Points[0].YValues[0];
                endVolt = LineSeries[i].Points[LineSeries[i].Points.Count - 1].YValues[0];
                averageVolt = 0d;
                minVolt = startVolt;
                for (int j = 0; j < LineSeries[i].Points.Count; j++)
                {
                    pointVolt = LineSeries[i].Points[j].YValues[0];
                    averageVolt += pointVolt;
                    points++;
                    if (minVolt > pointVolt)
                        minVolt = pointVolt;
                }
                averageVolt /= points;
                BarSeries[0].Points.AddY(startVolt);
                BarSeries[1].Points.AddY(endVolt);
                BarSeries[2].Points.AddY(averageVolt);
                BarSeries[3].Points.AddY(minVolt);
                for (int j = 0; j < BarSeries.Length; j++)
                {
                    BarSeries[j].Points[i].AxisLabel = LineSeries[i].Name;
                }
                BarSeries[0].Points[i].Label = string.Format("{0:0.00}", startVolt);
                BarSeries[1].Points[i].Label = string.Format("{0:0.00}", endVolt);
                BarSeries[2].Points[i].Label = string.Format("{0:0.00}", averageVolt);
                BarSeries[3].Points[i].Label = string.Format("{0:0.00}", minVolt);
            }
            // The Y range is copied from the chart1 field, not from a parameter, so setLineChart
            // must already have set that chart's axis.
            chart2.ChartAreas[0].AxisY.Maximum = chart1.ChartAreas[0].AxisY.Maximum;
            chart2.ChartAreas[0].AxisY.Minimum = chart1.ChartAreas[0].AxisY.Minimum;
            // An interval of 1 labels every cell on the X axis.
            chart2.ChartAreas[0].AxisX.Interval = 1;
            chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0.00";
            #endregion
            #region 시리즈 추가

            BarSeries[0].Color = baseBmsStartColor;
            BarSeries[1].Color = baseBmsEndColor;
            BarSeries[2].Color = baseBmsAvgColor;
            BarSeries[3].Color = baseBmsLowestColor;

            // These names are what the series checkboxes look up through their Tag.
            BarSeries[0].Name = baseBmsStartLabel;
            BarSeries[1].Name = baseBmsEndLabel;
            BarSeries[2].Name = baseBmsAvgLabel;
            BarSeries[3].Name = baseBmsLowestLabel;

            for (int i = 0; i < BarSeries.Length; i++)
            {
                BarSeries[i].ChartType = SeriesChartType.Column;
                chart2.Series.Add(BarSeries[i]);
            }
            #endregion
            return BarSeries;
        }
        /// <summary>
        /// The three views a user can choose with the Type radio buttons.
        /// </summary>
        public enum selectMode
        {
            TABLE,
            LINE,
            COLUMN
        }
        /// <summary>
        /// Brings the chosen view to the front of the stacked main panel and enables only the
        /// options that apply to it. Table view enables the threshold boxes and the Color checkbox.
        /// Line view enables the alarm line and zoom. Column view enables the four series
        /// checkboxes and zoom. Chart copy is shown only for the two chart views.
        /// </summary>
        private void ChnageVisualChart(selectMode mode)
        {
            switch (mode)
            {
                case selectMode.TABLE:
                    currentMode = selectMode.TABLE;
                    button_colorOk.Enabled = true;
                    numericUpDown_fullV.Enabled = true;
                    numericUpDown_alarmV.Enabled = true;

                    checkBox_visibleAvg.Enabled = false;
                    checkBox_visibleStart.Enabled = false;
                    checkBox_visibleLast.Enabled = false;
                    checkBox_visibleColor.Enabled = true;
                    checkBox_visibleLow.Enabled = false;
                    checkBox_alarm.Enabled = false;

                    button_zoomBack.Enabled = false;
                    button_zoomFull.Enabled = false;

                    toolStripButton_chart.Visible = false;
                    toolStripSeparator_R6.Visible = false;

                    dataGridView1.Dock = DockStyle.Fill;
                    dataGridView1.BringToFront();
                    break;
                case selectMode.LINE:
                    currentMode = selectMode.LINE;
                    numericUpDown_fullV.Enabled = false;
                    numericUpDown_alarmV.Enabled = false;
                    button_colorOk.Enabled = false;

                    checkBox_visibleAvg.Enabled = false;
                    checkBox_visibleStart.Enabled = false;
                    checkBox_visibleLast.Enabled = false;
                    checkBox_visibleColor.Enabled = false;
                    checkBox_visibleLow.Enabled = false;
                    checkBox_alarm.Enabled = true;

                    button_zoomBack.Enabled = true;
                    button_zoomFull.Enabled = true;

                    toolStripButton_chart.Visible = true;
                    toolStripSeparator_R6.Visible = true;

                    chart1.Dock = DockStyle.Fill;
                    chart1.BringToFront();
                    break;
                case selectMode.COLUMN:
                    currentMode = selectMode.COLUMN;
                    numericUpDown_fullV.Enabled = false;
                    numericUpDown_alarmV.Enabled = false;
                    button_colorOk.Enabled = false;

                    checkBox_visibleAvg.Enabled = true;
                    checkBox_visibleStart.Enabled = true;
                    checkBox_visibleLast.Enabled = true;
                    checkBox_visibleColor.Enabled = false;
                    checkBox_visibleLow.Enabled = true;
                    checkBox_alarm.Enabled = false;

                    button_zoomBack.Enabled = true;
                    button_zoomFull.Enabled = true;

                    toolStripButton_chart.Visible = true;
                    toolStripSeparator_R6.Visible = true;

                    chart2.Dock = DockStyle.Fill;
                    chart2.BringToFront();
                    break;
            }
        }

        /// <summary>
        /// Adds Sum and Avg hidden first, so the visible-column test skips them while summing;
        /// empty cells add nothing. Avg divides by all cell columns, not only filled ones: cells
        /// 2.0, 1.9 and an empty one give Sum 3.90 and Avg 1.30. Both columns are shown again
        /// afterwards, 60 pixels wide times the magnification.
        /// </summary>
        private void addSumAvg(DataGridView dgv)
        {
            double sum = 0d;
            double cellValue = 0d;
            dgv.SuspendLayout();
            dgv.Columns.Add("Sum", "Sum");
            dgv.Columns.Add("Avg", "Avg");
            dgv.Columns["Sum"].Visible = false;
            dgv.Columns["Avg"].Visible = false;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                sum = 0d;
                for (int j = 0; j < (dgv.Columns.Count); j++)
                {
                    if (dgv.Columns[j].Visible && dgv[j, i].Value != null && dgv[j, i].Value.ToString() != "")
                    {
                        cellValue = double.Parse(dgv[j, i].Value.ToString());
                        sum += cellValue;
                    }
                }
                dgv["Sum", i].Value = sum.ToString("0.00");
                dgv["Avg", i].Value = (((sum) / (dgv.Columns.Count - 2)).ToString("0.00"));
            }
            dgv.Columns["Sum"].Visible = true;
            dgv.Columns["Avg"].Visible = true;
            
            dgv.Columns["Sum"].Width = (int)(60 * WinFrame.Magnification);
            dgv.Columns["Avg"].Width = (int)(60 * WinFrame.Magnification);
            dgv.ResumeLayout();
        }

        /// <summary>
        /// Colours every cell of the grid. Sum and Avg get a grey column default; empty or
        /// non-numeric cells, such as the sound row's marks, become white with black text; zero
        /// becomes black with white text. Any other value takes its background from getStateColor,
        /// with black text above the alarm voltage and white at or below it.
        /// </summary>
        private void addColor(DataGridView dgv, double maxVolt, double alarmVolt)
        {
            dgv.SuspendLayout();
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    if (dgv.Columns[j].Name.ToLower() == "sum" || dgv.Columns[j].Name.ToLower() == "avg")
                    {
                        dgv.Columns[j].DefaultCellStyle.BackColor = Color.Gainsboro;
                    }
                    else if (dgv[j, i].Value == null || dgv[j, i].Value.ToString() == "")
                    {
                        dgv[j, i].Style.BackColor = Color.White;
                        dgv[j, i].Style.ForeColor = Color.Black;
                    }
                    else
                    {
                        double cellValue = 0;
                        bool isChangeable = true;
                        try
                        {
                            cellValue = double.Parse(dgv[j, i].Value.ToString());
                        }
                        catch
                        {
                            isChangeable = false;
                        }
                        if (!isChangeable)
                        {
                            dgv[j, i].Style.BackColor = Color.White;
                            dgv[j, i].Style.ForeColor = Color.Black;
                        }
                        else if (cellValue == 0d)
                        {
                            dgv[j, i].Style.BackColor = Color.Black;
                            dgv[j, i].Style.ForeColor = Color.White;
                        }
                        else
                        {
                            dgv[j, i].Style.BackColor = getStateColor(maxVolt, alarmVolt, cellValue);
                            dgv[j, i].Style.ForeColor = (cellValue > alarmVolt) ? Color.Black : Color.White;
                        }
                    }
                }
            }
            dgv.ResumeLayout();
        }
        /// <summary>
        /// Colours a single new live row. Every cell except Sum and Avg is parsed, so
        /// addReportToDGV fills all of them before calling this. The cell index doubles as the
        /// column index.
        /// </summary>
        private void addColor(DataGridViewRow dr, double maxVolt, double alarmVolt)
        {
            double cellValue;
            for (int i = 0; i < dr.Cells.Count; i++)
            {
                if (dr.Cells[i].DataGridView.Columns[i].Name.ToLower() == "sum" || dr.Cells[i].DataGridView.Columns[i].Name.ToLower() == "avg")
                {
                    dr.Cells[i].Style.BackColor = Color.Gainsboro;
                }
                else
                {
                    string value = dr.Cells[i].Value.ToString();
                    if (value != null)
                        cellValue = double.Parse(value);
                    else
                        cellValue = 0d;
                    dr.Cells[i].Style.BackColor = getStateColor(maxVolt, alarmVolt, cellValue);
                    dr.Cells[i].Style.ForeColor = (cellValue > alarmVolt) ? Color.Black : Color.White;
                }
            }
        }
        /// <summary>
        /// Colours against a fixed 3.0 to 2.0 scale, while text colour still follows baseAlarmVolt.
        /// The last noColorEndRow rows are shown light grey instead: with 10 rows and 2, rows 8 and
        /// 9 are grey. Every visible cell must hold a number.
        /// </summary>
        public void applyDGVColor_old(DataGridView dgv, int noColorEndRow)
        {
            dgv.SuspendLayout();
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    if (dgv.Columns[j].Visible)
                    {
                        double cellValue = double.Parse(dgv[j, i].Value.ToString());
                        if (i < (dgv.Rows.Count - noColorEndRow))
                        {
                            dgv[j, i].Style.BackColor = getStateColor(3d, 2d, cellValue);
                            dgv[j, i].Style.ForeColor = (cellValue > baseAlarmVolt) ? Color.Black : Color.White;
                        }
                        else
                        {
                            dgv[j, i].Style.BackColor = Color.LightGray;
                            dgv[j, i].Style.ForeColor = Color.Black;
                        }
                    }
                }
            }
            dgv.ResumeLayout();
        }
        /// <summary>
        /// Maps a voltage onto a green, yellow, red ramp across 510 steps between setMax and
        /// setMin, and expects setMax above setMin. With 2.0 and 1.6 a step is about 0.00078 V.
        /// Then 2.1 is green; 1.9 is step 127, giving (127,255,0); 1.8 is step 255, yellow; 1.7 is
        /// step 382, giving (255,128,0); anything past step 510 is red.
        /// </summary>
        public Color getStateColor(double setMax, double setMin, double value)
        {
            Color newColor = Color.White;

            double dValue;
            double valueGap = (setMax - setMin) / (255.0 * 2);
            dValue = (setMax - value) / valueGap;
            int intersect = int.Parse(Math.Truncate(dValue).ToString());
            if (intersect < 0)
            {
                return Color.FromArgb(0, 255, 0);
            }
            else if (intersect <= 255)
            {
                newColor = Color.FromArgb(intersect, 255, 0);
            }
            else if (intersect <= 510)
            {
                intersect = intersect - 255;
                newColor = Color.FromArgb(255, 255 - intersect, 0);
            }
            else
            {
                return newColor = Color.FromArgb(255, 0, 0);
            }
            return newColor;
        }

        /// <summary>
        /// Each Type radio button switches the view; the handlers do not check Checked.
        /// </summary>
        private void radioButton_table_CheckedChanged(object sender, EventArgs e)
        {
            ChnageVisualChart(selectMode.TABLE);
        }
        private void radioButton_line_CheckedChanged(object sender, EventArgs e)
        {
            ChnageVisualChart(selectMode.LINE);
        }
        private void radioButton_column_CheckedChanged(object sender, EventArgs e)
        {
            ChnageVisualChart(selectMode.COLUMN);

        }
        /// <summary>
        /// The context menu's Copy acts on the data grid's current selection.
        /// </summary>
        private void copyTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyDataGridViewToClipboard(ref dataGridView1);
        }
        /// <summary>
        /// Builds tab-separated text for the rectangle spanned by the first and last selected
        /// cells, swapping ends when they are reversed. Every cell inside is included, selected or
        /// not. A header line starts with a blank corner, and each row starts with its row header.
        /// The trailing tab is trimmed from each line, and passing true to SetDataObject keeps the
        /// text on the clipboard after the application exits.
        /// </summary>
        private void CopyDataGridViewToClipboard(ref DataGridView dgv)
        {
            if (dgv.SelectedCells.Count <= 0) return;

            String strFromDGD = "";

            strFromDGD += " \t";

            int leftColumnIndex = dgv.SelectedCells[0].ColumnIndex;
            int rightColumnIndex = dgv.SelectedCells[dgv.SelectedCells.Count - 1].ColumnIndex;
            int tmp;
            if (leftColumnIndex >= rightColumnIndex)
            {
                tmp = leftColumnIndex;
                leftColumnIndex = rightColumnIndex;
                rightColumnIndex = tmp;
            }

            // Add column Header 
            for (int x = leftColumnIndex; x <= rightColumnIndex; ++x)
            {
                strFromDGD += dgv.Columns[x].HeaderText + "\t";
            }
            strFromDGD = strFromDGD.Substring(0, strFromDGD.Length - 1);
            strFromDGD += Environment.NewLine;


            int topRowIndex = dgv.SelectedCells[0].RowIndex;
            int bottomRowIndex = dgv.SelectedCells[dgv.SelectedCells.Count - 1].RowIndex;

            if (topRowIndex >= bottomRowIndex)
            {
                tmp = topRowIndex;
                topRowIndex = bottomRowIndex;
                bottomRowIndex = tmp;
            }

            for (int y = topRowIndex; y <= bottomRowIndex; ++y)
            {
                if (dgv.Rows[y].HeaderCell.Value != null)
                {
                    strFromDGD += dgv.Rows[y].HeaderCell.Value.ToString() + "\t";
                }

                for (int x = leftColumnIndex; x <= rightColumnIndex; ++x)
                {
                    if (dgv[x, y].Value != null && dgv[x, y].Value.ToString() != null)
                    {
                        strFromDGD += dgv[x, y].Value.ToString() + "\t";
                    }
                    else
                    {
                        strFromDGD += " " + "\t";
                    }
                }
                strFromDGD = strFromDGD.Substring(0, strFromDGD.Length - 1);
                strFromDGD += Environment.NewLine;
            }

            DataObject dataGridObject = new DataObject();
            dataGridObject.SetText(strFromDGD);
            Clipboard.SetDataObject(dataGridObject, true);
        }
        /// <summary>
        /// A right-button release drops the selection. A left-button release over two or more
        /// selected cells opens the Copy menu at the pointer.
        /// </summary>
        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                dataGridView1.ClearSelection();
            }
            else
            {
                if (dataGridView1.SelectedCells.Count >= 2)
                    contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);

            }
        }


        /// <summary>
        /// The grid uses cell selection, so header clicks select by hand: the corner selects all, a
        /// row header its row, a column header its column. A click in the live sound row flips that
        /// column's alarm sound. Column.Tag is the active flag and HeaderCell.Tag the choice the
        /// mute button restores. Sum and Avg have no Tag and are ignored, as is every click while
        /// muted.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == -1 && e.RowIndex == -1)
            {
                dataGridView1.ClearSelection();
                dataGridView1.SelectAll();
            }
            else if (e.ColumnIndex == -1)
            {
                dataGridView1.ClearSelection();
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    dataGridView1[i, e.RowIndex].Selected = true;
            }
            else if (e.RowIndex == -1)
            {
                dataGridView1.ClearSelection();
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    dataGridView1[e.ColumnIndex, i].Selected = true;
            }
            else
            {
                if (dataGridView1.Rows[e.RowIndex].HeaderCell.Value.ToString() == soundHeaderText)
                {
                    dataGridView1.ClearSelection();
                    if (toolStripButton_mute.Checked)
                        return;
                    if (dataGridView1.Columns[e.ColumnIndex].Tag == null)
                        return;

                    if ((int)dataGridView1.Columns[e.ColumnIndex].Tag == 1)
                    {
                        dataGridView1.Columns[e.ColumnIndex].HeaderCell.Tag = 0;
                        dataGridView1.Columns[e.ColumnIndex].Tag = 0;
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = soundOffText;
                    }
                    else
                    {
                        dataGridView1.Columns[e.ColumnIndex].HeaderCell.Tag = 1;
                        dataGridView1.Columns[e.ColumnIndex].Tag = 1;
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = soundOnText;
                    }
                }
            }
        }
        /// <summary>
        /// Zooms the active chart's X axis from 0 to its first series' point count, which covers
        /// every point.
        /// </summary>
        private void button_zoomFull_Click(object sender, EventArgs e)
        {
            if (currentMode == selectMode.LINE)
                chart1.ChartAreas[0].AxisX.ScaleView.Zoom(0d, chart1.Series[0].Points.Count);
            else if (currentMode == selectMode.COLUMN)
                chart2.ChartAreas[0].AxisX.ScaleView.Zoom(0d, chart2.Series[0].Points.Count);
        }

        /// <summary>
        /// Calls ZoomReset on the active chart's X view; nothing happens in table mode.
        /// </summary>
        private void button_zoomBack_Click(object sender, EventArgs e)
        {
            if (currentMode == selectMode.LINE)
                chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
            else if (currentMode == selectMode.COLUMN)
                chart2.ChartAreas[0].AxisX.ScaleView.ZoomReset();
        }

        /// <summary>
        /// A right click moves the X cursor to -1, left of the first point at X 0.
        /// </summary>
        private void chart1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                chart1.ChartAreas[0].CursorX.Position = -1;
            }
        }
        /// <summary>
        /// The cursor's X is a point index, which setLineChart made equal to the grid row. A cursor
        /// at 12.0 selects row 12 and scrolls to it; fractional positions are truncated. Checking
        /// the Table radio then switches to the grid. NaN means the cursor was cleared.
        /// </summary>
        private void chart1_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            double xValue = e.NewPosition;
            if (double.IsNaN(xValue))
                return;
            dataGridView1.ClearSelection();

            for (int i = 0; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1[i, (int)xValue].Selected = true;
            }
            dataGridView1.FirstDisplayedScrollingRowIndex = (int)xValue;
            dataGridView1.Focus();
            radioButton_table.Checked = true;
        }

        /// <summary>
        /// Takes the thresholds from the up-down boxes rounded to two decimals, updates the labels,
        /// then either recolours with the gradient or falls back to plain colouring.
        /// </summary>
        private void checkBox_visibleColor_CheckedChanged(object sender, EventArgs e)
        {
            baseFullVolt = double.Parse(numericUpDown_fullV.Value.ToString("0.00"));
            baseAlarmVolt = double.Parse(numericUpDown_alarmV.Value.ToString("0.00"));
            label_fullVolt.Text = baseFullVolt.ToString("0.00");
            label_AlarmVolt.Text = baseAlarmVolt.ToString("0.00");
            if (checkBox_visibleColor.Checked)
            {
                addColor(dataGridView1, baseFullVolt, baseAlarmVolt);
                dataGridView1.Invalidate();
            }
            else
            {
                addNoColor(dataGridView1, baseAlarmVolt);
            }
        }
        /// <summary>
        /// Plain colouring. The sound row is skipped, Sum and Avg stay grey, empty cells are white
        /// and zero is black. Other values get white backgrounds with red text at or below minV: at
        /// 1.60, a reading of 1.60 is red and 1.61 is black.
        /// </summary>
        private void addNoColor(DataGridView dgv, double minV)
        {
            dgv.SuspendLayout();
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (dgv.Rows[i].HeaderCell.Value.ToString() == soundHeaderText)
                {
                    // 소리 부분
                }
                else
                {
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        if (dgv.Columns[j].Name.ToLower() == "sum" || dgv.Columns[j].Name.ToLower() == "avg")
                        {
                            dgv.Columns[j].DefaultCellStyle.BackColor = Color.Gainsboro;
                        }
                        else if (dgv[j, i].Value == null || dgv[j, i].Value.ToString() == "")
                        {
                            dgv[j, i].Style.BackColor = Color.White;
                            dgv[j, i].Style.ForeColor = Color.Black;
                        }
                        else
                        {
                            double cellValue = double.Parse(dgv[j, i].Value.ToString());
                            if (cellValue == 0d)
                            {
                                dgv[j, i].Style.BackColor = Color.Black;
                                dgv[j, i].Style.ForeColor = Color.White;
                            }
                            else
                            {
                                dgv[j, i].Style.BackColor = Color.White;
                                dgv[j, i].Style.ForeColor = (cellValue > minV) ? Color.Black : Color.Red;
                            }
                        }
                    }
                }
            }
            dgv.ResumeLayout();
        }

        /// <summary>
        /// Shows the red horizontal cursor at baseAlarmVolt on the line chart. Unchecking makes it
        /// transparent without moving it.
        /// </summary>
        private void checkBox_alarm_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_alarm.Checked)
            {
                chart1.ChartAreas[0].CursorY.LineColor = Color.Red;
                chart1.ChartAreas[0].CursorY.Position = baseAlarmVolt;
            }
            else
            {
                chart1.ChartAreas[0].CursorY.LineColor = Color.Transparent;
            }
        }

        /// <summary>
        /// Shared by the Start, End, Avg and Lowest checkboxes. Each box's Tag is the bar series
        /// name, so the box shows or hides exactly that series.
        /// </summary>
        private void checkBox_visibleStart_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                chart2.Series[((CheckBox)sender).Tag.ToString()].Enabled = true;
            }
            else
            {
                chart2.Series[((CheckBox)sender).Tag.ToString()].Enabled = false;
            }
        }

        /// <summary>
        /// For Chart screenshot
        /// </summary>
        private void x600ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shared by the three size items. The item text is split on 'x', so "1024 x 768" gives
            // 1024 by 768. The active chart is drawn into a bitmap of that size at 120 DPI and put
            // on the clipboard. The previous bitmap is disposed first and the new one kept in
            // bmp1. The menu is only visible in chart views.
            string[] wh = ((ToolStripMenuItem)sender).Text.Split('x');
            int w1 = int.Parse(wh[0].Trim());
            int h1 = int.Parse(wh[1].Trim());
            if (currentMode == selectMode.LINE)
            {
                if (bmp1 != null)
                {
                    bmp1.Dispose();
                }
                bmp1 = new Bitmap(w1, h1);
                bmp1.SetResolution(120f, 120f);
                Graphics g = Graphics.FromImage(bmp1);
                chart1.Printing.PrintPaint(g, new Rectangle(0, 0, w1, h1));
                Clipboard.SetDataObject(bmp1);
                g.Dispose();
            }
            else if (currentMode == selectMode.COLUMN)
            {
                if (bmp1 != null)
                {
                    bmp1.Dispose();
                }
                bmp1 = new Bitmap(w1, h1);
                bmp1.SetResolution(120f, 120f);
                Graphics g = Graphics.FromImage(bmp1);
                chart2.Printing.PrintPaint(g, new Rectangle(0, 0, w1, h1));
                Clipboard.SetDataObject(bmp1);
                g.Dispose();
            }
            MessageBox.Show("Copy this chart to clipboard. Press Ctl + V in your document");
        }

        /// <summary>
        /// Keeps only rows whose time lies between the start and end times inclusive, with the
        /// schema cloned from the source. Hours are read from characters 0-1 and minutes from 3-4,
        /// so times must be HH:MM. With 00:00 to 02:30, a row at 01:15 is kept and one at 02:33 is
        /// dropped.
        /// </summary>
        public DataTable CopyTable(DataTable dt, int startHour, int startMin, int endHour, int endMin)
        {
            DataTable newDt = dt.Clone();
            double startTimeSec = ExtendedMathClass.getTotalSec(string.Format("{0:00}:{1:00}:00", startHour, startMin));
            double endTimeSec = ExtendedMathClass.getTotalSec(string.Format("{0:00}:{1:00}:00", endHour, endMin));
            double appTimeSec = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                appTimeSec = ExtendedMathClass.getTotalSec(string.Format
                    ("{0:00}:{1:00}:00"
                    , dt.Rows[i][0].ToString().Substring(0, 2)
                    , dt.Rows[i][0].ToString().Substring(3, 2)));
                if (startTimeSec <= appTimeSec && appTimeSec <= endTimeSec)
                {
                    newDt.ImportRow(dt.Rows[i]);
                }
            }
            return newDt;
        }

        /// <summary>
        /// Clone copies only the schema, so the rows are imported one by one into an independent
        /// table.
        /// </summary>
        public DataTable CopyTable(DataTable dt)
        {
            DataTable newDt = dt.Clone();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                newDt.ImportRow(dt.Rows[i]);
            }
            return newDt;
        }
        /// <summary>
        /// Builds the reports from the print-info choices. In table mode the chosen time range is
        /// cut into tables of at most 50 cells. Rows are renumbered on a three-minute grid and
        /// filtered to quarter hours and mode marks, then coloured and shown as reports. Wide
        /// tables get an extra report with the two halves swapped. In chart modes the active chart
        /// is drawn into a large image for a single report.
        /// </summary>
        private void printInfo__clickOK()
        {
            string[] info2 = printInfo.GetPrintInfoStringArr();
            string[] title = printInfo.GetPrintTitleInfoStringArr();
            bool printColor = printInfo.checkBox_color.Checked;

            // Start and end times are typed as H:M; each part is parsed as an integer.
            string[] startTime = printInfo.textBox_bmsStartTime.Text.Split(':');
            int startH = int.Parse(startTime[0]);
            int startM = int.Parse(printInfo.textBox_bmsStartTime.Text.Split(':')[1]);
            string[] endTime = printInfo.textBox_bmsEndTime.Text.Split(':');
            int endH = int.Parse(endTime[0]);
            int endM = int.Parse(printInfo.textBox_bmsEndTime.Text.Split(':')[1]);
            printInfo.Hide();
            if (currentMode == selectMode.TABLE)
            {
                List<DataTable> cut50clounSizeDtList = new List<DataTable>();
                // More than 51 columns means more than 50 cells besides time. The first copy drops
                // columns from index 51 onward, and the second drops columns 1 to 50. With 80
                // columns (79 cells), the first keeps time plus 50 cells and the second time plus
                // 29 cells.
                if (baseDataTable.Columns.Count > 51)
                {
                    DataTable cut50clounSizeDt1 = CopyTable(baseDataTable, startH, startM, endH, endM);
                    DataTable cut50clounSizeDt2 = CopyTable(baseDataTable, startH, startM, endH, endM);
                    for (int i = 0; i < 50; i++)
                    {
                        if (baseDataTable.Columns.Count - 51 > i)
                            cut50clounSizeDt1.Columns.RemoveAt(51);
                        cut50clounSizeDt2.Columns.RemoveAt(1);
                    }
                    cut50clounSizeDtList.Add(cut50clounSizeDt1);
                    cut50clounSizeDtList.Add(cut50clounSizeDt2);
                }
                else
                {
                    DataTable cut50clounSizeDt1 = CopyTable(baseDataTable, startH, startM, endH, endM);
                    cut50clounSizeDtList.Add(cut50clounSizeDt1);
                }
                // totalDT holds one running total per row across all cells, over both halves.
                DataTable totalDT = new DataTable();
                totalDT.Columns.Add();
                double addtotalValue = 0; //전체 전압 계산
                Dictionary<string, string> comment = new Dictionary<string, string>();// R,D 및 3분 간격 커멘트를 위한 딕셔너리
                // Mode changes from the hosting WinFrame's panel become time-keyed comments. Each
                // change's end time is floored to a three-minute mark that gets " /R" (method "0")
                // or " /D", and a later change at the same mark replaces it. Ten marks before
                // (only those above zero) and five after get "%" unless already taken. An end at
                // 01:07:40 marks 01:06:00 and puts "%" from 00:36:00 to 01:21:00.
                if (((WinFrame)(this.FindForm())).mcs != null)
                {
                    List<McsPanel.programModeInfo> modeList = ((WinFrame)(this.FindForm())).mcs.pModeList;
                    foreach (McsPanel.programModeInfo pmode in modeList)
                    {
                        string endHMS = ExtendedMathClass.getTotalTime(pmode.endX);
                        string mi = "00:00:00";
                        int min = int.Parse(endHMS.Substring(3, 2));
                        min = min - (min % 3);
                        mi = endHMS.Substring(0, 2) + ":" + min.ToString("00") + ":00";

                        double markSec = 0d;
                        string addCom = "";
                        if (comment.ContainsKey(mi))
                        {
                            comment.Remove(mi);
                        }
                        comment.Add(mi, (pmode.method == "0") ? " /R" : " /D"); // 3분 단위 R or D 찍어주기
                        markSec = ExtendedMathClass.getTotalSec(mi + ":00");
                        for (int i = 1; i <= 10; i++) // 이전 3분 간격
                        {
                            if (markSec - (60 * 3 * i) > 0d)
                            {
                                addCom = ExtendedMathClass.getTotalTime(markSec - (60 * 3 * i));
                                if (!comment.Keys.Contains(addCom))
                                    comment.Add(addCom, "%");
                            }
                        }
                        for (int i = 1; i <= 5; i++) // 다음 3분 간격
                        {
                            addCom = ExtendedMathClass.getTotalTime(markSec + (60 * 3 * i));
                            if (!comment.Keys.Contains(addCom))
                                comment.Add(addCom, "%");
                        }
                    }
                }
                // The first table creates the total rows; the second adds its sums to the same
                // rows, so both tables must have the same rows in the same order.
                bool totalFirst = true;
                foreach (DataTable rDt in cut50clounSizeDtList)
                {
                    for (int i = 0; i < rDt.Rows.Count; i++)
                    {
                        addtotalValue = 0;
                        for (int j = 1; j < rDt.Columns.Count; j++)
                        {
                            // An empty cell adds nothing, as in the grid's sum.
                            if (rDt.Rows[i][j].ToString() != "")
                                addtotalValue += double.Parse(rDt.Rows[i][j].ToString());
                        }
                        if (totalFirst)
                            totalDT.Rows.Add(new object[] { addtotalValue.ToString("0.00") });
                        else
                            totalDT.Rows[i][0] = (float.Parse(totalDT.Rows[i][0].ToString()) + float.Parse(addtotalValue.ToString("0.00"))).ToString("0.00");
                    }
                    totalFirst = false;
                }

                // Only the first table's pass trims totalDT, since the same rows are dropped from
                // both tables.
                bool totalDTFirst = true;
                string rowTime = "";
                string stampedTime = "";
                string baseTime = "";
                double stampSec = 0d;
                foreach (DataTable cut50clounSizeDt in cut50clounSizeDtList)
                {
                    // Each row gets a new time on a three-minute grid starting at 00:00, so row 5
                    // becomes 00:15, whatever its recorded time. Any comment whose key starts with
                    // the recorded time is appended.
                    stampSec = 0d;
                    for (int i = 0; i < cut50clounSizeDt.Rows.Count; i++)
                    {
                        rowTime = cut50clounSizeDt.Rows[i][0].ToString();
                        baseTime = ExtendedMathClass.getTotalTime(stampSec).Substring(0, 5);
                        stampedTime = makingTimeStamp(comment, rowTime, baseTime);
                        cut50clounSizeDt.Rows[i][0] = stampedTime;
                        stampSec += 180d;
                    }
                    // msg is a separate copy, so rows can be removed from it while the grid copy
                    // keeps them all.
                    DataTable msg = CopyTable(cut50clounSizeDt);
                    DataTable cutColor = new DataTable();
                    DataTable cutColorMsg = new DataTable();
                    List<int> breakindex = new List<int>();
                    // Report colours use the values in the up-down boxes, rounded to two decimals,
                    // not the stored base fields.
                    double maxVoltage = double.Parse(numericUpDown_fullV.Value.ToString("0.00"));
                    double alarmVoltage = double.Parse(numericUpDown_alarmV.Value.ToString("0.00"));
                    double cellValue = 0;
                    // 51 colour columns match time plus the most cells one table can hold.
                    for (int i = 0; i < 51; i++)
                    {
                        cutColor.Columns.Add("color" + i, typeof(string));
                        cutColorMsg.Columns.Add("color" + i, typeof(string));
                    }
                    for (int i = 0; i < msg.Rows.Count; i++)
                    {
                        string text = msg.Rows[i][0].ToString();
                        cutColor.Rows.Add(new object[] { });
                        // A row is kept on quarter hours (":00", ":15", ":30", ":45") or when it
                        // carries a "%", R or D comment; the rest are dropped. The "%" only
                        // selects the row and is removed from the printed time.
                        if (text.EndsWith(":00") || text.EndsWith(":15") || text.EndsWith(":30") || text.EndsWith(":45")
                            || text.Contains("%") || text.Contains("R") || text.Contains("D"))
                        {
                            if (msg.Rows[i][0].ToString().Contains("%"))
                                msg.Rows[i][0] = msg.Rows[i][0].ToString().Replace("%", "");
                            for (int j = 1; j < msg.Columns.Count; j++)
                            {
                                // An empty cell stays empty; the report leaves it blank.
                                if (msg.Rows[i][j].ToString() == "")
                                    continue;
                                cellValue = double.Parse(msg.Rows[i][j].ToString());
                                msg.Rows[i][j] = cellValue;
                                try
                                {
                                    // Colours are stored as hex strings in a parallel table; with
                                    // colour printing off every cell is white. If the colour
                                    // cannot be set, the colour for zero volts is used.
                                    if (printColor)
                                        cutColor.Rows[i][j] = HexConverter(getStateColor(maxVoltage, alarmVoltage, cellValue));
                                    else
                                        cutColor.Rows[i][j] = HexConverter(Color.White);
                                }
                                catch
                                {
                                    cutColor.Rows[i][j] = HexConverter(getStateColor(maxVoltage, alarmVoltage, 0d));
                                }
                            }
                        }
                        else
                        {
                            breakindex.Add(i);
                        }
                    }
                    // Rows are removed from the highest index down so the indices still to be
                    // removed stay valid.
                    for (int removeIndex = breakindex.Count - 1; removeIndex >= 0; removeIndex--)
                    {
                        msg.Rows.RemoveAt(breakindex[removeIndex]);
                        cutColor.Rows.RemoveAt(breakindex[removeIndex]);
                        if (totalDTFirst)
                            totalDT.Rows.RemoveAt(breakindex[removeIndex]);
                    }
                    totalDTFirst = false;
                    P_Report reportInfo = new P_Report(this, msg, info2, cutColor, title, totalDT, imageUrl);
                    reportInfo.Show();
                    // For tables with 26 or more cells, a second report is built with the halves
                    // swapped. Cells 26-50 go to columns 1-25 and cells 1-25 to columns 26-50.
                    // With 40 cells, columns 1-15 get cells 26-40, 16-25 stay blank and 26-50 get
                    // cells 1-25.
                    if (msg.Columns.Count >= 27)
                    {
                        DataTable halfMsg = new DataTable();
                        halfMsg.Columns.Add("time", typeof(string));
                        for (int i = 0; i < 50; i++)
                        {
                            if (msg.Columns.Count - 26 > i)
                                halfMsg.Columns.Add(msg.Columns[i + 26].ColumnName, typeof(string));
                            else
                                halfMsg.Columns.Add(i + "_temp", typeof(string));
                        }
                        for (int i = 0; i < msg.Rows.Count; i++)
                        {
                            halfMsg.Rows.Add(halfMsg.NewRow());
                            halfMsg.Rows[i][0] = msg.Rows[i][0].ToString();
                            cutColorMsg.Rows.Add(new object[] { });
                            for (int j = 1; j < halfMsg.Columns.Count; j++)
                            {
                                if (j <= 25)
                                {
                                    if (msg.Columns.Count > j)
                                    {
                                        if (msg.Rows[i][j].ToString() == "")
                                            continue;
                                        cellValue = double.Parse(msg.Rows[i][j].ToString());
                                        halfMsg.Rows[i][j + 25] = cellValue;
                                        if (printColor)
                                            cutColorMsg.Rows[i][j + 25] = HexConverter(getStateColor(maxVoltage, alarmVoltage, cellValue));
                                        else
                                            cutColorMsg.Rows[i][j + 25] = HexConverter(Color.White);
                                    }
                                    else
                                    {
                                        halfMsg.Rows[i][j + 25] = "";
                                        cutColorMsg.Rows[i][j - 25] = "";
                                    }
                                }
                                else
                                {
                                    if (msg.Columns.Count > j)
                                    {
                                        if (msg.Rows[i][j].ToString() == "")
                                            continue;
                                        cellValue = double.Parse(msg.Rows[i][j].ToString());
                                        halfMsg.Rows[i][j - 25] = cellValue;
                                        if (printColor)
                                            cutColorMsg.Rows[i][j - 25] = HexConverter(getStateColor(maxVoltage, alarmVoltage, cellValue));
                                        else
                                            cutColorMsg.Rows[i][j - 25] = HexConverter(Color.White);
                                    }
                                    else
                                    {
                                        halfMsg.Rows[i][j - 25] = "";
                                        cutColorMsg.Rows[i][j - 25] = "";
                                    }
                                }
                            }
                        }
                        P_Report cutRerportInfo = new P_Report(this, halfMsg, info2, cutColorMsg, title, totalDT, imageUrl);
                        cutRerportInfo.Show();
                    }
                }
            }
            else if (currentMode == selectMode.LINE)
            {
                // 3900 by 2000 pixels at 300 DPI is a 13 by about 6.7 inch image. The chart report
                // also gets the cell count, voltage extremes and duration.
                Bitmap bmp = new Bitmap(3900, 2000);
                bmp.SetResolution(300f, 300f);
                Graphics g = Graphics.FromImage(bmp);
                chart1.Printing.PrintPaint(g, new Rectangle(0, 0, 3900, 2000));
                g.Dispose();
                P_Report reportInfo = new P_Report(this, bmp, info2, new string[]
                {
                baseCellCount.ToString(),
                baseMaxVolt.ToString(),
                baseMinVolt.ToString(),
                baseDuration
                }, title, imageUrl);
                reportInfo.Show();
            }
            else if (currentMode == selectMode.COLUMN)
            {
                Bitmap bmp = new Bitmap(3900, 2000);
                bmp.SetResolution(300f, 300f);
                Graphics g = Graphics.FromImage(bmp);
                chart2.Printing.PrintPaint(g, new Rectangle(0, 0, 3900, 2000));
                g.Dispose();
                P_Report reportInfo = new P_Report(this, bmp, info2, new string[]
                {
                baseCellCount.ToString(),
                baseMaxVolt.ToString(),
                baseMinVolt.ToString(),
                baseDuration
                }, title, imageUrl);
                reportInfo.Show();
            }
        }
        /// <summary>
        /// Prepares and shows the print-info panel. Table mode passes the last row's time for the
        /// time range. The test date is taken from the file name: separators, spaces and dots are
        /// removed, and the first 14 characters, in YYYYMMDDhhmmss form, become YYYY-MM-DD
        /// hh:mm:ss. That is parsed and shown in the original culture; fewer than 14 characters or
        /// a failed parse shows a fallback text.
        /// </summary>
        private void toolStripButton_report_Click(object sender, EventArgs e)
        {
            if (currentMode == selectMode.TABLE)
                printInfo.changeUI(true, baseDataTable.Rows[baseDataTable.Rows.Count - 1][0].ToString());
            else if (currentMode == selectMode.LINE)
                printInfo.changeUI(false, null);
            else
                printInfo.changeUI(false, null);

            try
            {
                string fName = Path.GetFileNameWithoutExtension(filePathName).Replace("_", "");
                fName = fName.Replace("-", "");
                fName = fName.Replace(" ", "");
                fName = fName.Replace(".", "");
                if (fName.Length < 14)
                    throw new Exception();
                fName = fName.Substring(0, 14);
                fName = fName.Insert(4, "-");
                fName = fName.Insert(7, "-");
                fName = fName.Insert(10, " ");
                fName = fName.Insert(13, ":");
                fName = fName.Insert(16, ":");
                printInfo.textBox_testDate.Text = DateTime.Parse(fName).ToString(Program.originalCultureInfo);
            }
            catch
            {
                printInfo.textBox_testDate.Text = "No date from filename";
            }
            printInfo.textBox_testHour.Text = label_duration.Text;
            printInfo.Visible = true;
            printInfo.BringToFront();

        }

        /// <summary>
        /// Appends the comment of the first key, in dictionary order, that starts with the row's
        /// recorded time. A time of 01:06 matches the key 01:06:00. Without a match the grid time
        /// is returned unchanged.
        /// </summary>
        string makingTimeStamp(Dictionary<string, string> timeList, string time, string stampTime)
        {
            foreach (string dr in timeList.Keys)
            {
                if (dr.StartsWith(time))
                {
                    return stampTime + timeList[dr];
                }
            }
            return stampTime;
        }

        /// <summary>
        /// A right click on the menu closes it and clears the grid selection.
        /// </summary>
        private void contextMenuStrip1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                contextMenuStrip1.Hide();
                dataGridView1.ClearSelection();
            }
        }

        /// <summary>
        /// Called for every live timer tick with the elapsed seconds, which getTotalTime turns into
        /// an HH:MM:SS string. Tick 0 rebuilds the grid and table for the device's cells. On each
        /// recording tick the trailing sound row is removed, a voltage row is appended and
        /// coloured, and the sound row is put back at the bottom. The method then updates the alarm
        /// sound, duration label and progress bar, and stops the run once the set time is reached.
        /// </summary>
        public void addReportToDGV(double tickCount)
        {
            // Invoke waits for the UI thread, so ticks are handled one at a time and in order.
            if (InvokeRequired)
            {
                this.Invoke(new RealTimerClass.doubleMethodInvoker(addReportToDGV), new object[] { tickCount });
                return;
            }
            bool soundSave = false;
            string duration = ExtendedMathClass.getTotalTime(tickCount);
            float duMin = float.Parse(duration.Substring(3, 2));
            float duSec = float.Parse(duration.Substring(6, 2));
            // Dropping the seconds gives the row time: 01:06:00 becomes 01:06.
            string durationHMS = duration.Substring(0, duration.LastIndexOf(":"));
            string TestTime = setupHour.ToString("00") + ":" + setupMin.ToString("00") + ":00";
            // Each cell column starts with the sound flag on (Tag 1) and its header cell
            // remembering that choice. Sum and Avg get no Tag, so clicks, muting and the sound row
            // all skip them. The table's first row holds the alarm voltage and the cell numbers,
            // the header row LoadToSheet reads when the saved file is reopened.
            if (tickCount == 0)
            {
                dataGridView1.SuspendLayout();

                dataGridView1.Rows.Clear();
                dataGridView1.Columns.Clear();
                baseDataTable.Rows.Clear();
                baseDataTable.Columns.Clear();

                baseDataTable.Columns.Add("Time", typeof(string));

                for (int i = 0; i < BmsDev.cellNoList.Count; i++)
                {
                    dataGridView1.Columns.Add("F" + i, BmsDev.cellNoList[i].ToString());
                    dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dataGridView1.Columns[i].Width = (int)(40 * WinFrame.Magnification);
                    dataGridView1.Columns[i].HeaderCell.Tag = 1;
                    dataGridView1.Columns[i].Tag = 1;
                    baseDataTable.Columns.Add("F" + i, typeof(string));
                }
                baseDataTable.Rows.Add();
                baseDataTable.Rows[0][0] = baseAlarmVolt.ToString("0.00");
                for (int i = 0; i < BmsDev.cellNoList.Count; i++)
                {
                    baseDataTable.Rows[0][i + 1] = BmsDev.cellNoList[i].ToString();
                }

                dataGridView1.Columns.Add("Sum", "Sum");
                dataGridView1.Columns.Add("Avg", "Avg");
                dataGridView1.Columns[dataGridView1.Columns.Count - 2].Width = (int)(60 * WinFrame.Magnification);
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].Width = (int)(60 * WinFrame.Magnification);
                dataGridView1.Columns[dataGridView1.Columns.Count - 2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;

                dataGridView1.Rows.Add();
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].HeaderCell.Value = soundHeaderText;
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[dataGridView1.Columns.Count - 2].Style.BackColor = Color.Gainsboro;
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[dataGridView1.Columns.Count - 1].Style.BackColor = Color.Gainsboro;
                int rowCheck = 0;
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    if (dataGridView1.Columns[i].Tag != null)
                    {
                        rowCheck = (int)dataGridView1.Columns[i].Tag;
                        if (rowCheck == 1)
                        {
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[i].Value = soundOnText;
                        }
                        else
                        {
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[i].Value = soundOffText;
                        }
                    }
                }

                dataGridView1.ResumeLayout();
                dataGridView1.ClearSelection();
                // The running extremes start at the opposite limits so the first reading replaces
                // both.
                BmsDev.r_MaxVolt = double.MinValue;
                BmsDev.r_MinVolt = double.MaxValue;
            }
            // A row is written when the elapsed minutes are divisible by 3 and the seconds are 0:
            // tick 0, 180 or 3600 all qualify. In debug mode, MIN1_5 writes every 90 ticks and
            // MIN3 keeps the three-minute rule.
            if (((!bmsStarter.isDebug && (duMin % 3 == 0) && duSec == 0)) || (bmsStarter.isDebug && bmsStarter.advanceSettings.wirteRowMode == P_BmsAdvance.WriteRowMode.MIN1_5 && tickCount % 90 == 0) || (bmsStarter.isDebug && bmsStarter.advanceSettings.wirteRowMode == P_BmsAdvance.WriteRowMode.MIN3 && duMin % 3 == 0 && duSec == 0))
            {
                dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
                // The popped array must have one value per cell column, as the loop below indexes
                // grid columns by position.
                double[] Dv = BmsDev.PopVoltToArr();
                double Sum = 0;
                double Avg = 0;
                for (int i = 0; i < Dv.Length; i++)
                {
                    Sum += Dv[i];
                }
                Avg = Sum / Dv.Length;
                baseDataTable.Rows.Add();
                dataGridView1.Rows.Add();
                baseDataTable.Rows[baseDataTable.Rows.Count - 1][0] = durationHMS;
                for (int i = 0; i < Dv.Length; i++)
                {
                    // A reading at or below the alarm voltage in a column with sound on schedules
                    // the alarm for this tick.
                    if (Dv[i] <= baseAlarmVolt && dataGridView1.Columns[i].Tag != null)
                        if ((int)dataGridView1.Columns[i].Tag == 1)
                        {
                            soundSave = true;
                        }
                    if (BmsDev.r_MaxVolt < Dv[i])
                        BmsDev.r_MaxVolt = Dv[i];
                    if (BmsDev.r_MinVolt > Dv[i])
                        BmsDev.r_MinVolt = Dv[i];

                    // The table keeps two-decimal strings, the same text shown in the grid, and
                    // that text is what gets saved.
                    baseDataTable.Rows[baseDataTable.Rows.Count - 1][i + 1] = Dv[i].ToString("0.00");
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[i].Value = Dv[i].ToString("0.00");
                }
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[dataGridView1.Columns.Count - 2].Value = Sum.ToString("0.00");
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[dataGridView1.Columns.Count - 1].Value = Avg.ToString("0.00");
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].HeaderCell.Value = durationHMS;
                addColor(dataGridView1.Rows[dataGridView1.Rows.Count - 1], this.baseFullVolt, this.baseAlarmVolt);

                // The sound row is rebuilt from the current column Tags, so a choice made with the
                // mute button or a click survives each new row.
                dataGridView1.Rows.Add();
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].HeaderCell.Value = soundHeaderText;
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[dataGridView1.Columns.Count - 2].Style.BackColor = Color.Gainsboro;
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[dataGridView1.Columns.Count - 1].Style.BackColor = Color.Gainsboro;
                int rowCheck = 0;
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    if (dataGridView1.Columns[i].Tag != null)
                    {
                        rowCheck = (int)dataGridView1.Columns[i].Tag;
                        if (rowCheck == 1)
                        {
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[i].Value = soundOnText;
                        }
                        else
                        {
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[i].Value = soundOffText;
                        }
                    }
                }

                // Scrolls so the newest row and the sound row stay in view.
                dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows.Count - 1;
                label_maxVolt.Text = BmsDev.r_MaxVolt.ToString("0.00");
                label_minVolt.Text = BmsDev.r_MinVolt.ToString("0.00");
            }
            // The alarm plays a sound, shows a message and flashes the window. It does nothing
            // while muted, even if a cell crossed the alarm voltage.
            if (!toolStripButton_mute.Checked)
            {
                if (soundSave)
                {
                    player.Stream = Resources.alarm_bms;
                    player.Play();
                    msgBox.ShowMsgBox("Detected the alarm voltage",true);
                    FlashWindow.Flash(this.FindForm(), 5);
                }
            }

            if (tickCount == 0)
                dataGridView1.ClearSelection();

            // With an endless debug run there is no target time, so the bar is parked at half and
            // the run never stops on its own.
            if (bmsStarter.isDebug && bmsStarter.advanceSettings.durationMode == P_BmsAdvance.DurationMode.INFINITY)
            {
                label_duration.Text = duration;
                progressBar1.Maximum = 1000;
                progressBar1.Value = 500;
            }
            else
            {
                label_duration.Text = duration + "  /  " + TestTime;
                // The bar's maximum is the target in seconds, so 01:30 gives 5400. Setting the
                // value raises progressBar1's ChangedValue event, which copies it to the other
                // tabs' bars. The null sender tells the stop handler the run ended by time.
                progressBar1.Maximum = (int)ExtendedMathClass.getTotalSec(TestTime);
                progressBar1.Value = int.Parse(tickCount.ToString("0"));
                if (ExtendedMathClass.compareTime(duration, TestTime, true))
                {
                    toolStripButton_stop_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Stops the timer and the auto-save, flashing the window when called for a timed end (null
        /// sender). If the device was recording, it stops the starter and drops the trailing sound
        /// row from the grid. When the table has a cell column it saves the final log, then returns
        /// the toolbar to not-started and plays the end sound unless the folder button is checked
        /// or the view is synchronised.
        /// </summary>
        public void toolStripButton_stop_Click(object sender, EventArgs e)
        {
            BMSthTimer.RealTimerStop();
            timer_autoSaveLog.Stop();
            if (sender == null)
            {
                FlashWindow.Flash(this.FindForm(), 5);
            }
            msgBox.ShowMsgBox("BMS has been terminated", true);
            if (BmsDev.isStarted)
            {
                bmsStarter.Stop();
                if (baseDataTable.Columns.Count >= 2)
                {
                    if (dataGridView1.Rows[dataGridView1.Rows.Count - 1].HeaderCell.Value.ToString() == soundHeaderText)
                        dataGridView1.Rows.RemoveAt(dataGridView1.Rows.Count - 1);
                    saveBmsLog(false);
                }
                enableControlCondition(OperState.BEFORESTART);
                if (!toolStripButton_down.Checked && !isSync)
                {
                    player.Stream = Resources.alarm_mcs;
                    player.Play();
                }
                toolStripButton_down.Image = Resources.folderF32;
                toolStripButton_down.Enabled = true;
                toolStripLabel_label.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Requires at least one cell column besides time. The header cell becomes
        /// "full/alarm/set/channel", for example "2.00/1.60/A1/3", and the table is named Rawdata3
        /// so LoadToSheet can read it back. The memo grid is saved as Info1. Auto-save writes into
        /// a "_temp" folder under the chosen directory and quietly gives up if that folder cannot
        /// be made or its old file cannot be deleted. A final save removes that temporary copy and
        /// writes to the chosen file.
        /// </summary>
        public void saveBmsLog(bool autoSave)
        {
            if (baseDataTable.Columns.Count >= 2)
            {
                baseDataTable.TableName = "Rawdata3";
                baseDataTable.Rows[0][0] = baseFullVolt.ToString("0.00") + "/" + baseAlarmVolt.ToString("0.00") + "/" + label_bmsSetId.Text + "/" + label_bmsChannel.Text;
                string dir = Path.Combine(bmsStarter.textBox_dir.Text, "_temp");
                logPathName = Path.Combine(bmsStarter.textBox_dir.Text, bmsStarter.textBox_saveFileName.Text);
                string log_temp_PathName = Path.Combine(dir, bmsStarter.textBox_saveFileName.Text);

                DataTable tag = ControlPlugIn.ToDataTable(dataGridView_cellInfo, "Info1");
                try
                {
                    if (autoSave)
                    {
                        try
                        {
                            if (!Directory.Exists(dir))
                                Directory.CreateDirectory(dir);
                        }
                        catch
                        {

                        }
                        if (!Directory.Exists(dir))
                        {
                           return;
                        }
                        try
                        {
                            if (File.Exists(log_temp_PathName))
                                File.Delete(log_temp_PathName);
                        }
                        catch
                        {
                            return;
                        }

                        LiAsExcel.SaveExcel(log_temp_PathName, new DataTable[] { baseDataTable, tag }, true, false);
                    }
                    else
                    {
                        try
                        {
                            if (File.Exists(log_temp_PathName))
                                File.Delete(log_temp_PathName);
                        }
                        catch
                        {

                        }
                        LiAsExcel.SaveExcel(logPathName, new DataTable[] { baseDataTable, tag }, true, false);
                    }
                }
                catch
                {
                    MessageBox.Show("Save error", "Integrated Monitor");
                }
            }
        }

        /// <summary>
        /// The pause button checks on click, so Checked already shows the new state: checked halts
        /// the timer, unchecked resumes it.
        /// </summary>
        private void toolStripButton_pause_Click(object sender, EventArgs e)
        {
            if (toolStripButton_pause.Checked)
            {
                BMSthTimer.RealTimerStop();
                enableControlCondition(OperState.POUSED);
            }
            else
            {
                BMSthTimer.RealTimerResume();
                enableControlCondition(OperState.PROCESSING);
            }
        }

        /// <summary>
        /// MouseUp is used instead of Click so a right click can be told apart: it opens the
        /// settings with a true final argument. The toolbar stays disabled until the starter
        /// reports back. While recording, the same button opens the resetting panel instead.
        /// </summary>
        private void toolStripButton_start_MouseUp(object sender, MouseEventArgs e)
        {
            toolStrip_controls.Enabled = false;
            msgBox.Hide();
            if (!BmsDev.isStarted)
            {
                if (e != null && e.Button == MouseButtons.Right)
                    bmsStarter.OpenSetting(false, DateTime.Now, "", true);
                else
                    bmsStarter.OpenSetting(false, DateTime.Now, "", false);
                bmsStarter.Focus();
            }
            else if (BmsDev.isStarted)
            {
                bmsStarter.OpenReSetting();
            }
        }

        /// <summary>
        /// The parent must be a TableLayoutPanel with two column styles. If either width is 0 the
        /// columns become 50/50; otherwise the first is collapsed to 0 and the second takes 100.
        /// </summary>
        private void toolStripButton_window_Click(object sender, EventArgs e)
        {
            if (((TableLayoutPanel)(this.Parent)).ColumnStyles[0].Width == 0f || ((TableLayoutPanel)(this.Parent)).ColumnStyles[1].Width == 0f)
            {
                ((TableLayoutPanel)(this.Parent)).ColumnStyles[0].Width = 50;
                ((TableLayoutPanel)(this.Parent)).ColumnStyles[1].Width = 50;
            }
            else
            {
                ((TableLayoutPanel)(this.Parent)).ColumnStyles[0].Width = 0;
                ((TableLayoutPanel)(this.Parent)).ColumnStyles[1].Width = 100;
            }
        }

        /// <summary>
        /// Only the live view sets its toolbar here, and its memo stays read-only until a run
        /// succeeds.
        /// </summary>
        private void C_BMS_Load(object sender, EventArgs e)
        {
            if (screen == SCREEN.OPER)
            {
                enableControlCondition(OperState.BEFORESTART);
                dataGridView_cellInfo.Columns[1].ReadOnly = true;
            }
        }

        /// <summary>
        /// Called when the USB cable is removed: it shows the message, locks the toolbar and halts
        /// the timer.
        /// </summary>
        public void preventControl()
        {
            msgBox.ShowMsgBox("Usb cable is removed.", false);
            toolStrip_controls.Enabled = false;
            if(BMSthTimer != null)
                BMSthTimer.RealTimerStop();
        }

        /// <summary>
        /// Reads the boxes as they are, already limited to two decimals, and always applies the
        /// gradient whatever the Color checkbox shows.
        /// </summary>
        private void button_colorOk_Click(object sender, EventArgs e)
        {
            baseFullVolt = double.Parse(numericUpDown_fullV.Value.ToString());
            baseAlarmVolt = double.Parse(numericUpDown_alarmV.Value.ToString());
            addColor(dataGridView1, baseFullVolt, baseAlarmVolt);
        }

        /// <summary>
        /// Keeps full at least 0.01 above alarm by lowering alarm: full lowered to 1.60 with alarm
        /// at 1.60 sets alarm to 1.59. The box ranges (full 0.02-99.99, alarm 0.01-99.98) keep that
        /// adjusted value in range. The adjusted box's own handler then finds the pair in order and
        /// changes nothing.
        /// </summary>
        private void numericUpDown_fullV_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDown_fullV.Value <= numericUpDown_alarmV.Value)
            {
                numericUpDown_alarmV.Value = (decimal)(float.Parse(numericUpDown_fullV.Value.ToString("0.00")) - 0.01f);
            }
        }

        /// <summary>
        /// The mirror rule: raising alarm to meet full pushes full to alarm plus 0.01.
        /// </summary>
        private void numericUpDown_alarmV_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDown_fullV.Value <= numericUpDown_alarmV.Value)
            {
                numericUpDown_fullV.Value = (decimal)(float.Parse(numericUpDown_alarmV.Value.ToString("0.00")) + 0.01f);
            }
        }

        /// <summary>
        /// A one-shot, one-second timer that puts "Save" back after "Save OK" has been shown.
        /// </summary>
        private void timer_showSave_Tick(object sender, EventArgs e)
        {
            timer_showSave.Stop();
            button_saveMemo.Text = "Save";
        }

        /// <summary>
        /// Copies the memo as one line per row, number and text separated by a tab, so it pastes
        /// into spreadsheet columns.
        /// </summary>
        private void button_copy_Click(object sender, EventArgs e)
        {
            if (dataGridView_cellInfo.RowCount <= 0 || dataGridView_cellInfo.ColumnCount <= 0)
                return;
            string copyText = "";
            for (int i = 0; i < dataGridView_cellInfo.RowCount; i++)
            {
                copyText += dataGridView_cellInfo[0, i].Value.ToString() + "\t";
                copyText += dataGridView_cellInfo[1, i].Value.ToString() + Environment.NewLine;
            }
            DataObject dataGridObject = new DataObject();
            dataGridObject.SetText(copyText);
            Clipboard.SetDataObject(dataGridObject, true);
            MessageBox.Show("Copy the memo\n\nPaste into excel or wordpad.", "Integrated Monitor");
        }

        /// <summary>
        /// Empties every memo text cell. RefreshEdit updates a cell being edited so it shows the
        /// cleared value. A null sender, as from bmsStarter__success, skips the "Save OK" flash.
        /// </summary>
        private void button_clearMemo_Click(object sender, EventArgs e)
        {

            for (int i = 0; i < dataGridView_cellInfo.Rows.Count; i++)
            {
                dataGridView_cellInfo.Rows[i].Cells[1].Value = "";
            }

            dataGridView_cellInfo.RefreshEdit();
            dataGridView_cellInfo.Refresh();
            if (sender != null)
            {
                timer_showSave.Stop();
                button_saveMemo.Text = "Save\nOK";
                timer_showSave.Start();
            }
        }

        /// <summary>
        /// Writes an HTML snapshot of the live grid to filePath. With no rows only a stopped status
        /// is written. An existing file that cannot be deleted ends the call without writing.
        /// Encoding.Default is the system's ANSI code page.
        /// </summary>
        public void makeTable(string filePath)
        {
            if (dataGridView1.Rows.Count < 1)
            {
                File.WriteAllText(filePath, "Status : Stopped", Encoding.Default);
                return;
            }
            if (File.Exists(filePath))
            {
                try
                {
                    File.Delete(filePath);
                }
                catch
                {
                    return;
                }
            }
            File.WriteAllText(filePath, DataGridtoHTML(dataGridView1).ToString(), Encoding.Default);
        }
        //converting datagrid to HTML 
        private StringBuilder DataGridtoHTML(DataGridView dg)
        {
            // The page starts with the run state and duration, then the save file name. The table
            // has a blank corner, one header per column, and one row per grid row starting with
            // its row header. Filled cells carry their grid background as a hex colour; null cells
            // are written as &nbsp.
            StringBuilder dgHTML = new StringBuilder();
            if (BmsDev.isStarted)
                dgHTML.AppendLine("Status : Running / " + label_duration.Text + "<br />");
            else
                dgHTML.AppendLine("Status : Stopped / " + label_duration.Text + "<br />");
            dgHTML.AppendLine("FileName : " + bmsStarter.textBox_saveFileName.Text + "<br />");
            dgHTML.AppendLine("<table border='1' cellpadding='0' cellspacing='0'>");
            dgHTML.AppendLine("<tr>");
            //header
            dgHTML.AppendLine("<td align='center' valign='middle'>&nbsp</td>");
            for (int col = 0; col < dg.Columns.Count; col++)
            {
                dgHTML.AppendLine("<td align='center' valign='middle'>" + dg.Columns[col].HeaderText + "</td>");
            }
            dgHTML.AppendLine("<tr>");

            for (int row = 0; row < dg.Rows.Count; row++)
            {
                dgHTML.AppendLine("<tr>");
                //row header
                dgHTML.AppendLine("<td align='center' valign='middle'>"
                    + dg.Rows[row].HeaderCell.Value.ToString() + "</td>");
                foreach (DataGridViewCell dc in dg.Rows[row].Cells)
                {
                    if (dc.Value == null)
                        dgHTML.AppendLine("<td align='center' valign='middle'>&nbsp</td>");
                    else
                        dgHTML.AppendLine("<td align='center' valign='middle' style='background-color:" + HexConverter(dc.Style.BackColor) + ";'>" + dc.Value.ToString() + "</td>");
                }
                dgHTML.AppendLine("</tr>");
            }

            dgHTML.AppendLine("</table>");
            return dgHTML;
        }
        /// <summary>
        /// Drops alpha and writes the RGB bytes as hex: (255,128,0) becomes #FF8000.
        /// </summary>
        private static String HexConverter(System.Drawing.Color c)
        {
            return "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }
        /// <summary>
        /// Stopping before the save and starting after it counts the next 15 minutes from the end
        /// of this save. While the device is not recording the timer keeps ticking without saving.
        /// </summary>
        private void timer_autoSaveLog_Tick(object sender, EventArgs e)
        {
            if (BmsDev.isStarted)
            {
                timer_autoSaveLog.Stop();
                saveBmsLog(true);

                timer_autoSaveLog.Start();
            }
        }

        /// <summary>
        /// Opens the chosen save directory through Process.Start, but only if it exists.
        /// </summary>
        private void toolStripButton_down_Click(object sender, EventArgs e)
        {
            if (BmsDev.isStarted)
            {
                if (Directory.Exists(bmsStarter.textBox_dir.Text))
                    Process.Start(bmsStarter.textBox_dir.Text);
            }
            else
            {
                if (Directory.Exists(bmsStarter.textBox_dir.Text))
                    Process.Start(bmsStarter.textBox_dir.Text);
            }
        }

        /// <summary>
        /// While recording, the memo is written by the next auto-save or the stop save, since
        /// saveBmsLog reads the memo grid. After a stop, Save writes the log again so memo edits
        /// reach the final file.
        /// </summary>
        private void button_saveMemo_Click(object sender, EventArgs e)
        {
            timer_showSave.Stop();
            button_saveMemo.Text = "Save\nOK";
            if (!BmsDev.isStarted)
                saveBmsLog(false);
            dataGridView_cellInfo.CurrentCell = null;
            timer_showSave.Start();
        }

        /// <summary>
        /// Leaving the memo grid clears its current cell.
        /// </summary>
        private void dataGridView_cellInfo_MouseLeave(object sender, EventArgs e)
        {
            dataGridView_cellInfo.CurrentCell = null;
        }
        /// <summary>
        /// The mute button checks on click. Muting sets every tagged column's active flag to 0 and
        /// shows the off mark, while HeaderCell.Tag keeps each user choice. Unmuting restores the
        /// flags from HeaderCell.Tag. Only a recording run is changed, since only then is the last
        /// row the sound row.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (toolStripButton_mute.Checked)
            {
                toolStripButton_mute.Image = Resources.speakerOff_black_32;
                if (BmsDev.isStarted)
                {
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        if (dataGridView1.Columns[i].Tag != null)
                        {
                            dataGridView1.Columns[i].Tag = 0;
                            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[i].Value = soundOffText;
                        }
                    }
                }
            }
            else
            {
                toolStripButton_mute.Image = Resources.speakerOn_black_32;
                if (BmsDev.isStarted)
                {
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        if (dataGridView1.Columns[i].HeaderCell.Tag != null)
                        {
                            int pTag = (int)dataGridView1.Columns[i].HeaderCell.Tag;
                            if (pTag == 1)
                            {
                                dataGridView1.Columns[i].Tag = 1;
                                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[i].Value = soundOnText;
                            }
                            else
                            {
                                dataGridView1.Columns[i].Tag = 0;
                                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[i].Value = soundOffText;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the bottom tab panel and shows a small button in the main panel to bring it back.
        /// </summary>
        private void pictureBox_hidePanel_Click(object sender, EventArgs e)
        {
            panel_mcsBottom.Hide();
            pictureBox_showPanel.Show();
            pictureBox_showPanel.BringToFront();
        }

        /// <summary>
        /// Restores the bottom panel and hides the restore button.
        /// </summary>
        private void pictureBox_showPanel_Click(object sender, EventArgs e)
        {
            panel_mcsBottom.Show();
            pictureBox_showPanel.Hide();
        }

        /// <summary>
        /// A double click goes through the same selection and sound-toggle logic as a single click.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dataGridView1_CellClick(sender, e);
        }

        /// <summary>
        /// While recording, the hand cursor marks the sound row's cell columns, which toggle on
        /// click. Sum and Avg, the last two columns, keep the default cursor.
        /// </summary>
        private void dataGridView1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if(BmsDev == null || !BmsDev.isStarted)
                return;
            if (e.RowIndex == dataGridView1.Rows.Count - 1 && e.ColumnIndex >= 0 && e.ColumnIndex < dataGridView1.Columns.Count - 2)
                Cursor = Cursors.Hand;
            else
                Cursor = Cursors.Default;
        }

        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Restores the cursor when the pointer leaves a cell.
            Cursor = Cursors.Default;
        }

        private void dataGridView_cellInfo_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //have the control draw the cells as normal (no colour change)
            e.PaintBackground(e.ClipBounds, true);
            // After the default background and content, a 2-pixel black line is drawn along each
            // cell's bottom edge; Handled stops the grid from painting the cell again.
            e.PaintContent(e.ClipBounds);

            //draw the bottom border of each cell
            using (Pen gridLinePen = new Pen(Brushes.Black, 2))
            {
                e.Graphics.DrawLine(gridLinePen,
                    new Point(e.CellBounds.Left,
                              e.CellBounds.Bottom),
                    new Point(e.CellBounds.Right,
                              e.CellBounds.Bottom));
            }

            e.Handled = true;
        }

        /// <summary>
        /// Mirrors the live bar's range and value onto the Chart and Memo tabs' bars, so all three
        /// tabs show the same progress.
        /// </summary>
        private void progressBar1_ChangedValue(int obj)
        {
            exProgressBar1.Maximum = progressBar1.Maximum;
            exProgressBar1.Minimum = progressBar1.Minimum;
            exProgressBar1.Value = obj;
            exProgressBar2.Maximum = progressBar1.Maximum;
            exProgressBar2.Minimum = progressBar1.Minimum;
            exProgressBar2.Value = obj;
        }
    }
}
