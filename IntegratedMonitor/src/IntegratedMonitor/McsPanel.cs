/*
 * McsPanel is a UserControl that shows MCS charge and discharge data on a multi-axis chart. It
 * works in one of two modes. Built from a CSV path, it is a log viewer: OpenFile checks the file
 * shape, then LoadToChart runs on a worker thread, calls LoadCsvFile to build the Volt, Amp and
 * Temp series and the per-mode segments, and hands chart and label setup back to the UI thread
 * through BeginInvoke. Built from a USB HID port, it is a live panel: the connecter, starter and
 * message-box child panels run the connection and the start. Each report row passed to
 * addReportToChart updates the labels, the series, the data tables and the program-mode segments,
 * autosaves every 900 seconds and stops the run through doStop once the set time is reached.
 * chart1_PrePaint draws mode markers from pModeList in log mode or from PModeList in live mode,
 * depending on screen.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Media;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using UsbLibrary;

namespace IntegratedMonitor
{
    public partial class McsPanel : UserControl
    {
        //MCS data start
        public string filePathName;
        /// <summary>
        /// Set to true at the end of LoadToChart's first UI-thread block; until then the log branch
        /// of chart1_PrePaint draws no markers.
        /// </summary>
        private bool isFileLoaded = false;
        /// <summary>
        /// When true, the start button reopens the connection choice instead of the settings;
        /// msgConnecter__success clears it.
        /// </summary>
        public bool isCommTimeOut = false;
        /// <summary>
        /// doStop resets this counter to 0 together with stopping the host form's connection-retry
        /// timer.
        /// </summary>
        public int BtRetryCount = 0;

        /// <summary>
        /// In live mode this is rebuilt on the first accepted report and gets one row per accepted
        /// report, and saveMcsLog(false) writes it out in full. In log mode it is assigned from
        /// obj[1], the slot LoadCsvFile fills with its excelData local, which that method leaves
        /// null.
        /// </summary>
        public DataTable baseDataTable;
        /// <summary>
        /// Created with the same columns as baseDataTable and given the same rows; saveMcsLog(true)
        /// appends it to the file in the _temp folder.
        /// </summary>
        public DataTable autoSaveDataTable;
        /// <summary>
        /// Comes from the option ini in both constructors. If neither key reads "True" it keeps the
        /// enum default, Celsius. If both do, Fahrenheit wins because it is checked second.
        /// </summary>
        private TempType tempType;
        /// <summary>
        /// LoadCsvFile sets this from column 11 of each parsed row, so it ends up holding the last
        /// accepted row's value. It picks the method label text, decides whether the program-mode
        /// menu is shown, gates the log-mode markers and shapes the report table.
        /// </summary>
        public int opMode;//0invalid.1restore.2discharge.3program
        public int Mode2step;
        /// <summary>
        /// This field and the base* fields below it are filled at the end of LoadCsvFile and read
        /// by the UI block in LoadToChart. The time values are strings in h:m:s form.
        /// </summary>
        public string baseCreateFileDate;
        public string baseStartTime;
        public string baseDuringTime;
        /// <summary>
        /// Besides the label text, the Max / Min Volt checkbox uses the two peak fields as the
        /// start and end of the Y-cursor selection band.
        /// </summary>
        public double baseVoltPeekHigh;
        public double baseVoltPeekLow;
        public double baseVoltSet;//spec
        public double baseVoltStart;
        public double baseVoltMax;//spec
        public double baseVoltMeasured;
        public double baseCurrentSet;//spec
        /// <summary>
        /// The largest plotted amp value of the log. LoadToChart scales the amp overlay axis to
        /// Math.Ceiling(baseAmpMax * 1.5).
        /// </summary>
        public double baseAmpMax;
        /// <summary>
        /// The signed amp sum divided by 3600 and rounded to 2 places, which counts each row as one
        /// second: 3600 rows at 2 A give 2.0.
        /// </summary>
        public double baseAmpHour;
        public double baseWattHour;
        public double baseCurrentMeasured;
        public string baseTimeSet;//spec
        public string baseTimeElapsed;
        /// <summary>
        /// These colors are the series colors. The visibility checkboxes put them back when
        /// re-checked, since hiding a series only makes it transparent.
        /// </summary>
        public Color baseVoltColor = Color.Red;
        public Color baseAmpColor = Color.Orange;
        public Color baseTempColor = Color.Blue;
        public Color baseTimeColor = Color.Black;
        public Color baseMarkColor = Color.Black;
        public Color baseHighRowColor = Color.ForestGreen;
        public double baseTempMeasured;
        public string[,] basePrintContext = new string[5, 9];
        /// <summary>
        /// Toggled by the Mark checkbox. chart1_PrePaint returns at once when it is false, in both
        /// modes.
        /// </summary>
        private bool isVisibleMark = true;
        /// <summary>
        /// Index 0 is Volt, 1 is Amp and 2 is Temp. The order matters because
        /// multiYsettingChartAddSeries, the visibility checkboxes and the cursor readout all reach
        /// series by position in chart1.Series. In log mode LoadToChart replaces this array with
        /// the one LoadCsvFile returns.
        /// </summary>
        public Series[] baseSeries = { new Series(), new Series(), new Series() };
        /// <summary>
        /// Segments read from the CSV in log mode. They feed the log-mode markers, the report table
        /// and the summed set time in baseTimeSet.
        /// </summary>
        public List<programModeInfo> pModeList = new List<programModeInfo>();
        //MCS data end
        private bool isSync = false;
        /// <summary>
        /// LOG by default and set to OPER by the USB constructor. It picks the PrePaint branch,
        /// whether a chart click switches to the chart tab, and whether Load opens the start flow.
        /// </summary>
        private SCREEN screen = SCREEN.LOG;
        public P_McsStarter mcsStarter;
        P_McsConnecter mcsConnecter;
        public P_MsgBox msgBox;
        private IniManager.iniClass inicls = new IniManager.iniClass();
        private LanroRel.ExcelClass liasExcel = new LanroRel.ExcelClass();
        /// <summary>
        /// Created only by the USB constructor, so it is null on a panel built from a file path.
        /// </summary>
        public IntegRecvForUsb.McsDevice McsDev;
        private SoundPlayer player = new SoundPlayer();
        /// <summary>
        /// Holds the last bitmap copied to the clipboard. It is disposed only when the next copy
        /// replaces it.
        /// </summary>
        private Bitmap bmp1;
        /// <summary>
        /// 0 means the whole file is shown. Any other value keeps only CSV rows whose column 2
        /// equals it, numbers their X positions by kept row instead of column 9, and turns off the
        /// program-mode menu and markers.
        /// </summary>
        private int cutMcsPmodeNo = 0;
        /// <summary>
        /// Finished live program-mode segments, drawn by the OPER branch of chart1_PrePaint. Start
        /// clears it, and so does the first report when it carries program-mode data.
        /// </summary>
        public List<pModeInfo> PModeList = new List<pModeInfo>();
        private P_PrintInfo printInfo;
        private String imageUrl;
        /// <summary>
        /// The timer value of the last accepted report. A report repeating it is dropped. It is
        /// reset to -1 on the first report of a run.
        /// </summary>
        private double preReportLine = -1;
        /// <summary>
        /// The live segment still being built. It is added to PModeList when the mode number
        /// changes or when closeProgramModeNmark runs at stop.
        /// </summary>
        private pModeInfo PModeInfo;
        /// <summary>
        /// Set by a right-click on the serial label. After that, a right-click on the title label
        /// toggles the host form's debug mode, and a right-click on start passes true as the third
        /// OpenSetting argument.
        /// </summary>
        private bool isClickHidden = false;
        /// <summary>
        /// True from construction and after each doStop until the first accepted report. While it
        /// is true only a report with timer 0 is accepted, and that report resets the run's maxima,
        /// totals and tables.
        /// </summary>
        private bool r_FirstChartData = true;

        /// <summary>
        /// A class, so PModeList holds references. After every Add on a mode change the code
        /// assigns a fresh instance to PModeInfo, so a finished segment is not changed by later
        /// reports.
        /// </summary>
        public class pModeInfo
        {
            public int modeNo;
            public int methodNo;
            public double nowVolt;
            public double nowTemp;
            /// <summary>
            /// The signed sum of amp readings in the segment. PrePaint divides it by 3600 to show
            /// AH.
            /// </summary>
            public double ampTotal;
            /// <summary>
            /// Counts reports in the segment. PrePaint formats it with getTotalTime as the
            /// segment's duration.
            /// </summary>
            public int processingTime;
            /// <summary>
            /// closeProgramModeNmark adds the segment only while this is true and then clears it,
            /// so the same segment cannot be added twice.
            /// </summary>
            public bool isProcessing = true;
            public string modeStr = "";
            public string methodStr = "";
            public int count;
            public string pulse = "0";
            public string setTime = "";
            public double setVolt;
            public double setAmp;
            public double Vmax;
            public double Vmin;
            /// <summary>
            /// Timer and volt of the segment's latest report. PrePaint puts the segment's marker at
            /// this point on the Default axes.
            /// </summary>
            public double endX;
            public double endY;

        }

        /// <summary>
        /// The three toolbar states that enableControlCondition maps to the enabled state of start,
        /// stop and pause.
        /// </summary>
        private enum OperState
        {
            BEFORESTART,
            PROCESSING,
            POUSED
        }

        private enum SCREEN
        {
            OPER,
            LOG
        }

        private enum TempType
        {
            Celsius,
            Fahrenheit
        }

        /// <summary>
        /// A struct, so each pModeList.Add in LoadCsvFile stores a copy. That is why newStruct can
        /// be reset and reused for the next segment without changing entries already in the list.
        /// </summary>
        public struct programModeInfo
        {
            public string method;
            public int modeNo;
            public string modeStr;
            /// <summary>
            /// The first segment starts at 1, and later ones start at the X of their first row.
            /// Duration is endX - startX + 1, so a segment from 1 to 600 lasts 600 seconds.
            /// </summary>
            public double startX;
            public double endX;
            public double endY;
            /// <summary>
            /// The signed sum of amp column values. Dividing by 3600 gives AH for the report table
            /// and the markers.
            /// </summary>
            public double TotalAmp;
            public string time;
            public double Vmax;
            public double Vmin;
            public string setVolt;
            public string setAmp;
            /// <summary>
            /// The set-time column text with ":00" appended. LoadCsvFile sums these through
            /// getTotalSec into baseTimeSet.
            /// </summary>
            public string setTime;
            public double nowVolt;
            public string pulse;
            public string temp;
        }

        /// <summary>
        /// Builds the log viewer. The chart is zoomable, the live-only toolbar items are hidden and
        /// the loading label covers the chart. Nothing is read here: the caller must call OpenFile
        /// to check and load filePathName.
        /// </summary>
        public McsPanel(string filePathName, bool isSync, int cutMcsPmodeNo = 0)
        {
            this.InitializeComponent();

            this.cutMcsPmodeNo = cutMcsPmodeNo;

            this.filePathName = filePathName;
            // The tag line shows only the file name. The full path stays in filePathName for
            // loading, reporting and the program-mode windows.
            label_tag.Text = Path.GetFileName(filePathName);
            label_txtTag.Text = "FILE NAME";

            // Turns on zoom and the X cursor with no axis margin. Customize rewrites the X custom
            // labels as time text.
            chartSetting(chart1, true, true, false);
            chart1.Customize += Chart1_Customize;


            // The print-info overlay stays hidden until the report button is pressed. Its OK event
            // renders the chart and builds the report.
            printInfo = new P_PrintInfo();
            printInfo.Location = new Point(5, 5);
            printInfo.Visible = false;
            printInfo._clickOK += printInfo__clickOK;
            panel_main.Controls.Add(printInfo);

            // The loading label fills the panel on top of the chart until LoadToChart docks the
            // chart and brings it to the front.
            label_loading.Dock = DockStyle.Fill;
            label_loading.BringToFront();


            label_maxMin.Text = "MAX / MIN V";
            progressBar1.Visible = false;
            exLabel_timeBar.Visible = false;
            exProgressBar1.Visible = false;
            exLabel_timeBar2.Visible = false;

            /////////////////////////////////////////////init ui
            toolStripButton_start.Visible = false;
            toolStripButton_stop.Visible = false;
            toolStripButton_pause.Visible = false;
            toolStripButton_sync.Visible = false;
            toolStripButton_mute.Visible = false;
            toolStripSeparator_R1.Visible = false;
            toolStripSeparator_R2.Visible = false;
            toolStripSeparator_R3.Visible = false;
            toolStripSeparator_R5.Visible = false;
            toolStripSeparator_R8.Visible = false;
            toolStripButton_down.Visible = false;
            toolStripSeparator_down.Visible = false;

            // The splitter button stays only on a panel opened with isSync true.
            if (!isSync) { toolStripSeparator_R4.Visible = false; toolStripButton_window.Visible = false; }
            toolStripDropDownButton_pChart.Visible = false;
            toolStripSeparator_r9.Visible = false;
            // Report and chart copy stay disabled until the second UI block in LoadToChart enables
            // them after a successful load.
            toolStripButton_report.Enabled = false;
            toolStripButton_chart.Enabled = false;

            progressBar1.Visible = false;

            screen = SCREEN.LOG;

            if (inicls.GetIniValue("Type", "Temperature_C", MainForm.optionIniPathName) == "True")
            {
                tempType = TempType.Celsius;
            }
            if (inicls.GetIniValue("Type", "Temperature_F", MainForm.optionIniPathName) == "True")
            {
                tempType = TempType.Fahrenheit;
            }
            // A report image path is kept only if the configured file exists; otherwise null is
            // passed on to P_Report.
            if (inicls.GetIniValue("Report", "enable", MainForm.optionIniPathName) == "true")
            {
                imageUrl = inicls.GetIniValue("Report", "dir", MainForm.optionIniPathName);
                if (!File.Exists(imageUrl))
                {
                    imageUrl = null;
                }
            }
        }
        /// <summary>
        /// Builds the live panel around a USB HID port. It sets up the three axes, creates the
        /// device wrapper and the connecter, starter and message-box overlays, and relabels the
        /// bottom labels for live readings. Load then starts the connection or settings flow.
        /// </summary>
        public McsPanel(UsbHidPort usb)
        {
            this.InitializeComponent();

            if (inicls.GetIniValue("Type", "Temperature_C", MainForm.optionIniPathName) == "True")
            {
                tempType = TempType.Celsius;
            }
            if (inicls.GetIniValue("Type", "Temperature_F", MainForm.optionIniPathName) == "True")
            {
                tempType = TempType.Fahrenheit;
            }
            if (inicls.GetIniValue("Report", "enable", MainForm.optionIniPathName) == "true")
            {
                imageUrl = inicls.GetIniValue("Report", "dir", MainForm.optionIniPathName);
                if (!File.Exists(imageUrl))
                {
                    imageUrl = null;
                }
            }

            // Zoom stays off during live operation; the X cursor is still styled.
            chartSetting(chart1, false, true, false);

            // Colors and names are set before the series are added, so CreateYAxis can build area
            // names from them and pick up the color for each axis line.
            baseSeries[0].Color = baseVoltColor;
            baseSeries[1].Color = baseAmpColor;
            baseSeries[2].Color = baseTempColor;

            baseSeries[0].Name = "Volt";
            baseSeries[1].Name = "Amp";
            baseSeries[2].Name = "Temp";

            chart1.ChartAreas[0].AxisY.LineColor = Color.Red;//Y1축의 색상을 변경해줌 
            chart1.ChartAreas[0].AxisY.LineWidth = 2;//Y축의 두께를 변경해줌 

            // The series must be in chart1.Series before multiYsettingChartAddSeries, which takes
            // chart1.Series[index] for the amp and temp overlays.
            for (int i = 0; i < baseSeries.Length; i++)
            {
                baseSeries[i].ChartType = SeriesChartType.FastLine;
                chart1.Series.Add(baseSeries[i]);
            }
            // After these two calls the areas are 0 Default (volt), 1 ChartArea_Amp, 2
            // AxisY_ChartArea_Amp, 3 ChartArea_Temp and 4 AxisY_ChartArea_Temp. The index-based
            // settings below and in addReportToChart rely on that order. The amp maximum of 0 is
            // replaced once reports arrive.
            multiYsettingChartAddSeries(1, 0, 00, 10);
            multiYsettingChartAddSeries(2, -20, 120, 20);

            // Sets the volt axis grid step to 10 and the amp axis copy's step to 15, and caps the
            // temp overlay at 120.
            chart1.ChartAreas[0].AxisY.Interval = 10;
            chart1.ChartAreas[2].AxisY.Interval = 15;
            chart1.ChartAreas[3].AxisY.Maximum = 120;

            // The temp axis copy gets a range of -20..120 in Celsius, or the same span converted
            // to Fahrenheit, -4..248.
            if (tempType == TempType.Celsius)
            {
                chart1.ChartAreas[4].AxisY.Maximum = 120;
                chart1.ChartAreas[4].AxisY.Minimum = -20;
            }
            else
            {
                chart1.ChartAreas[4].AxisY.Maximum = 248;
                chart1.ChartAreas[4].AxisY.Minimum = -4;
            }
            chart1.Dock = DockStyle.Fill;
            chart1.Customize += Chart1_Customize;

            // Here the loading label is a blank cover with no image. mcsStarter__success hides it
            // once a run starts.
            label_loading.Text = "";
            label_loading.Image = null;
            label_loading.Dock = DockStyle.Fill;
            label_loading.BringToFront();

            // One device wrapper is shared by the connecter and the starter, and the toolbar
            // handlers read its state flags.
            McsDev = new IntegRecvForUsb.McsDevice(usb);

            // Connecter results: success enables the toolbar and shows the link method, failure
            // and timeout show a message.
            mcsConnecter = new P_McsConnecter(McsDev);
            panel_main.Controls.Add(mcsConnecter);
            mcsConnecter.Location = new Point(5, 5);
            mcsConnecter.Visible = false;
            mcsConnecter._success += msgConnecter__success;
            mcsConnecter.Fail += mcsConnecter__fail;
            mcsConnecter._timeOut += mcsConnecter__timeOut;

            // The starter reports start, stop, failure and resetting results through these events.
            // Its timeout shares the connecter's handler.
            mcsStarter = new P_McsStarter(McsDev);
            panel_main.Controls.Add(mcsStarter);
            mcsStarter.Location = new Point(5, 5);
            mcsStarter.Visible = false;
            mcsStarter._hide += enableControl;
            mcsStarter._success += mcsStarter__success;
            mcsStarter._timeOut += mcsConnecter__timeOut;
            mcsStarter._fail += mcsStarter__fail;
            mcsStarter._stop += mcsStarter__stopMsg;
            mcsStarter._resettingFail += mcsStarter__resettingFail;
            mcsStarter._startClick += mcsStarter__startClick;
            mcsStarter._changedTag += mcsStarter__changedTag;

            // The message box is built with the starter. Its OK re-enables the toolbar through
            // msgBox__ok.
            msgBox = new P_MsgBox(mcsStarter);
            panel_main.Controls.Add(msgBox);
            msgBox.Location = new Point(5, 5);
            msgBox.Visible = false;
            msgBox.OkPressed += msgBox__ok;

            ///////////////////UI
            label_maxMin.Text = "ACTIVE";
            label_wh.Text = "MAX / MIN V";
            toolStripButton_report.Visible = false;
            toolStripButton_chart.Visible = false;
            toolStripSeparator_R5.Visible = false;
            toolStripSeparator_R6.Visible = false;
            // Chart controls stay disabled until mcsStarter__success.
            panel_chartCtrlPanel.Enabled = false;
            toolStripDropDownButton_pChart.Visible = false;
            toolStripSeparator_r9.Visible = false;
            toolStripButton_down.Visible = false;
            toolStripSeparator_down.Visible = false;

            screen = SCREEN.OPER;
        }


        /// <summary>
        /// Sets the custom toolbar renderer on load, after the designer has built
        /// toolStrip_controls.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.toolStrip_controls.Renderer = new CustomToolStripRendered2(new CustomColorTable2());
        }


        public void setSerialLabel(string serial)
        {
            label_serial.Text = serial;
        }

        public void setModelLabel(string model)
        {
            label_mcsModel.Text = model;
        }

        /// <summary>
        /// Fills the live readout from a report row: str[9] is volt, str[10] amp and str[12]
        /// temperature. A current below 0.3 shows as 0.0. The temperature is parsed with int.Parse,
        /// so it must be whole-number text. A non-negative value gets a "+" sign: "25" → "+25",
        /// "-5" → "-5".
        /// </summary>
        public void setActiveLabel(string[] str)
        {
            //判断是否电流等于0，如是，常规值显示为0.0，而不是随机数值。
            var _curr = float.Parse(str[10]);
            if (_curr < 0.3f)
            {
                _curr = 0f;
            }
            int _temp;
            if (tempType == TempType.Celsius)
            {
                _temp = int.Parse(str[12]);
            }
            else
            {
                _temp = int.Parse(str[12].temperatureCtoF());
            }
            label_valueMaxMinVolt.Text = float.Parse(str[9]).ToString($"0.0") 
                + " V / " 
                + _curr.ToString($"0.0")
                + " A / " 
                + (_temp >= 0 ? "+" + _temp.ToString("0") : _temp.ToString("0"));
            if (tempType == TempType.Celsius)
            {
                label_valueMaxMinVolt.Text += " C";
            }
            else
            {
                label_valueMaxMinVolt.Text += " F";
            }
        }

        /// <summary>
        /// Sync is allowed only while neither the BMS nor the MCS device is started. The panel must
        /// sit on a WinFrame whose bms and mcs panels both exist.
        /// </summary>
        public void checkSyncBnt()
        {
            if (!((WinFrame)this.FindForm()).bms.BmsDev.isStarted && !((WinFrame)this.FindForm()).mcs.McsDev.isStarted)
            {
                toolStripButton_sync.Enabled = true;
                return;
            }
            toolStripButton_sync.Enabled = false;
        }
        /// <summary>
        /// Shows the tag text chosen in the starter on the tag line.
        /// </summary>
        private void mcsStarter__changedTag(string tagText)
        {
            label_tag.Text = tagText;
        }
        /// <summary>
        /// Runs before a new run begins. It locks the toolbar, resets the cursor, drops last run's
        /// live segments and plotted points, and resets zoom, so the new run draws on an empty
        /// chart.
        /// </summary>
        private void mcsStarter__startClick()
        {
            disenableControl();

            chart1.ChartAreas[0].CursorX.Position = -1;
            PModeList.Clear();

            for (int i = 0; i < baseSeries.Length; i++)
            {
                baseSeries[i].Points.Clear();
            }
            button_zoomFull_Click(null, null);
        }

        /// <summary>
        /// Shared by the connecter and the starter timeouts. It hides the connecter and shows the
        /// replug message.
        /// </summary>
        private void mcsConnecter__timeOut()
        {
            mcsConnecter.Hide();
            msgBox.ShowMsgBox("This receiver has been aborted.\nReplug-in USB cable and reopen the window.", true);
        }

        private void msgBox__ok()
        {
            enableControl();
        }

        /// <summary>
        /// Locks the toolbar and shows a disconnect message that is passed false as its second
        /// argument.
        /// </summary>
        public void disconnBtMsg()
        {
            disenableControl();
            msgBox.ShowMsgBox("Bluetooth has been disconnected.", false);
        }


        /// <summary>
        /// Shows the failure and re-checks whether sync may be enabled.
        /// </summary>
        private void mcsConnecter__fail()
        {
            msgBox.ShowMsgBox("Fail to connect.\nCheck cable connection",true);
            checkSyncBnt();
        }

        /// <summary>
        /// Enables or disables the whole toolbar at once, not individual buttons.
        /// </summary>
        public void enableControl()
        {
            toolStrip_controls.Enabled = true;
        }

        public void disenableSyncBtn()
        {
            toolStripButton_sync.Enabled = false;
        }

        public void disenableControl()
        {
            toolStrip_controls.Enabled = false;
        }

        /// <summary>
        /// Runs once the starter has started a run. It unlocks the chart controls and the toolbar,
        /// uncovers the chart, sets the running button states, shows the folder button and turns
        /// the title red. It also starts timer_operTimeOut (5000 ms interval), which doStop stops.
        /// </summary>
        private void mcsStarter__success()
        {

            panel_chartCtrlPanel.Enabled = true;
            enableControl();
            label_loading.Visible = false;
            enableControlCondition(OperState.PROCESSING);
            toolStripButton_down.Visible = true;
            toolStripSeparator_down.Visible = true;
            toolStripButton_down.Image = IntegratedMonitor.Properties.Resources.download24;

            toolStripLabel_label.ForeColor = Color.Red;

            timer_operTimeOut.Start();
        }

        /// <summary>
        /// Called on USB removal: shows a message and locks the toolbar.
        /// </summary>
        public void preventControl()
        {
            msgBox.ShowMsgBox("Usb cable was removed.", false);
            toolStrip_controls.Enabled = false;
        }

        private void mcsStarter__resettingFail()
        {
            msgBox.ShowMsgBox("Fail to resetting. Check values",true);
            checkSyncBnt();
        }
        /// <summary>
        /// Clears isStarted so the next start press opens the settings again instead of resetting.
        /// </summary>
        private void mcsStarter__fail()
        {
            McsDev.isStarted = false;
            msgBox.ShowMsgBox("Fail to start. Check values",true);
            checkSyncBnt();
        }

        /// <summary>
        /// Same as the failure path: marks the device stopped, shows a message and re-checks sync.
        /// </summary>
        private void mcsStarter__stopMsg()
        {
            McsDev.isStarted = false;
            msgBox.ShowMsgBox("Stop",true);
            checkSyncBnt();
        }

        /// <summary>
        /// A successful connection clears the timeout flag, so the next start press goes to the
        /// settings instead of the connection choice. It also shows the link method in the
        /// connection label.
        /// </summary>
        private void msgConnecter__success(string connMethod)
        {
            isCommTimeOut = false;
            enableControl();
            McsDev.SetReturnReport(true);
            label_conn.Text = connMethod;
        }


        /// <summary>
        /// Returns false when there is no path or the file fails _CsvFileType, with a different
        /// message when a single mode is filtered. Otherwise it starts LoadToChart on a background
        /// thread and returns true before loading ends. Load errors are reported later from that
        /// thread through BeginInvoke.
        /// </summary>
        public bool OpenFile()
        {
            if (filePathName == null)
            {
                MessageBox.Show("No filename");
                return false;
            }
            Thread thread = null;
            bool isCorrectFile = _CsvFileType(filePathName);
            if (isCorrectFile == false)
            {
                if (this.cutMcsPmodeNo != 0)
                {
                    MessageBox.Show("The data does not exist", "Integrated Monitor");
                }
                else
                {
                    MessageBox.Show("Wrong file type", "Integrated Monitor");
                }
                return false;
            }
            // A background thread does not keep the process alive if the window closes while
            // loading.
            thread = new Thread(new ThreadStart(this.LoadToChart));
            thread.IsBackground = true;
            thread.Start();

            return true;
        }

        /// <summary>
        /// A quick shape check on up to three lines. Lines without a comma, including blank ones,
        /// are skipped but still count toward the three. A line with 2 to 13 fields fails the
        /// check, and so does reaching the end first. For example, a file with a single 14-field
        /// line passes the first pass and fails at the second when EndOfStream is true. Any
        /// exception also gives false.
        /// </summary>
        public bool _CsvFileType(string CsvFile)
        {
            string text;
            string[] data;
            bool result = true;
            FileStream fs = null;
            StreamReader sr = null;
            try
            {
                fs = File.OpenRead(CsvFile);
                sr = new StreamReader(fs, Encoding.Default);
                for (int q = 0; q < 3; q++)
                {
                    if (!sr.EndOfStream)
                    {
                        text = sr.ReadLine();
                        data = text.Split(',');
                        if (data.Length == 1)
                            continue;
                        else
                        {
                            // Any width of 14 or more passes here, while LoadCsvFile accepts only
                            // 14, 16 or 17 fields.
                            if (data.Length >= 14)
                            {

                            }
                            else
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        result = false;
                        break;
                    }
                }
                // The finally block disposes the streams again; a second Dispose on a stream has
                // no further effect.
                sr.Dispose();
                fs.Dispose();
            }
            catch
            {
                result = false;
            }
            finally
            {
                if (sr != null) sr.Dispose();
                if (fs != null) fs.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Runs on the worker thread started by OpenFile. It parses the file with LoadCsvFile, then
        /// queues two UI-thread blocks: the first builds the axes and labels, the second enables
        /// report, copy and the BMS print button. If loading fails, it shows a message and closes
        /// the host form instead.
        /// </summary>
        public void LoadToChart()
        {
            object[] obj;
            MethodInvoker mi = null;
            {
                // Gives this thread its own copy of Program.cultureInfo_US and its number format,
                // so the int and double parsing in LoadCsvFile uses that culture.
                Thread.CurrentThread.CurrentCulture = (CultureInfo)Program.cultureInfo_US.Clone();
                Thread.CurrentThread.CurrentCulture.NumberFormat = (NumberFormatInfo)Program.cultureInfo_US.NumberFormat.Clone();
                obj = LoadCsvFile(filePathName);
                // LoadCsvFile returns null on a parse exception or when the first data row has an
                // unaccepted width or the file ends before one is found.
                if(obj == null || obj[0] == null)
                {
                   if(mi == null)
                    {
                        mi = new MethodInvoker(() =>
                        {
                            if (this.cutMcsPmodeNo != 0)
                            {
                                MessageBox.Show("The data does not exist", "[LogFile]");
                            }
                            else
                            {
                                MessageBox.Show("Incorrect format", "[LogFile]");
                            }
                            // Closes the whole host window, because a log panel with no data has
                            // nothing to show.
                            FindForm().Close();
                            return;
                        });
                    }
                    BeginInvoke(mi);
                    return;
                }
                // Both fields are assigned on this thread before the delegates below are queued,
                // so those delegates read the loaded values.
                baseSeries = (Series[])obj[0];
                baseDataTable = (DataTable)obj[1];

                baseSeries[0].Color = baseVoltColor;
                baseSeries[1].Color = baseAmpColor;
                baseSeries[2].Color = baseTempColor;

                baseSeries[0].Name = "Volt";
                baseSeries[1].Name = "Amp";
                baseSeries[2].Name = "Temp";

                double ValidSeconds = 0;
                
                BeginInvoke(new MethodInvoker(() =>
                {
                    for (int i = 0; i < baseSeries.Length; i++)
                    {
                        baseSeries[i].ChartType = SeriesChartType.FastLine;
                        chart1.Series.Add(baseSeries[i]);
                    }
                    // Scales the amp axis to 1.5 times the largest amp value, rounded up. A
                    // maximum of 12.3 gives 18.45 → 19, so 0..19. A maximum of 4 gives 6, which is
                    // below 10, so 0..10. A maximum of 0 gives a -10..10 axis.
                    int ampAxisMax = (int)Math.Ceiling(baseAmpMax * 1.5);
                    if (ampAxisMax == 0)
                    {
                        multiYsettingChartAddSeries(1, -10, 10, 10);
                    }
                    else if (ampAxisMax < 10)
                    {
                        multiYsettingChartAddSeries(1, 0, 10, 10);
                    }
                    else
                    {
                        multiYsettingChartAddSeries(1, 0, ampAxisMax, 10);
                    }

                    // The temp overlay is built with a -20..120 range, then the temp axis copy
                    // (area 4) is re-ranged for the configured unit.
                    multiYsettingChartAddSeries(2, -20, 120, 20);
                    if (tempType == TempType.Celsius)
                    {
                        chart1.ChartAreas[4].AxisY.Maximum = 120;
                        chart1.ChartAreas[4].AxisY.Minimum = -20;
                    }
                    else
                    {
                        chart1.ChartAreas[4].AxisY.Maximum = 248;
                        chart1.ChartAreas[4].AxisY.Minimum = -4;
                    }

                    chart1.ChartAreas[0].AxisY.LineWidth = 0;//chart1 voltage y :: color must be matched series color not axis color
                    chart1.ChartAreas[1].AxisY.LineWidth = 0;//chart2 current y :: color must be matched series color not axis color
                    chart1.ChartAreas[2].AxisY.LineWidth = 2;//chart3 temperature y :: color must be matched axis color not series
                    chart1.ChartAreas[3].AxisY.LineWidth = 2;//chart4 cutting col y :: color must be matched axis color not series
                    chart1.ChartAreas[3].AxisY.LineColor = baseVoltColor;//chart4 cutting col y :: matched last area color
                    // Area 4 is the temp axis copy; width 2 keeps its axis line visible.
                    chart1.ChartAreas[4].AxisY.LineWidth = 2;

                    // The X range is the longer of set time and elapsed time. For example, set
                    // "02:00:00" (7200 s) with 7300 s elapsed gives 7300. It is applied to every
                    // area so the overlays stay lined up with Default.
                    double totalSeconds = baseTimeSet.getTotalSec();
                    ValidSeconds = baseTimeElapsed.getTotalSec();

                    double MaxSeconds = totalSeconds >= ValidSeconds ? totalSeconds : ValidSeconds;
                    foreach (ChartArea ca in chart1.ChartAreas)
                    {
                        ca.AxisX.Minimum = 0;
                        ca.AxisX.Maximum = MaxSeconds;
                    }

                    label_valueAH.Text = baseAmpHour.ToString($"0.0");
                    label_valueWH.Text = baseWattHour.ToString($"0.0");
                    label_valueSetAmp.Text = baseCurrentSet.ToString($"0.0");
                    // Shows "elapsed / set", both as h:m:s text.
                    label_valueTimeElapsed.Text = baseDuringTime + " / " + baseTimeSet;
                    label_valueMaxMinVolt.Text = baseVoltPeekHigh.ToString($"0.0") +" / "+ baseVoltPeekLow.ToString($"0.0");
                    label_valueSetVolt.Text = baseVoltSet.ToString($"0.0");
                    label_valueStartVolt.Text = baseVoltStart.ToString($"0.0");
                    // opMode values outside 0..3 leave the label empty.
                    if (opMode == 0)
                    {
                        label_valueMethod.Text = "Invalid Value";
                    }
                    else if (opMode == 1)
                    {
                        label_valueMethod.Text = "Restoration";
                    }
                    else if (opMode == 2)
                    {
                        label_valueMethod.Text = "Discharge";
                    }
                    else if (opMode == 3)
                    {
                        label_valueMethod.Text = "Program";
                    }
                    chart1.Dock = DockStyle.Fill;
                    chart1.BringToFront();


                    // The program-mode menu appears only for a program log opened whole. Each menu
                    // item opens a new window for one mode of the same file.
                    if (opMode == 3 && cutMcsPmodeNo == 0)
                    {
                        toolStripDropDownButton_pChart.Visible = true;
                        toolStripSeparator_r9.Visible = true;
                    }
                    isFileLoaded = true;
                }));

                // Queued after the first block, so report and copy are enabled only after the
                // chart is built. The host's BMS print button is enabled when a BMS panel exists.
                BeginInvoke(new MethodInvoker(() =>
                {
                    toolStripButton_report.Enabled = true;
                    toolStripButton_chart.Enabled = true;

                    if (((WinFrame)this.FindForm()).bms != null)
                    {
                        ((WinFrame)this.FindForm()).bms.enablePrintButton();
                    }
                }));
            }
        }

        /// <summary>
        /// On the first call, when only Default exists, it fixes Default's position and inner plot
        /// area so the overlays copy the same rectangle. The axis copy for series index is moved 4
        /// × index percent to the left: 4 for amp and 8 for temp, so the axes sit side by side.
        /// </summary>
        public void multiYsettingChartAddSeries(int index, double minimum, double axisMaximum, int interval)
        {
            if (chart1.ChartAreas.Count == 1)
            {
                chart1.ChartAreas["Default"].Position = new ElementPosition(8, 10, 85, 84);
                chart1.ChartAreas["Default"].InnerPlotPosition = new ElementPosition(8, 0, 95, 95);
            }
            // Takes chart1.Series[index], so the series must already be added in volt, amp, temp
            // order.
            CreateYAxis(chart1, chart1.ChartAreas["Default"], chart1.Series[index], 4 * index, 0, minimum, axisMaximum, interval);
        }
        /// <summary>
        /// Adds two areas for one series. "ChartArea_&lt;name&gt;" is a transparent overlay on
        /// Default's rectangle where the series is drawn against its own Y range, with grid, ticks
        /// and labels hidden. "AxisY_&lt;that area&gt;" holds only a visible Y axis in the series
        /// color, moved left by axisOffset percent and carried by an invisible one-point copy
        /// series. chart1_PrePaint looks the overlays up by these names.
        /// </summary>
        public void CreateYAxis(Chart chart, ChartArea area, Series baseSeries, float axisOffset, float labelsSize,
            double minimum, double maximum, int interval)
        {
            var area2 = chart.ChartAreas.Add("ChartArea_" + baseSeries.Name);
            area2.BackColor = Color.Transparent;
            area2.BorderColor = Color.Transparent;

            // Copies Default's outer and inner positions, which multiYsettingChartAddSeries has
            // just fixed, so the overlay plots over the same pixels.
            area2.Position.FromRectangleF(area.Position.ToRectangleF());
            area2.InnerPlotPosition.FromRectangleF(area.InnerPlotPosition.ToRectangleF());

            area2.AxisX.MajorGrid.Enabled = false;
            area2.AxisX.MajorTickMark.Enabled = false;
            area2.AxisX.LabelStyle.Enabled = false;
            area2.AxisY.MajorGrid.Enabled = false;
            area2.AxisY.MajorTickMark.Enabled = false;
            area2.AxisY.LabelStyle.Enabled = false;
            area2.AxisY.IsStartedFromZero = area.AxisY.IsStartedFromZero;

            // Moves the series into the overlay, so its values use the min and max set next
            // instead of Default's volt scale.
            baseSeries.ChartArea = area2.Name;
            area2.AxisY.Maximum = maximum;
            area2.AxisY.Minimum = minimum;
            area2.AxisY.LineColor = chart.ChartAreas["Default"].AxisY.LineColor;
            // Aligns the overlay with Default. With the library's default alignment style this
            // also includes the axis view and cursor, so zooming Default carries over.
            area2.AlignWithChartArea = "Default";
            area2.AxisX.ScrollBar.Size = area.AxisX.ScrollBar.Size;
            area2.AxisX.IsMarginVisible = area.AxisX.IsMarginVisible;
            area2.AxisX.ScrollBar.ButtonStyle = chart.ChartAreas["Default"].AxisX.ScrollBar.ButtonStyle;


            // The overlay's X cursor copies Default's line style and selection color, so a cursor
            // or selection looks the same across areas.
            System.Windows.Forms.DataVisualization.Charting.Cursor chartCurToCopy = null;

            chartCurToCopy = area2.CursorX;
            chartCurToCopy.LineWidth = chart.ChartAreas["Default"].CursorX.LineWidth;
            chartCurToCopy.LineDashStyle = chart.ChartAreas["Default"].CursorX.LineDashStyle;
            chartCurToCopy.LineColor = chart.ChartAreas["Default"].CursorX.LineColor;
            chartCurToCopy.SelectionColor = chart.ChartAreas["Default"].CursorX.SelectionColor;
            area2.CursorX.SelectionColor = chart.ChartAreas["Default"].CursorX.SelectionColor;

            // The axis-only area copies the overlay's position before being moved, so its Y axis
            // is drawn just left of the plot.
            var area3 = chart.ChartAreas.Add("AxisY_" + baseSeries.ChartArea);
            area3.BackColor = Color.Transparent;
            area3.BorderColor = Color.Transparent;
            area3.Position.FromRectangleF(chart.ChartAreas[baseSeries.ChartArea].Position.ToRectangleF());
            area3.InnerPlotPosition.FromRectangleF(chart.ChartAreas[baseSeries.ChartArea].InnerPlotPosition.ToRectangleF());
            area3.AxisY.Maximum = maximum;
            area3.AxisY.Minimum = minimum;
            area3.AxisY.Interval = interval;
            area3.AxisY.LineColor = baseSeries.Color;
            area3.AxisY.LineWidth = chart.ChartAreas[0].AxisY.LineWidth;

            // The copy series gives the axis area a series of its own, with one point at (0,0),
            // transparent and kept out of the legend.
            Series copyYAxis = chart.Series.Add(baseSeries.Name + "_Copy");
            copyYAxis.ChartType = baseSeries.ChartType;
            copyYAxis.Points.AddXY(0, 0);
            copyYAxis.IsVisibleInLegend = false;
            copyYAxis.Color = Color.Transparent;
            copyYAxis.BorderColor = Color.Transparent;
            copyYAxis.ChartArea = area3.Name;
            area3.AxisX.LineWidth = 0;
            area3.AxisX.MajorGrid.Enabled = false;
            area3.AxisX.MajorTickMark.Enabled = false;
            area3.AxisX.LabelStyle.Enabled = false;
            area3.AxisY.MajorGrid.Enabled = false;
            area3.AxisY.IsStartedFromZero = area.AxisY.IsStartedFromZero;
            // Moves the whole axis area left by axisOffset percent of the chart width; labelsSize
            // is 0 from every call here.
            area3.Position.X -= axisOffset;
            area3.InnerPlotPosition.X += labelsSize;

        }
        /// <summary>
        /// Each custom label on Default's X axis holds a number of seconds and is rewritten as time
        /// text through getTotalTime. Only CustomLabels are changed, and their text must parse as a
        /// double.
        /// </summary>
        private void Chart1_Customize(object sender, EventArgs e)
        {
            foreach (CustomLabel cl in chart1.ChartAreas[0].AxisX.CustomLabels) {
                cl.Text = double.Parse(cl.Text).getTotalTime();
            }
        }
        /// <summary>
        /// Dotted gray grid on Default. Optional drag-to-zoom with an inner scroll bar and yellow
        /// selection. Optional X margin. A red dash-dot Y cursor, and either a solid black X cursor
        /// or a zero-width one when isXCursor is false.
        /// </summary>
        public void chartSetting(Chart chart1, bool isZoomable, bool isXCursor, bool isMargined)
        {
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
                chart1.ChartAreas[0].CursorX.IsUserEnabled = true;//커서로 확대
                chart1.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;//마우스 드래그로 확대
                chart1.ChartAreas[0].AxisX.ScaleView.Zoomable = true;//줌
                chart1.ChartAreas[0].CursorX.AutoScroll = true;
                // A 20-pixel scroll bar drawn inside the plot area appears while zoomed.
                chart1.ChartAreas[0].AxisX.ScrollBar.Size = 20.0;
                chart1.ChartAreas[0].AxisX.ScrollBar.ButtonStyle = ScrollBarButtonStyles.SmallScroll;
                chart1.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
                chart1.ChartAreas[0].AxisX.ScrollBar.BackColor = Color.LightGray;
                chart1.ChartAreas[0].AxisX.ScrollBar.ButtonColor = Color.Gray;
                chart1.ChartAreas[0].AxisX.ScrollBar.LineColor = Color.Black;
                chart1.ChartAreas[0].CursorX.SelectionColor = Color.Yellow;
            }
            if (isMargined)
            {
                chart1.ChartAreas[0].AxisX.IsMarginVisible = true; //X축 값보다 그래프가 늘 안쪽으로 들어오도록 표시
            }
            else
            {
                chart1.ChartAreas[0].AxisX.IsMarginVisible = false;
            }

            System.Windows.Forms.DataVisualization.Charting.Cursor chartCurX = null, chartCurY = null;//interest line, message box
            chartCurX = chart1.ChartAreas[0].CursorX;
            chartCurY = chart1.ChartAreas[0].CursorY;
            chartCurY.LineDashStyle = ChartDashStyle.DashDot;
            chartCurY.LineColor = Color.Red;
            if (isXCursor)
            {
                chartCurX.LineWidth = 1;
                chartCurX.LineDashStyle = ChartDashStyle.Solid;
                chartCurX.LineColor = Color.Black;
                chartCurX.SelectionColor = Color.Yellow;//도메인에서 드래그한 뒤 색상
            }
            else
                chartCurX.LineWidth = 0;

        }
        /// <summary>
        /// Reads the CSV in two phases. First it finds the first acceptable row; a row with an
        /// unaccepted width here returns null. Then it adds every later row and skips bad ones.
        /// Columns used: 0 date, 1 time, 2 mode number, 3 pulse count, 4 set V, 5 set A, 6 set
        /// time, 7 volt, 8 amp, 9 seconds, 10 temperature, 11 op mode, 13 method, 15 program set
        /// time. As side effects it fills the base* summary fields and appends to pModeList. It
        /// returns {series, excelData, missedCount}.
        /// </summary>
        object[] LoadCsvFile(string filePathName)
        {
            DataTable excelData = null;
            // A local array that hides the field of the same name; the caller stores it into the
            // field.
            Series[] baseSeries = { new Series(), new Series(), new Series() };
            // Adds up gaps in column 9: seconds 10 followed by 13 adds 13 - (10 + 1) = 2.
            int missedCount = 0;
            int lastSeconds = 0;
            FileStream fs = null;
            StreamReader sr = null;
            
            try
            {
                // The index of the last added point, used to set that point's label right after
                // AddXY.
                int j = -1;
                string totalText = null;
                string[] tempString = null;
                string[] backUp = null;

                bool getFirstData = true;
                programModeInfo newStruct = new programModeInfo();

                fs = File.OpenRead(filePathName);
                sr = new StreamReader(fs, Encoding.Default);

                int validSeconds = 0;
                int readTargetModeNo = 0;
                int readTargetCountNo = 0;
                int readOpMode = 0;
                int readMethodNo = 0;
                double readRowVolt = 0;
                double readRowAmp = 0;
                double readTemper = 0;
                double readSetVolt = 0;
                double readSetAmp = 0;

                double _totalAmp = 0;
                double _totalWatt = 0;



                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                // The volt line is drawn 3 pixels wide; amp and temp keep the default width.
                baseSeries[0].BorderWidth = 3;
                //합격판정 후 출발점 찾기
                while (getFirstData)
                {
                    if (!sr.EndOfStream)
                    {
                        totalText = sr.ReadLine();
                        tempString = totalText.Split(',');
                        if (tempString.Length == 1)
                            continue;
                        else
                        {
                            backUp = tempString;
                            // Only 14, 16 and 17 field rows are accepted. In this first phase any
                            // other width with a comma makes the whole load return null.
                            if (tempString.Length == 14 || tempString.Length == 16 || tempString.Length == 17)
                            {
                                try
                                {
                                    readTargetModeNo = int.Parse(tempString[2]);
                                    // When filtering, rows of other modes are skipped before any
                                    // value is read. The continue goes to the next line read.
                                    if (this.cutMcsPmodeNo != 0)
                                    {
                                        if (readTargetModeNo != this.cutMcsPmodeNo)
                                        {
                                            continue;
                                        }
                                    }
                                    readTargetCountNo = int.Parse(tempString[3]);
                                    readOpMode = int.Parse(tempString[11]);
                                    this.opMode = readOpMode;
                                    readMethodNo = int.Parse(tempString[13]);
                                    readRowVolt = double.Parse(tempString[7]);
                                    // Amp is negated for discharge (op mode 2) or program method
                                    // 1. The chart plots Math.Abs of it, while the AH and Wh
                                    // totals keep the sign, so discharge lowers them. Example: op
                                    // mode 2 with "5" is added to the totals as -5 and plotted as
                                    // 5.
                                    readRowAmp = double.Parse(tempString[8]) * (readOpMode == 2 || (readOpMode == 3 && readMethodNo == 1) ? -1 : 1);
                                    readTemper = double.Parse(tempString[10]);
                                    readSetVolt = double.Parse(tempString[4]);
                                    readSetAmp = double.Parse(tempString[5]);
                                    // When filtering, X starts at 0 and advances by kept rows
                                    // instead of using column 9.
                                    if (this.cutMcsPmodeNo != 0)
                                    {
                                        validSeconds = 0;
                                        lastSeconds = validSeconds;
                                    }
                                    else
                                    {
                                        validSeconds = int.Parse(tempString[9].ToString());
                                        lastSeconds = validSeconds;
                                    }
                                    // Leaves the first-phase loop after this row is stored; a
                                    // parse error jumps to the catch, which tries the next line.
                                    getFirstData = false;
                                }
                                catch
                                {
                                    continue;
                                }
                                j++;
                                baseSeries[0].Points.AddXY(validSeconds, readRowVolt);
                                baseSeries[0].Points[j].Label = validSeconds.ToString();
                                baseSeries[1].Points.AddXY(validSeconds, Math.Abs(readRowAmp));
                                baseSeries[1].Points[j].Label = validSeconds.ToString();
                                baseSeries[2].Points.AddXY(validSeconds, readTemper);
                                baseSeries[2].Points[j].Label = validSeconds.ToString();
                                if (this.cutMcsPmodeNo != 0)
                                {
                                    validSeconds++;
                                    lastSeconds = validSeconds;
                                }

                                _totalAmp += readRowAmp;
                                _totalWatt += readRowVolt * readRowAmp;
                                // The first accepted row's volt becomes the start volt.
                                baseVoltStart = readRowVolt;

                                newStruct.startX = 1;
                                newStruct.endX = validSeconds;
                                newStruct.TotalAmp = readRowAmp;
                                // Mode text is "<mode>-R" for method 0 and "<mode>-D" otherwise,
                                // e.g. "3-D".
                                newStruct.modeStr = readTargetModeNo + "-" + (readMethodNo == 0 ? "R" : "D");
                                newStruct.modeNo = readTargetModeNo;
                                newStruct.method = readMethodNo.ToString();
                                newStruct.setVolt = readSetVolt.ToString();
                                newStruct.setAmp = readSetAmp.ToString();
                                // Program rows take their set time from column 15, which only 16
                                // and 17 field rows have. Other modes use column 6.
                                if (readOpMode == 3)
                                {
                                    if (tempString.Length >= 16)
                                    {
                                        newStruct.setTime = tempString[15] + ":00";
                                    }
                                    else
                                    {
                                        newStruct.setTime = "old Format";
                                    }
                                }
                                else
                                {
                                    newStruct.setTime = tempString[6] + ":00";
                                }
                                newStruct.pulse = readTargetCountNo.ToString();
                                newStruct.temp = readTemper.ToString();
                                newStruct.nowVolt = readRowVolt;
                                newStruct.Vmax = readRowVolt;
                                newStruct.Vmin = readRowVolt;
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                    else { return null; }
                }

                //출발 후 하나씩 더하기
                while (!sr.EndOfStream)
                {
                    totalText = sr.ReadLine();
                    tempString = totalText.Split(',');
                    if (tempString.Length == 1)
                    {//파일이 마지막에 비워둘 경우 저렇게 나옴 무시처리한다.
                        continue;
                    }
                    else
                    {
                        backUp = tempString;
                        // In this phase a row with any other width is silently skipped.
                        if (tempString.Length == 14 || tempString.Length == 16 || tempString.Length == 17)
                        {
                            try
                            {
                                readTargetModeNo = int.Parse(tempString[2]);
                                if (this.cutMcsPmodeNo != 0)
                                {
                                    if (readTargetModeNo != this.cutMcsPmodeNo)
                                    {
                                        continue;
                                    }
                                }
                                readTargetCountNo = int.Parse(tempString[3]);
                                readOpMode = int.Parse(tempString[11]);
                                this.opMode = readOpMode;
                                readMethodNo = int.Parse(tempString[13]);
                                readRowVolt = double.Parse(tempString[7]);
                                readRowAmp = double.Parse(tempString[8]) * (readOpMode == 2 || (readOpMode == 3 && readMethodNo == 1) ? -1 : 1);
                                readTemper = double.Parse(tempString[10]);
                                readSetVolt = double.Parse(tempString[4]);
                                readSetAmp = double.Parse(tempString[5]);
                                if (this.cutMcsPmodeNo != 0)
                                {
                                    validSeconds++;
                                }
                                else
                                {
                                    validSeconds = int.Parse(tempString[9]);
                                }
                                // missedCount grows by any jump larger than one second in column
                                // 9.
                                missedCount += validSeconds - (lastSeconds + 1);
                                lastSeconds = validSeconds;
                            }
                            catch
                            {
                                continue;
                            }
                            j++;
                            baseSeries[0].Points.AddXY(validSeconds, readRowVolt);
                            baseSeries[0].Points[j].Label = validSeconds.ToString();
                            baseSeries[1].Points.AddXY(validSeconds, Math.Abs(readRowAmp));
                            baseSeries[1].Points[j].Label = validSeconds.ToString();
                            baseSeries[2].Points.AddXY(validSeconds, readTemper);
                            baseSeries[2].Points[j].Label = validSeconds.ToString();
                            _totalAmp += readRowAmp;
                            _totalWatt += readRowVolt * readRowAmp;
                            //모드가 같지 않으면 새로운 stuct작성
                            if (newStruct.modeNo == readTargetModeNo)
                            {
                                newStruct.endX = validSeconds;
                                newStruct.endY = readRowVolt;
                                newStruct.TotalAmp += readRowAmp;
                                // Compares the raw column text with "3" rather than the parsed op
                                // mode.
                                if (tempString[11] == "3")
                                {
                                    if (tempString.Length >= 16)
                                    {
                                        newStruct.setTime = tempString[15] + ":00";
                                    }
                                    else
                                    {
                                        newStruct.setTime = "00:00:00";
                                    }
                                }
                                else
                                {
                                    newStruct.setTime = tempString[6] + ":00";
                                }
                                newStruct.pulse = tempString[3];//set pulse 
                                if (tempType == TempType.Celsius)
                                {
                                    newStruct.temp = tempString[10];
                                }
                                else
                                {
                                    newStruct.temp = (tempString[10].temperatureCtoF());
                                }
                                newStruct.nowVolt = readRowVolt;
                                // Only a new volt outside the current range can change one of the
                                // two bounds.
                                if (newStruct.Vmax < readRowVolt)
                                {
                                    newStruct.Vmax = readRowVolt;
                                }
                                else if (newStruct.Vmin > readRowVolt)
                                {
                                    newStruct.Vmin = readRowVolt;
                                }
                            }
                            else
                            {
                                // Closes the current segment: adds ">next" to its text, sets its
                                // duration and stores a copy, then reuses newStruct for the new
                                // mode from this row. A segment from 1 to 600 in mode 1 followed
                                // by mode 2 method 1 is stored as "1-R>2-D", lasting
                                // getTotalTime(600).
                                newStruct.modeStr += ">" + readTargetModeNo + "-" + (tempString[13] == "0" ? "R" : "D");
                                newStruct.time = (newStruct.endX - newStruct.startX + 1).getTotalTime();
                                pModeList.Add(newStruct);
                                newStruct.modeStr = readTargetModeNo + "-" + (tempString[13] == "0" ? "R" : "D");
                                newStruct.startX = validSeconds;
                                newStruct.endX = validSeconds;
                                newStruct.endY = readRowVolt;
                                newStruct.TotalAmp = readRowAmp;
                                newStruct.modeNo = readTargetModeNo;
                                newStruct.method = tempString[13];
                                newStruct.setVolt = tempString[4];
                                newStruct.setAmp = tempString[5];
                                if (tempString[11] == "3")
                                {
                                    if (tempString.Length >= 16)
                                    {
                                        newStruct.setTime = tempString[15] + ":00";
                                    }
                                    else
                                    {
                                        newStruct.setTime = "00:00:00";
                                    }
                                }
                                else
                                {
                                    newStruct.setTime = tempString[6] + ":00";
                                }
                                newStruct.pulse = tempString[3];
                                if (tempType == TempType.Celsius)
                                {
                                    newStruct.temp = tempString[10];
                                }
                                else
                                {
                                    newStruct.temp = tempString[10].temperatureCtoF();
                                }
                                newStruct.nowVolt = readRowVolt;
                                newStruct.Vmax = readRowVolt;
                                newStruct.Vmin = readRowVolt;

                            }
                        }
                    }
                }
                // The last segment is closed with ">END" and stored after the read loop.
                newStruct.modeStr += ">END";
                newStruct.time = (newStruct.endX - newStruct.startX + 1).getTotalTime();
                pModeList.Add(newStruct);//마지막데이터 보정
                sr.Dispose();
                fs.Dispose();
                
                //출력 per module
                var vTotalSeconds = int.Parse(validSeconds.ToString());
                // Splits the last X into h:m:s. For example 3725 gives 1, 2 and 5, so
                // baseDuringTime is "01:02:05".
                int vh = vTotalSeconds / 3600;
                int vm = (vTotalSeconds % 3600) / 60;
                int vs = (vTotalSeconds % 3600) % 60;
                // backUp is the last line with more than one field, even one skipped for its
                // width, so date and start time come from the file's last data line.
                baseCreateFileDate = backUp[0];
                baseStartTime = backUp[1];
                baseDuringTime = vh.ToString($"00") + ":" + vm.ToString($"00") + ":" + vs.ToString($"00");
                baseVoltSet = readSetVolt;
                // Peak volts come from the plotted volt points; the amp maximum from the plotted
                // magnitudes.
                baseVoltPeekHigh = baseSeries[0].Points.FindMaxByValue("Y").YValues[0];
                baseVoltPeekLow = baseSeries[0].Points.FindMinByValue("Y").YValues[0];
                baseVoltMax = baseVoltPeekHigh;
                baseVoltMeasured = 0;
                baseCurrentSet = readSetAmp;
                baseAmpMax = baseSeries[1].Points.FindMaxByValue("Y").YValues[0];
                // Both totals divide per-row sums by 3600, treating each row as one second, and
                // round to 2 places.
                baseAmpHour = Math.Round(_totalAmp / 3600, 2);
                baseWattHour = Math.Round(_totalWatt / 3600, 2);
                baseCurrentMeasured = 0;
                if (this.pModeList.Count >= 1)
                {
                    double SetSec = 0;
                    // The set time is the sum of each segment's set time. Segments "00:30:00" and
                    // "01:00:00" give 5400 seconds, formatted back with getTotalTime.
                    foreach (programModeInfo pm in pModeList)
                    {
                        SetSec += pm.setTime.getTotalSec();
                    }
                    baseTimeSet = SetSec.getTotalTime();
                }
                else
                {
                    baseTimeSet = backUp[6] + ":00";
                }

                baseTimeElapsed = ExtendedMathClass.getTotalTime(vTotalSeconds);
                baseTempMeasured = vTotalSeconds;
                return new object[] { baseSeries, excelData, missedCount };

            }
            catch (Exception e)
            {
                MessageBox.Show("A problem occured. So can't read CSV file.\n\nTrack : " + e.StackTrace + "\nMethod() : " + e.TargetSite + "\nInstance : " + e.InnerException + "\nMessage : " + e.Message);
                return null;
            }
            finally
            {
                // Also on the early returns, so the file is not left locked.
                if (sr != null) sr.Dispose();
                if (fs != null) fs.Dispose();
            }
        }
        /// <summary>
        /// Draws a small triangle and four lines of text (mode text, volt, AH, duration) at the end
        /// point of each program-mode segment. It draws on the pass for the ChartArea_Temp overlay,
        /// once per paint. Live mode uses PModeList; log mode uses pModeList, and only for a whole
        /// program log that has finished loading.
        /// </summary>
        private void chart1_PrePaint(object sender, ChartPaintEventArgs e)
        {

            if (screen == SCREEN.OPER)
            {
                if (PModeList.Count == 0 || isVisibleMark == false) { return; }
                // PrePaint also fires for the chart and other elements; only chart areas are used.
                if (e.ChartElement.GetType() != typeof(ChartArea)) { return; }

                ChartArea ca = (ChartArea)e.ChartElement;
                if (ca.Name == "ChartArea_Temp")
                {
                    PointF[] points = new PointF[3];
                    string LO_or_UP = "UP";
                    float size = 2;
                    Graphics gLog = e.ChartGraphics.Graphics;

                    for (int row = 0; row < PModeList.Count; row++)
                    {
                        pModeInfo pm = PModeList[row];

                        // Converts the segment end from Default's axis values to relative chart
                        // coordinates, in percent of the chart size.
                        float pixelYPos = (float)e.ChartGraphics.GetPositionFromAxis("Default", AxisName.Y, pm.endY);
                        float pixelXPos = (float)e.ChartGraphics.GetPositionFromAxis("Default", AxisName.X, pm.endX);

                        if (LO_or_UP == "DOWN")
                        {
                            points[0].X = pixelXPos - size / 4;
                            points[0].Y = pixelYPos - size - 0;
                            points[1].X = pixelXPos + size / 4;
                            points[1].Y = pixelYPos - size - 0;
                            points[2].X = pixelXPos;
                            points[2].Y = pixelYPos - 0;
                        }
                        else
                        {
                            // Puts the triangle's base 2 relative units below the point, with
                            // corners ±0.5 to the sides and the apex on the point.
                            points[0].X = pixelXPos - size / 4;
                            points[0].Y = pixelYPos + size + 0;
                            points[1].X = pixelXPos + size / 4;
                            points[1].Y = pixelYPos + size + 0;
                            points[2].X = pixelXPos;
                            points[2].Y = pixelYPos + 0;
                        }

                        // From here on the points are in pixels, so the text offset below is in
                        // pixels too.
                        points[0] = e.ChartGraphics.GetAbsolutePoint(points[0]);
                        points[1] = e.ChartGraphics.GetAbsolutePoint(points[1]);
                        points[2] = e.ChartGraphics.GetAbsolutePoint(points[2]);

                        // Marks are drawn only when their X falls inside the area's horizontal
                        // extent, so zooming hides marks outside the view.
                        if (pixelXPos >= e.Position.X && pixelXPos <= e.Position.X + e.Position.Width + 1)
                        {
                            gLog.FillPolygon(Brushes.Black, points);
                            using (Font font = new Font("Arial", 7))
                            {
                                // Live AH is ampTotal / 3600 rounded to 3 places and printed with
                                // 2 decimals. Duration is the report count formatted as time.
                                gLog.DrawString(
                                    pm.modeStr + "\n"
                                    + pm.nowVolt.ToString($"0.0") + "[V]\n"
                                    + Math.Round(pm.ampTotal / 3600, 3).ToString($"0.00") + "[AH]\n"
                                    + ExtendedMathClass.getTotalTime(pm.processingTime)
                                    , font, Brushes.Black, new PointF(points[0].X - (size * 3), points[0].Y + +(size * 1)));
                            }
                        }
                    }
                }
            }
            else
            {
                // A window showing a single mode draws no markers.
                if (cutMcsPmodeNo != 0)
                {
                    return;
                }
                if (opMode != 3 || pModeList.Count == 0 || isFileLoaded == false || isVisibleMark == false) { return; }
                if (e.ChartElement.GetType() != typeof(ChartArea)) { return; }

                ChartArea ca = (ChartArea)e.ChartElement;
                if (ca.Name == "ChartArea_Temp")
                {
                    PointF[] points = new PointF[3];
                    string LO_or_UP = "UP";
                    float size = 2;
                    Graphics gChart = e.ChartGraphics.Graphics;

                    for (int row = 0; row < pModeList.Count; row++)
                    {
                        programModeInfo pm = pModeList[row];

                        float pixelYPos = (float)e.ChartGraphics.GetPositionFromAxis("Default", AxisName.Y, pm.endY);
                        float pixelXPos = (float)e.ChartGraphics.GetPositionFromAxis("Default", AxisName.X, pm.endX);

                        if (LO_or_UP == "DOWN")
                        {
                            points[0].X = pixelXPos - size / 4;
                            points[0].Y = pixelYPos - size - 0;
                            points[1].X = pixelXPos + size / 4;
                            points[1].Y = pixelYPos - size - 0;
                            points[2].X = pixelXPos;
                            points[2].Y = pixelYPos - 0;
                        }
                        else
                        {
                            points[0].X = pixelXPos - size / 4;
                            points[0].Y = pixelYPos + size + 0;
                            points[1].X = pixelXPos + size / 4;
                            points[1].Y = pixelYPos + size + 0;
                            points[2].X = pixelXPos;
                            points[2].Y = pixelYPos + 0;
                        }

                        points[0] = e.ChartGraphics.GetAbsolutePoint(points[0]);
                        points[1] = e.ChartGraphics.GetAbsolutePoint(points[1]);
                        points[2] = e.ChartGraphics.GetAbsolutePoint(points[2]);

                        if (pixelXPos >= e.Position.X && pixelXPos <= e.Position.X + e.Position.Width + 1)
                        {
                            gChart.FillPolygon(Brushes.Black, points);
                            using (Font font = new Font("Arial", 7))
                            {
                                // Log marks take AH from TotalAmp / 3600 and duration from the
                                // segment's stored time text.
                                gChart.DrawString(
                                    pm.modeStr + "\n"
                                    + pm.nowVolt.ToString($"0.0") + "[V]\n"
                                    + Math.Round(pm.TotalAmp / 3600, 2).ToString($"0.00") + "[AH]\n"
                                    + pm.time
                                    , font, Brushes.Black, new PointF(points[0].X - (size * 3), points[0].Y + +(size * 1)));
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Besides setting the flag, it invalidates the chart so PrePaint runs again and adds or
        /// removes the marks.
        /// </summary>
        private void checkBox_visibleMark_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_visibleMark.Checked)
            {
                isVisibleMark = true;
            }
            else
            {
                isVisibleMark = false;
            }

            chart1.Invalidate();
        }



        /// <summary>
        /// A right-click clears the cursor and resets the readout captions. In log mode any click
        /// also switches the bottom tabs to the chart page.
        /// </summary>
        private void chart1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                chart1.ChartAreas[0].CursorX.Position = -1;
                label_lineMarkTime.Text = "Time";
                label_lineMarkAH.Text = "AH";
                label_lineMarkVolt.Text = "Volt";
                label_lineMarkAmp.Text = "Amp";
            }
            if (screen == SCREEN.LOG)
            {
                tabControl1.SelectTab("chart");
            }
        }

        /// <summary>
        /// Fills the chart-tab readout for the cursor position. Volt and amp come from points whose
        /// X equals the position exactly; if either is missing nothing changes. AH sums the amp
        /// magnitudes from the first point up to the volt point's index and divides by 3600: 3600
        /// points at 2 A give 2.00AH.
        /// </summary>
        private void chart1_CursorPositionChanged(object sender, CursorEventArgs e)
        {
            if (chart1.Series[0].Points.Count == 0)
            {
                return;
            }
            double pos = e.NewPosition;
            double tempAhLine = 0;
            if (double.IsNaN(pos))
            {
                return;
            }
            var pointV = chart1.Series[0].Points.FindByValue(pos, "X");
            var pointA = chart1.Series[1].Points.FindByValue(pos, "X");
            // The index from the volt series is used for the amp series too, since points are
            // added to all three series together.
            var pI = chart1.Series[0].Points.IndexOf(pointV);
            if (pointV == null || pointA == null)
                return;
            double V = Math.Round(pointV.YValues[0], 1);
            double A = Math.Round(pointA.YValues[0], 1);
            string Timer = pos.getTotalTime();
            for (int i = 0; i <= pI; i++)
            {
                tempAhLine = tempAhLine + chart1.Series[1].Points[i].YValues[0];
            }
            label_lineMarkVolt.Text = V.ToString($"0.0") + "V";
            label_lineMarkAmp.Text = A.ToString($"0.0") + "A";
            label_lineMarkAH.Text = (tempAhLine / 3600).ToString($"0.00") + "AH";
            label_lineMarkTime.Text = Timer;
            // Switches to the chart tab so the new values are seen.
            tabControl1.SelectedTab = chart;
            tabControl1.Invalidate();
            chart1.Invalidate();

        }


        private void button_zoomValid_Click(object sender, EventArgs e)
        {
            // A run stopped before its first report has no point to zoom to.
            if (chart1.Series[0].Points.Count == 0)
            {
                return;
            }
            // Zooms X from 0 to the last plotted point, hiding the empty tail up to the set time
            // or the +600 headroom.
            chart1.ChartAreas[0].AxisX.ScaleView.Zoom(0, chart1.Series[0].Points[chart1.Series[0].Points.Count - 1].XValue);
        }

        /// <summary>
        /// Each ZoomReset undoes one saved zoom step, so it repeats until the view equals the full
        /// axis range. A guard stops the loop after the 22nd reset in case the two never match.
        /// </summary>
        private void button_zoomFull_Click(object sender, EventArgs e)
        {
            bool isNotEqual = true;
            int count = 0;
            chart1.SuspendLayout();
            do
            {
                chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();

                if (chart1.ChartAreas[0].AxisX.ScaleView.ViewMaximum == chart1.ChartAreas[0].AxisX.Maximum && chart1.ChartAreas[0].AxisX.ScaleView.ViewMinimum == chart1.ChartAreas[0].AxisX.Minimum)
                {
                    isNotEqual = false;
                }
                if (count++ > 20)
                {
                    isNotEqual = false;
                }
            } while (isNotEqual);
            chart1.ResumeLayout();
        }

        private void button_zoomBack_Click(object sender, EventArgs e)
        {
            // One ZoomReset call goes back a single zoom step.
            chart1.ChartAreas[0].AxisX.ScaleView.ZoomReset();
        }

        /// <summary>
        /// Hiding a series only makes it transparent, so its points remain for the cursor readout
        /// and the zoom buttons.
        /// </summary>
        private void checkBox_visibleVolt_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_visibleVolt.Checked)
            {
                chart1.Series[0].Color = baseVoltColor;
            }
            else
            {
                chart1.Series[0].Color = Color.Transparent;
            }
        }


        private void checkBox_visibleTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_visibleTemp.Checked)
            {
                chart1.Series[2].Color = baseTempColor;
            }
            else
            {
                chart1.Series[2].Color = Color.Transparent;
            }
        }

        private void checkBox_visibleAmp_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_visibleAmp.Checked)
            {
                chart1.Series[1].Color = baseAmpColor;
            }
            else
            {
                chart1.Series[1].Color = Color.Transparent;
            }
        }
        /// <summary>
        /// Shows a lime Y-cursor band from baseVoltPeekHigh to baseVoltPeekLow. Unchecking makes
        /// the band transparent instead of removing it.
        /// </summary>
        private void checkBox_visibleHighLow_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_visibleHighLow.Checked)
            {
                chart1.ChartAreas[0].CursorY.LineDashStyle = ChartDashStyle.NotSet;
                chart1.ChartAreas[0].CursorY.SelectionColor = Color.Lime;
                chart1.ChartAreas[0].CursorY.SelectionStart = baseVoltPeekHigh;
                chart1.ChartAreas[0].CursorY.SelectionEnd = baseVoltPeekLow;
            }
            else
            {
                chart1.ChartAreas[0].CursorY.SelectionColor = Color.Transparent;
            }

        }
        /// <summary>
        /// Index 0 restores automatic X grid spacing. Indexes 1 to 7 set 900, 1800, 3600, 7200,
        /// 14400, 18000 or 36000 seconds on every area, but only if Default's X maximum is at least
        /// that long. Otherwise the previous interval stays: choosing 2hours on a 3600-second log
        /// changes nothing.
        /// </summary>
        private void comboBox_chartGridInterval_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;

            if (cb.SelectedIndex == 0)
            {
                foreach (ChartArea ca in chart1.ChartAreas)
                {
                    ca.AxisX.Interval = 0;
                }
            }
            if (cb.SelectedIndex == 1)
            {
                if (chart1.ChartAreas[0].AxisX.Maximum >= 900)
                    foreach (ChartArea ca in chart1.ChartAreas)
                    {
                        ca.AxisX.Interval = 900;
                    }
            }
            if (cb.SelectedIndex == 2)
            {
                if (chart1.ChartAreas[0].AxisX.Maximum >= 1800)
                    foreach (ChartArea ca in chart1.ChartAreas)
                    {
                        ca.AxisX.Interval = 1800;
                    }
            }
            if (cb.SelectedIndex == 3)
            {
                if (chart1.ChartAreas[0].AxisX.Maximum >= 3600)
                    foreach (ChartArea ca in chart1.ChartAreas)
                    {
                        ca.AxisX.Interval = 3600;
                    }
            }
            if (cb.SelectedIndex == 4)
            {
                if (chart1.ChartAreas[0].AxisX.Maximum >= 7200)
                    foreach (ChartArea ca in chart1.ChartAreas)
                    {
                        ca.AxisX.Interval = 7200;
                    }
            }
            if (cb.SelectedIndex == 5)
            {
                if (chart1.ChartAreas[0].AxisX.Maximum >= 14400)
                    foreach (ChartArea ca in chart1.ChartAreas)
                    {
                        ca.AxisX.Interval = 14400;
                    }
            }
            if (cb.SelectedIndex == 6)
            {
                if (chart1.ChartAreas[0].AxisX.Maximum >= 18000)
                    foreach (ChartArea ca in chart1.ChartAreas)
                    {
                        ca.AxisX.Interval = 18000;
                    }
            }
            if (cb.SelectedIndex == 7)
            {
                if (chart1.ChartAreas[0].AxisX.Maximum >= 36000)
                    foreach (ChartArea ca in chart1.ChartAreas)
                    {
                        ca.AxisX.Interval = 36000;
                    }
            }
        }

        /// <summary>
        /// Renders the chart into a 4200 × 2000 bitmap at 300 dpi and builds a 12-column table with
        /// one row per log segment. It opens P_Report with both, the print-info fields and the
        /// report image path.
        /// </summary>
        private void printInfo__clickOK()
        {
            string[] infoList = printInfo.GetPrintInfoStringArr();
            string[] infoTitleList = printInfo.GetPrintTitleInfoStringArr();

            printInfo.Hide();

            // 비트 이미지를 만든다
            Bitmap bmp = new Bitmap(4200, 2000);
            bmp.SetResolution(300, 300);
            Graphics g = Graphics.FromImage(bmp);
            chart1.Printing.PrintPaint(g, new Rectangle(0, 0, 4200, 2000));
            g.Dispose();



            DataTable dt = new DataTable();
            dt.Columns.Add();
            dt.Columns.Add();
            dt.Columns.Add();
            dt.Columns.Add();
            dt.Columns.Add();
            dt.Columns.Add();
            dt.Columns.Add();
            dt.Columns.Add();
            dt.Columns.Add();
            dt.Columns.Add();
            dt.Columns.Add();
            dt.Columns.Add();
            for (int i = 0; i < pModeList.Count; i++)
            {
                dt.Rows.Add(dt.NewRow());
                dt.Rows[i][0] = pModeList[i].modeNo.ToString();
                // Segments with a mode number of 7 or more get only their mode number; the other
                // cells stay empty.
                if (pModeList[i].modeNo < 7)
                {
                    // Program logs name the method from each segment and show its pulse count.
                    // Other logs name it from opMode and leave the pulse cell blank.
                    if (opMode == 3)
                    {
                        if (pModeList[i].method == "0")
                        {
                            dt.Rows[i][1] = "Restoration";
                        }
                        else if (pModeList[i].method == "1")
                        {
                            dt.Rows[i][1] = "Discharge";
                        }
                        dt.Rows[i][2] = pModeList[i].pulse;
                    }
                    else
                    {
                        if (this.opMode == 1)
                        {
                            dt.Rows[i][1] = "Restoration";
                        }
                        else if (this.opMode == 2)
                        {
                            dt.Rows[i][1] = "Discharge";
                        }
                        dt.Rows[i][2] = "";
                    }
                    dt.Rows[i][3] = pModeList[i].setTime;
                    dt.Rows[i][4] = pModeList[i].time;
                    // setVolt and setAmp are stored as text, so they are parsed again before
                    // formatting to one decimal.
                    dt.Rows[i][5] = double.Parse(pModeList[i].setVolt).ToString($"0.0");
                    dt.Rows[i][6] = pModeList[i].Vmax.ToString($"0.0");
                    dt.Rows[i][7] = pModeList[i].Vmin.ToString($"0.0");
                    dt.Rows[i][8] = double.Parse(pModeList[i].setAmp).ToString($"0.0");
                    // AH is TotalAmp / 3600, shown with one decimal.
                    dt.Rows[i][9] = Math.Round(pModeList[i].TotalAmp / 3600, 3).ToString($"0.0");
                    dt.Rows[i][10] = pModeList[i].temp;
                    // Every row repeats the whole run's duration in its last column.
                    dt.Rows[i][11] = baseDuringTime;
                }
            }
            P_Report cviewer = new P_Report(this,bmp, dt, infoList, infoTitleList, imageUrl);
            cviewer.Show();

        }

        /// <summary>
        /// Tries to read a test date from the file name. After removing '_', '-', ' ' and '.', the
        /// first 14 characters are read as year(4), month(2), day(2), hour(2), minute(2) and
        /// second(2). '-', '-', ' ', ':' and ':' are inserted at positions 4, 7, 10, 13 and 16 so
        /// DateTime.Parse can read them. Fewer than 14 characters, or a parse failure, gives a
        /// fallback text.
        /// </summary>
        private void toolStripButton_report_Click(object sender, EventArgs e)
        {
            try
            {

                var _fn = Path.GetFileNameWithoutExtension(filePathName).Replace("_","");
                _fn = _fn.Replace("-", "");
                _fn = _fn.Replace(" ", "");
                _fn = _fn.Replace(".", "");

                if (_fn.Length < 14)
                {
                    throw new Exception();
                }
                _fn = _fn.Substring(0, 14);
                _fn = _fn.Insert(4, "-");
                _fn = _fn.Insert(7, "-");
                _fn = _fn.Insert(10, " ");
                _fn = _fn.Insert(13, ":");
                _fn = _fn.Insert(16, ":");
                
                // The date is parsed with the current culture and written out with
                // Program.originalCultureInfo.
                printInfo.textBox_testDate.Text = DateTime.Parse(_fn).ToString(Program.originalCultureInfo);
            }
            catch
            {
                printInfo.textBox_testDate.Text = "No date from filename";
            }
            // The test hour is copied from the elapsed label's "elapsed / set" text.
            printInfo.textBox_testHour.Text = label_valueTimeElapsed.Text;
            printInfo.changeUI(false, null);
            printInfo.Visible = true;
            printInfo.BringToFront();
        }

        /// <summary>
        /// Before start: start shows the play image and stop and pause are disabled. Running: start
        /// shows the settings image for resetting, and stop and pause are enabled. Paused: only
        /// pause stays enabled. Each call ends by re-checking sync.
        /// </summary>
        private void enableControlCondition(OperState state)
        {
            if (state == OperState.BEFORESTART)
            {
                toolStripButton_start.Enabled = true;
                toolStripButton_start.Image = Properties.Resources.paly_black_32;
                toolStripButton_stop.Enabled = false;
                toolStripButton_pause.Enabled = false;
            }
            else if (state == OperState.PROCESSING)
            {
                toolStripButton_start.Enabled = true;
                toolStripButton_start.Image = Properties.Resources.setting_black_32;
                toolStripButton_stop.Enabled = true;
                toolStripButton_pause.Enabled = true;
            }
            else if (state == OperState.POUSED)
            {
                toolStripButton_start.Enabled = false;
                toolStripButton_stop.Enabled = false;
                toolStripButton_pause.Enabled = true;
            }
            checkSyncBnt();
        }
        /// <summary>
        /// A null sender marks an automatic stop (set time reached or a report error); when not
        /// synced it flashes the window 5 times.
        /// </summary>
        public void toolStripButton_stop_Click1(object sender, EventArgs e)
        {
            if (isSync == false && sender == null)
            {
                FlashWindow.Flash(FindForm(), 5);
            }
            doStop();
        }
        /// <summary>
        /// When the device has started, the steps run in this order. Close the open program
        /// segment. Stop the starter. Re-arm the first-report gate. Save the full log. Set the X
        /// range to the last set time and zoom to the data. Stop the BMS when synced. Show the end
        /// message. Reset the buttons. Play the alarm unless muted, disAlarm when msg is given. If
        /// the device was never started, only the timers and retry count are reset.
        /// </summary>
        public void doStop(string msg = null)
        {
            timer_operTimeOut.Stop();
            ((WinFrame)this.FindForm()).timer_btConnTry.Stop();
            BtRetryCount = 0;
            if (McsDev.isStarted)
            {
                if (McsDev.lastOpMode == IntegRecvForUsb.McsDevice.Mode.PROGRAM)
                {
                    closeProgramModeNmark();
                }
                mcsStarter.Stop();
                r_FirstChartData = true;
                // The final save writes baseDataTable to the chosen file and deletes the autosave
                // copy in _temp.
                saveMcsLog(false);
                // lastSetTime is "h:m:00" text, so "02:00:00" gives an X maximum of 7200.
                setChartAxisXMaximum(McsDev.lastSetTime.getTotalSec());

                button_zoomValid_Click(null, null);

                if (isSync)
                {
                    ((WinFrame)this.FindForm()).bms.toolStripButton_stop_Click(new object(), null);
                }
                if (msg == null)
                {
                    if (McsDev.lastOpMode == IntegRecvForUsb.McsDevice.Mode.RESTORE)
                    { msgBox.ShowMsgBox("Restoration has been terminated", true); }
                    if (McsDev.lastOpMode == IntegRecvForUsb.McsDevice.Mode.DISCHARGE)
                    { msgBox.ShowMsgBox("Discharge has been terminated", true); }
                    if (McsDev.lastOpMode == IntegRecvForUsb.McsDevice.Mode.PROGRAM)
                    { msgBox.ShowMsgBox("Program has been terminated", true); }
                }
                else
                {
                    msgBox.ShowMsgBox(msg, true);
                }
                enableControlCondition(OperState.BEFORESTART);
                if (!toolStripButton_mute.Checked)
                {
                    if (msg == null)
                    {
                        player.Stream = IntegratedMonitor.Properties.Resources.alarm_mcs;
                        player.Play();
                    }
                    else
                    {
                        player.Stream = IntegratedMonitor.Properties.Resources.disAlarm;
                        player.Play();
                    }
                }
                toolStripButton_down.Image = IntegratedMonitor.Properties.Resources.folderF32;

                toolStripLabel_label.ForeColor = Color.Black;
            }
        }

        private void setChartAxisXMaximum(double index)
        {
            foreach (ChartArea ca in chart1.ChartAreas)
            {
                ca.AxisX.Maximum = (index);
            }
        }

        /// <summary>
        /// Handles one live report row. Fields used: 4 mode number, 5 pulse, 6 set V, 7 set A, 8
        /// set time as h:m, 9 volt, 10 amp, 11 timer seconds, 12 temperature, 13 method (1 restore,
        /// 2 discharge, 3 program), 15 program method (0 R, 1 D), 17 program set time. Only 19 and
        /// 17 field rows are stored in the tables. Any exception stops the run and shows the error.
        /// </summary>
        public void addReportToChart(string[] str)
        {
            try
            {
                var volt = double.Parse(str[9]);
                var amp = double.Parse(str[10]);
                var temp = double.Parse(str[12]);
                var timer = double.Parse(str[11]);
                // The first report of a run must have timer 0, and later reports with timer 0 are
                // ignored. A panel that receives a report at 350 right after start therefore drops
                // it.
                if (r_FirstChartData && timer != 0)
                {
                    return;
                }
                if (!r_FirstChartData && timer == 0)
                {
                    return;
                }
                // The first report resets the run's maxima, AH total and volt range, and uses its
                // volt as start, max and min.
                if (r_FirstChartData)
                {
                    McsDev.r_readMaxAmp = -1;
                    McsDev.r_readMaxVolt = -1;
                    McsDev.r_AmpYaxisMax = 0;
                    McsDev.r_VoltYaxisMax = 0;
                    McsDev.r_AmpTotal = 0;
                    McsDev.r_FirstVolt = volt;
                    McsDev.r_MaxVolt = volt;
                    McsDev.r_MinVolt = volt;
                    preReportLine = -1;
                }
                else
                {
                    if (McsDev.r_MaxVolt < volt)
                    {
                        McsDev.r_MaxVolt = volt;
                    }
                    if (McsDev.r_MinVolt > volt)
                    {
                        McsDev.r_MinVolt = volt;
                    }
                }
                // A report repeating the previous timer value is dropped before anything else
                // changes.
                if (preReportLine != timer)
                {
                    preReportLine = timer;
                }
                else
                {
                    return;
                }
                // When synced, the BMS panel gets the set hour and minute from str[8] and a row
                // for this timer value.
                if (isSync)
                {
                    string[] checkHour = str[8].Split(':');
                    ((WinFrame)this.FindForm()).bms.setupHour = int.Parse(checkHour[0]);
                    ((WinFrame)this.FindForm()).bms.setupMin = int.Parse(checkHour[1]);
                    ((WinFrame)this.FindForm()).bms.addReportToDGV(timer);
                }
                // The amp axis is the new maximum plus 40% rounded up, with a floor of 20. 30 A
                // gives 30 + 12 = 42; 5 A gives 7, raised to 20.
                if (McsDev.r_readMaxAmp < amp)
                {
                    McsDev.r_readMaxAmp = amp;
                    var _ampFact = Math.Ceiling(amp * 0.4);
                    McsDev.r_AmpYaxisMax = Math.Ceiling(amp + _ampFact);
                    if (McsDev.r_AmpYaxisMax < 20)
                    {
                        McsDev.r_AmpYaxisMax = 20;
                    }
                }
                // The volt axis adds 10% rounded up, with a floor of 20. 60 V gives 66; 12 V gives
                // 14, raised to 20.
                if (McsDev.r_readMaxVolt < volt)
                {
                    McsDev.r_readMaxVolt = volt;
                    var _voltFact = Math.Ceiling(volt * 0.1);
                    McsDev.r_VoltYaxisMax = Math.Ceiling(volt + _voltFact);
                    if (McsDev.r_VoltYaxisMax < 20)
                    {
                        McsDev.r_VoltYaxisMax = 20;
                    }
                }

                // Keeps 600 seconds of empty X range ahead of the newest report on every area.
                setChartAxisXMaximum(timer + 600);

                // Area 0 is Default (volt), 1 the amp overlay and 2 the amp axis copy. Both amp
                // areas get the same maximum so the plotted line matches the axis labels.
                chart1.ChartAreas[0].AxisY.Maximum = McsDev.r_VoltYaxisMax;
                chart1.ChartAreas[1].AxisY.Maximum = McsDev.r_AmpYaxisMax;
                chart1.ChartAreas[2].AxisY.Maximum = McsDev.r_AmpYaxisMax;

                // Signed like LoadCsvFile: discharge and program method 1 subtract, so the AH
                // label can fall during discharge.
                McsDev.r_AmpTotal += amp * (str[13] == "2" || (str[13] == "3" && str[15] == "1") ? -1 : 1);

                if (str[13] == "1")
                {
                    label_valueMethod.Text = "Restoration";
                }
                else if (str[13] == "2")
                {
                    label_valueMethod.Text = "Discharge";
                }
                else if (str[13] == "3")
                {
                    label_valueMethod.Text = "Prog." + (str[15] == "0" ? "Restoration" : "Discharge");
                }
                else
                {
                    label_valueMethod.Text = "None";
                }


                label_valueSetVolt.Text = (float.Parse(str[6])).ToString($"0.0");
                label_valueSetAmp.Text = (float.Parse(str[7])).ToString($"0.0");
                label_valueAH.Text = (McsDev.r_AmpTotal / 3600).ToString($"0.0");
                // In live mode this label sits under the "MAX / MIN V" caption and shows the run's
                // max and min volt.
                label_valueWH.Text = McsDev.r_MaxVolt.ToString($"0.0") + " / " + McsDev.r_MinVolt.ToString($"0.0");
                label_valueStartVolt.Text = McsDev.r_FirstVolt.ToString($"0.0");
                label_valueTimeElapsed.Text = timer.getTotalTime() + " / " + str[8] + ":00";
                // The progress bar's maximum is the set time in seconds: "02:30" → "02:30:00" →
                // 9000. Its value is the timer.
                progressBar1.Maximum = (int)(str[8] + ":00").getTotalSec();
                progressBar1.Value = (int)timer;
                int tempValue;
                if (tempType == TempType.Celsius)
                {
                    // Temperature is shown as a whole number; the int.Parse of its text needs
                    // whole-number input.
                    tempValue = int.Parse(temp.ToString());
                }
                else
                {
                    tempValue = int.Parse(str[12].temperatureCtoF());
                }
                label_valueMaxMinVolt.Text = Math.Round(volt, 1).ToString($"0.0") + " V / " 
                    + Math.Round(amp, 1).ToString($"0.0") + " A / " 
                    + (tempValue >= 0 ? "+" + tempValue.ToString($"0") : tempValue.ToString($"0"));
                if (tempType == TempType.Celsius)
                {
                    label_valueMaxMinVolt.Text += " C";
                }
                else
                {
                    label_valueMaxMinVolt.Text += " F";
                }
                // doStop reads this to set the X range when the run ends.
                McsDev.lastSetTime = str[8] + ":00";


                // The tables are created on the first report: 14 columns, plus pulse2 and ptime
                // when the row has 19 fields. The autosave table copies that schema.
                if (r_FirstChartData)
                {
                    baseDataTable = new DataTable();
                    baseDataTable.Columns.Add("date");
                    baseDataTable.Columns.Add("time");
                    baseDataTable.Columns.Add("pmodeno");
                    baseDataTable.Columns.Add("pulse");
                    baseDataTable.Columns.Add("setv");
                    baseDataTable.Columns.Add("seta");
                    baseDataTable.Columns.Add("settime");
                    baseDataTable.Columns.Add("actv");
                    baseDataTable.Columns.Add("acta");
                    baseDataTable.Columns.Add("count");
                    baseDataTable.Columns.Add("acttemp");
                    baseDataTable.Columns.Add("methodno");
                    baseDataTable.Columns.Add("freq");
                    baseDataTable.Columns.Add("pmethod");
                    if (str.Length == 19)
                    {
                        baseDataTable.Columns.Add("pulse2");
                        baseDataTable.Columns.Add("ptime");
                    }
                    autoSaveDataTable = baseDataTable.Clone();
                }


                if (str.Length == 19)
                {
                    // Rows store str[2] onward; the first two fields of the report are not kept.
                    baseDataTable.Rows.Add(new object[] { str[2], str[3], str[4], str[5], str[6], str[7], str[8], str[9], str[10], str[11], str[12], str[13], str[14], str[15], str[16], str[17] });
                    autoSaveDataTable.Rows.Add(new object[] { str[2], str[3], str[4], str[5], str[6], str[7], str[8], str[9], str[10], str[11], str[12], str[13], str[14], str[15], str[16], str[17] });
                }
                else if (str.Length == 17)
                {
                    baseDataTable.Rows.Add(new object[] { str[2], str[3], str[4], str[5], str[6], str[7], str[8], str[9], str[10], str[11], str[12], str[13], str[14], str[15] });
                    autoSaveDataTable.Rows.Add(new object[] { str[2], str[3], str[4], str[5], str[6], str[7], str[8], str[9], str[10], str[11], str[12], str[13], str[14], str[15] });
                }

                // Set when a program segment changes, so the mode-change point is plotted even on
                // an odd timer value.
                bool plusValue = false;
                if (str.Length == 19)
                {
                    int nowMethod = int.Parse(str[13]);
                    int nowProgramMethod = int.Parse(str[15]);
                    // Segments are tracked only for 19-field program reports with a mode number
                    // above 0.
                    if (nowMethod == 3)
                    {
                        int modeNo = int.Parse(str[4]);
                        double readSetVolt = double.Parse(str[6]);
                        double readSetAmp = double.Parse(str[7]);
                        double readTemp = double.Parse(str[12]);
                        if (modeNo > 0)
                        {
                            // The first segment starts with processingTime and count at -1, so the
                            // increments below bring them to 0 on this same report.
                            if (r_FirstChartData)
                            {
                                PModeList.Clear();
                                PModeInfo = new pModeInfo();
                                PModeInfo.modeNo = modeNo;
                                PModeInfo.processingTime = -1;
                                PModeInfo.Vmax = volt;
                                PModeInfo.Vmin = volt;
                                PModeInfo.count = -1;

                            }
                            if (PModeInfo.modeNo == modeNo)//working
                            {
                                PModeInfo.nowVolt = volt;
                                // Signed like the run total, so discharge segments lower their AH.
                                PModeInfo.ampTotal += amp * (nowMethod == 2 || (nowMethod == 3 && nowProgramMethod == 1) ? -1 : 1);
                                PModeInfo.processingTime++;
                                PModeInfo.endX = timer;
                                PModeInfo.endY = volt;
                                PModeInfo.methodStr = (nowProgramMethod == 0 ? "R" : "D");
                                PModeInfo.methodNo = nowProgramMethod == 0 ? 0 : 1;
                                PModeInfo.pulse = str[5];//set pulse
                                PModeInfo.setTime = str[17] + ":00";
                                PModeInfo.setVolt = readSetVolt;
                                PModeInfo.setAmp = readSetAmp;
                                if (PModeInfo.Vmax < volt)
                                {
                                    PModeInfo.Vmax = volt;
                                }
                                if (PModeInfo.Vmin > volt)
                                {
                                    PModeInfo.Vmin = volt;
                                }
                                PModeInfo.nowTemp = readTemp;
                                PModeInfo.count++;
                            }
                            else    //item change . save struct
                            {
                                plusValue = true;
                                // Stored text reads "old-method>new-method", e.g. "1-R>2-D". The
                                // new segment starts with this report's values and counts of 1.
                                PModeInfo.modeStr = PModeInfo.modeNo + "-" + PModeInfo.methodStr + ">" + modeNo + "-" + (nowProgramMethod == 0 ? "R" : "D");
                                PModeList.Add(PModeInfo);

                                PModeInfo = new pModeInfo();
                                PModeInfo.modeNo = modeNo;
                                PModeInfo.nowVolt = volt;
                                PModeInfo.ampTotal = amp * (nowMethod == 2 || (nowMethod == 3 && nowProgramMethod == 1) ? -1 : 1);
                                PModeInfo.processingTime = 1;
                                PModeInfo.endX = timer;
                                PModeInfo.endY = volt;
                                PModeInfo.methodStr = (nowProgramMethod == 0 ? "R" : "D");
                                PModeInfo.methodNo = nowProgramMethod == 0 ? 0 : 1;
                                PModeInfo.pulse = str[5];//set pulse
                                PModeInfo.setTime = str[17] + ":00";
                                PModeInfo.setVolt = readSetVolt;
                                PModeInfo.setAmp = readSetAmp;
                                PModeInfo.Vmax = volt;
                                PModeInfo.Vmin = volt;
                                PModeInfo.nowTemp = readTemp;
                                PModeInfo.count = 1;
                            }
                        }
                    }
                }
                // Only even timer values and mode changes are plotted; every accepted report still
                // goes into the tables. Timers 1 and 3, for example, add no point.
                if (timer % 2 == 0 || plusValue)
                {
                    baseSeries[0].Points.AddXY(timer, volt);
                    baseSeries[1].Points.AddXY(timer, amp);
                    baseSeries[2].Points.AddXY(timer, temp);

                }

                // Cleared only after the whole first report is handled, so the resets and table
                // creation above happen once per run.
                r_FirstChartData = false;
                // When the timer reaches the set time, the run stops through the stop handler with
                // a null sender, which flashes the window when not synced.
                if (ExtendedMathClass.compareTime(timer.getTotalTime(), str[8] + ":00", true))//timer == all
                {
                    toolStripButton_stop_Click1(null, null);
                    return;
                }

                //autosave
                if (isSync && timer % 900 == 0)
                {
                    ((WinFrame)this.FindForm()).bms.saveBmsLog(true);
                    saveMcsLog(true);
                }
                else if (timer % 900 == 0)
                {
                    saveMcsLog(true);
                }
            }
            catch (Exception e)
            {
                // Any exception while handling a report, including a parse error, stops the run
                // before the message is shown.
                toolStripButton_stop_Click1(null, null);
                MessageBox.Show("addReportToChart error : " + e.Message);
            }
        }

        /// <summary>
        /// Paths come from the starter's directory and file-name boxes. An autosave appends
        /// autoSaveDataTable to the same file name in a _temp subfolder, and gives up quietly if
        /// the folder can't be created. A final save writes baseDataTable to the main path and then
        /// deletes the _temp copy, ignoring delete errors.
        /// </summary>
        private void saveMcsLog(bool autoSave = false)
        {
            var saveDirPath = Path.Combine(mcsStarter.textBox_dir.Text, "_temp");
            var saveFilePath = Path.Combine(mcsStarter.textBox_dir.Text, mcsStarter.textBox_saveFileName.Text);
            var saveFilePath2 = Path.Combine(saveDirPath, mcsStarter.textBox_saveFileName.Text);

            if (autoSave)
            {
                try
                {
                    if (!Directory.Exists(saveDirPath))
                    {
                        Directory.CreateDirectory(saveDirPath);
                    }
                }
                catch
                {
                    return;
                }
                liasExcel.SaveCsv_append(autoSaveDataTable, saveFilePath2);
                return;

            }
            else
            {
                liasExcel.SaveCsv(baseDataTable, saveFilePath);
                try
                {
                    if (File.Exists(saveFilePath2))
                    {
                        File.Delete(saveFilePath2);
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Stores the open live program segment with "old-mode&gt;END" text and redraws so its mark
        /// appears. Does nothing when no segment exists or it was already closed.
        /// </summary>
        private void closeProgramModeNmark()
        {
            if (PModeInfo != null && PModeInfo.isProcessing)
            {
                PModeInfo.modeStr = PModeInfo.modeNo + "-" + PModeInfo.methodStr + ">END";
                PModeInfo.isProcessing = false;
                PModeList.Add(PModeInfo);
                chart1.Invalidate();
            }
        }

        /// <summary>
        /// CheckOnClick flips Checked before Click fires, so Checked is the new state: checked
        /// pauses, unchecked resumes.
        /// </summary>
        private void toolStripButton_pause_Click(object sender, EventArgs e)
        {
            if (toolStripButton_pause.Checked)
            {
                mcsStarter.Pause();
                enableControlCondition(OperState.POUSED);
            }
            else
            {
                mcsStarter.Resume();
                enableControlCondition(OperState.PROCESSING);
            }
        }

        /// <summary>
        /// Also called from Load with a null e. When synced it hides the BMS starter first, then
        /// locks the toolbar until a child panel's event unlocks it. Without a known model and
        /// serial, or after a timeout, it shows the connection choice. Otherwise it opens the
        /// settings when the device is stopped or the resetting when it is running. A right-click
        /// after isClickHidden passes true to OpenSetting.
        /// </summary>
        private void toolStripButton_start_MouseUp(object sender, MouseEventArgs e)
        {
            if (isSync)
            {
                ((WinFrame)this.FindForm()).bms.bmsStarter.pictureBox_hide_Click(null, null);
            }
            toolStrip_controls.Enabled = false;
            msgBox.Hide();

            if (!McsDev.hasModelName || !McsDev.hasSerialNo || isCommTimeOut)
            {
                mcsConnecter.ShowConnectionChoice();
            }
            else
            {
                if (!McsDev.isStarted)
                {
                    if (e != null && e.Button == MouseButtons.Right)
                    {
                        if (isClickHidden)
                        {
                            mcsStarter.OpenSetting(isSync, McsDev.Model, true);
                        }
                        else
                        {
                            mcsStarter.OpenSetting(isSync, McsDev.Model, false);
                        }
                    }
                    else
                    {
                        mcsStarter.OpenSetting(isSync, McsDev.Model, false);
                    }
                }
                else
                {
                    if (McsDev.isStarted)
                    {
                        if (e != null && e.Button == MouseButtons.Right)
                        {
                            mcsStarter.OpenReSetting();
                        }
                        else
                        {
                            mcsStarter.OpenReSetting();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The parent must be a TableLayoutPanel with two column styles. If either column is
        /// collapsed, both go back to 50/50; otherwise column 0 takes 100 and column 1 collapses.
        /// </summary>
        private void toolStripButton_window_Click(object sender, EventArgs e)
        {
            if (((TableLayoutPanel)this.Parent).ColumnStyles[0].Width == 0 || ((TableLayoutPanel)this.Parent).ColumnStyles[1].Width == 0)
            {
                ((TableLayoutPanel)this.Parent).ColumnStyles[0].Width = 50;
                ((TableLayoutPanel)this.Parent).ColumnStyles[1].Width = 50;
            }
            else
            {
                ((TableLayoutPanel)this.Parent).ColumnStyles[0].Width = 100;
                ((TableLayoutPanel)this.Parent).ColumnStyles[1].Width = 0;
            }
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked. Linking sets the flag on both panels and
        /// disables the BMS controls; unlinking clears the flags and re-enables them. Either way
        /// the split goes back to 50/50 so both panels show.
        /// </summary>
        private void toolStripButton_sync_Click(object sender, EventArgs e)
        {
            if (toolStripButton_sync.Checked)
            {
                isSync = true;
                ((WinFrame)this.FindForm()).bms.isSync = true;
                ((WinFrame)this.FindForm()).bms.disenableControler();
                toolStripButton_sync.Image = Properties.Resources.link_black_32;
            }
            else
            {
                isSync = false;
                ((WinFrame)this.FindForm()).bms.isSync = false;
                ((WinFrame)this.FindForm()).bms.enableControl();
                ((WinFrame)this.FindForm()).bms.enableControler();
                toolStripButton_sync.Image = Properties.Resources.unlink_black_32;
            }
            ((TableLayoutPanel)this.Parent).ColumnStyles[0].Width = 50;
            ((TableLayoutPanel)this.Parent).ColumnStyles[1].Width = 50;

        }

        /// <summary>
        /// A live panel shows its before-start buttons and at once enters the start flow, which
        /// opens the connection choice or the settings.
        /// </summary>
        private void McsPanel_Load(object sender, EventArgs e)
        {
            if (screen == SCREEN.OPER)
            {
                enableControlCondition(OperState.BEFORESTART);
                toolStripButton_start_MouseUp(null, null);
            }
        }

        /// <summary>
        /// A right-click toggles the host form's debug mode, but only after isClickHidden has been
        /// set.
        /// </summary>
        private void toolStripLabel_label_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if(isClickHidden)
                {
                    if (((WinFrame)this.FindForm()).isDebugMode)
                    {
                        ((WinFrame)this.FindForm()).debugMode(false);
                    }
                    else
                    {
                        ((WinFrame)this.FindForm()).debugMode(true);
                    }
                }
                
            }
        }

        /// <summary>
        /// Reads the size from the menu text. "1024 x 768" splits on 'x' into "1024 " and " 768",
        /// which are trimmed and parsed. The chart is rendered at 120 dpi into a bitmap kept in
        /// bmp1 and put on the clipboard.
        /// </summary>
        private void x600ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var _size = ((ToolStripMenuItem)sender).Text.Split(new char[] { 'x' });
            var _width = int.Parse(_size[0].Trim());
            var _height = int.Parse(_size[1].Trim());
            if (bmp1 != null)
            {
                bmp1.Dispose();
            }
            bmp1 = new Bitmap(_width, _height);
            bmp1.SetResolution(120, 120); //point per inch
            Graphics gg = Graphics.FromImage(bmp1);
            chart1.Printing.PrintPaint(gg, new Rectangle(0, 0, _width, _height));
            Clipboard.SetDataObject(bmp1);
            gg.Dispose();
            MessageBox.Show("Copy to clipboard\nPress Ctl + V in your document", "Integrated Monitor");
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked; the icon follows the new state. doStop reads
        /// Checked to decide whether to play its sound.
        /// </summary>
        private void toolStripButton_sound_Click(object sender, EventArgs e)
        {
            if (toolStripButton_mute.Checked)
            {
                toolStripButton_mute.Image = Properties.Resources.speakerOff_black_32;
            }
            else
            {
                toolStripButton_mute.Image = Properties.Resources.speakerOn_black_32;
            }

        }

        private void label_serial_MouseClick(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Right)
            {
                isClickHidden = true;
            }
        }

        /// <summary>
        /// Writes a 1024 × 768 PNG of the chart at 200 dpi with a header line: window title,
        /// running or stopped, elapsed text, method and save file name, each added only when not
        /// empty. An existing file is deleted first; if that fails, nothing is written.
        /// </summary>
        public void makeSmallImg(string filePath)
        {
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

            Bitmap bmp1 = new Bitmap(1024, 768); //sample size
            bmp1.SetResolution(200, 200); //point per inch

            Graphics gg = Graphics.FromImage(bmp1);
            chart1.Printing.PrintPaint(gg, new Rectangle(0, 0, 1024, 768));
            gg.DrawString(string.Format("{0} / {1}{2}{3}{4}", this.FindForm().Text
                , McsDev.isStarted ? "Status : Running" : "Status : Stopped"
                , label_valueTimeElapsed.Text == "" ? "" : " / " + label_valueTimeElapsed.Text
                , label_valueMethod.Text == "" ? "" : " / " + label_valueMethod.Text
                , mcsStarter.textBox_saveFileName.Text == "" ? "" : "\nFileName : " + mcsStarter.textBox_saveFileName.Text), new Font("Arial", 6), Brushes.Black, new RectangleF(0, 0, 1024, 300));
            gg.Dispose();
            bmp1.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);
            bmp1.Dispose();
        }

        private void timer_operTimeOut_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// All six menu items share this handler. The item's Tag "1".."6" is passed with the same
        /// file path to a new WinFrame.
        /// </summary>
        private void toolStripMenuItem_p1_Click(object sender, EventArgs e)
        {
            WinFrame winFrame = new WinFrame(filePathName, int.Parse(((ToolStripMenuItem)sender).Tag.ToString()));
            winFrame.Show();
        }

        /// <summary>
        /// Opens the starter's save directory in the shell when it exists, whether or not a run is
        /// active.
        /// </summary>
        private void toolStripButton_down_Click(object sender, EventArgs e)
        {
            if (McsDev.isStarted)
            {
                if (Directory.Exists(mcsStarter.textBox_dir.Text))
                {
                    Process.Start(mcsStarter.textBox_dir.Text);
                }
            }
            else
            {
                if (Directory.Exists(mcsStarter.textBox_dir.Text))
                {
                    Process.Start(mcsStarter.textBox_dir.Text);
                }
            }
        }

        /// <summary>
        /// The hide and show icons swap, so exactly one of the bottom panel and the show icon is
        /// visible.
        /// </summary>
        private void pictureBox_showPanel_Click(object sender, EventArgs e)
        {
            panel_mcsBottom.Show();
            pictureBox_showPanel.Hide();
        }

        private void pictureBox_hidePanel_Click(object sender, EventArgs e)
        {
            panel_mcsBottom.Hide();
            pictureBox_showPanel.Show();
            pictureBox_showPanel.BringToFront();
        }

        /// <summary>
        /// Mirrors the operation tab's progress to the chart tab's bar. Maximum and Minimum are
        /// copied before Value.
        /// </summary>
        private void progressBar1_ChangedValue(int obj)
        {
            exProgressBar1.Maximum = progressBar1.Maximum;
            exProgressBar1.Minimum = progressBar1.Minimum;
            exProgressBar1.Value = obj;
        }
    }
}
