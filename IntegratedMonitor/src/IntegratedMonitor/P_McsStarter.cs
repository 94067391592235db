/*
 * Builds its controls in code, loads the limits and saved values from the setup ini, and on Start
 * saves them and captures the field values into the sendValues delegate. A worker on
 * WinFrame.exThread then sends the values, polls McsDev.okMode and isSyncReady, starts the device
 * and polls isStarted. It reports through the events, which are raised on the UI thread via
 * Invoke. In sync mode Start hands over to the BMS starter, which calls McsReadyScenario and
 * McsGoScenario itself. OpenSetting must come before Start, because it sets iniFile and the date
 * part of the file name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IntegRecvForUsb;

namespace IntegratedMonitor
{
    /// <summary>
    /// Settings panel for one MCS run, the counterpart of P_BmsStarter: Restoration, Discharge or
    /// Program, started on a worker thread or, in sync, driven by P_BmsStarter.McsBmsRunScenario.
    /// In RESETTING mode only a manual run's volt, amp and time change.
    /// </summary>
    public class P_McsStarter : UserControl
    {
        /// <summary>
        /// Highest volt and amp each model takes, in DeviceModel order; unlocked allows what the
        /// commands can carry (000.0).
        /// </summary>
        private static readonly decimal[] modelVolt = { 40, 40, 40, 40, 40 }, modelAmp = { 10, 50, 70, 90, 70 };

        private Panel panel1, panel3, panel_manual, panel_program;
        private Panel[] panel_step = new Panel[6];
        private Button button_start, button_saveDir;
        /// <summary>
        /// In McsDevice.Mode order: Restoration, Discharge, Program.
        /// </summary>
        private RadioButton[] radioButton_mode = new RadioButton[3];
        private NumericUpDown numericUpDown_volt, numericUpDown_amp, numericUpDown_hour, numericUpDown_min;
        private CheckBox[] checkBox_pEnable = new CheckBox[6];
        private ComboBox[] comboBox_pMethod = new ComboBox[6];
        /// <summary>
        /// Per program step: volt, amp, hour, min, pulse, Ah.
        /// </summary>
        private NumericUpDown[,] numericUpDown_prog = new NumericUpDown[6, 6];
        /// <summary>
        /// Holds every numeric box and each step's checkbox and combobox, and nothing else. Each
        /// control's Name is its ini key, and the casts in saveMCSsetting and loadMCSsetting rely
        /// on these three types.
        /// </summary>
        private List<Control> settingControls = new List<Control>();
        private ExLabel label_volt, label_amp, label_state;
        private ExProgressBar progressBar_loading;
        private PictureBox pictureBox_hide;
        private TextBox textBox_fileTag;
        public TextBox textBox_dir;
        public TextBox textBox_saveFileName;
        private FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
        private IniManager.iniClass inicls = new IniManager.iniClass();

        public McsDevice McsDev;
        /// <summary>
        /// Set by OpenSetting; it decides whether Start runs alone or hands over to the BMS
        /// starter.
        /// </summary>
        private bool isSync;
        private bool isResetting;
        /// <summary>
        /// Written on the UI thread by the hide button and read by the worker in waitFor. Start
        /// clears it.
        /// </summary>
        private bool forceToStop;
        private string iniFile;
        /// <summary>
        /// Holds the date prefix of the file name. It is null until the first OpenSetting, which
        /// the tag handler checks.
        /// </summary>
        private string protectPathText;
        private DateTime makeTime;
        /// <summary>
        /// Holds the index of the checked radio button cast to Mode, so the radio order must match
        /// the Mode order. OpenReSetting reads it to decide whether anything may change.
        /// </summary>
        private McsDevice.Mode runMode;
        /// <summary>
        /// Built on the UI thread from the fields at Start; the worker only sends them.
        /// </summary>
        private MethodInvoker sendValues;
        /// <summary>
        /// okMode answers expected for the values sent: 3 manual, 5 or 6 program steps.
        /// </summary>
        private int ackCount;

        /// <summary>
        /// Unlike _changedTag, these are raised without a null check, so each needs a handler
        /// before its path runs.
        /// </summary>
        public event MethodInvoker _hide, _success, _timeOut, _fail, _stop, _resettingFail, _startClick;

        public event Action<string> _changedTag;

        /// <summary>
        /// Null text keeps the control's default text. The control comes back typed, so callers can
        /// keep setting its properties.
        /// </summary>
        private static T add<T>(Control parent, T c, int x, int y, int w, int h, string text) where T : Control
        {
            c.SetBounds(x, y, w, h);
            if (text != null)
            {
                c.Text = text;
            }
            parent.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// Maximum is set before Value, so every default here lies within range. Registering the
        /// box in settingControls makes its Name an ini key.
        /// </summary>
        private NumericUpDown addNum(Control parent, string name, int x, int y, int w, int decimals, decimal max, decimal value)
        {
            NumericUpDown n = add(parent, new NumericUpDown(), x, y, w, 23, null);
            n.Name = name;
            n.BorderStyle = BorderStyle.FixedSingle;
            n.BackColor = Color.White;
            n.DecimalPlaces = decimals;
            n.Increment = decimals == 0 ? 1m : 0.1m;
            n.Maximum = max;
            n.Value = value;
            n.Validated += new EventHandler(this.numericUpDown_Validated);
            this.settingControls.Add(n);
            return n;
        }

        /// <summary>
        /// Program columns come from xs, which has one more entry than heads, so a column's width
        /// is the next x minus its own. For example, a step's Volt box sits at xs[3] = 99 with
        /// width 161 - 99 - 2 = 60. Step boxes are named P1Volt to P6Ah. Only Volt and Amp (c &lt;
        /// 2) take one decimal. Step 1 starts enabled and Restoration starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            // Fill is added before Top so that the header docks first, as in P_BmsStarter.
            this.panel1 = add(this, new Panel(), 5, 30, 438, 375, null);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel3 = add(this, new Panel(), 5, 0, 438, 30, null);
            this.panel3.Dock = DockStyle.Top;
            Label label7 = add(this.panel3, new Label(), 0, 0, 96, 30, "SETTING");
            label7.Dock = DockStyle.Left;
            label7.Font = new Font("Arial", 9f, FontStyle.Bold);
            label7.Padding = new Padding(10, 0, 0, 0);
            label7.TextAlign = ContentAlignment.MiddleLeft;
            this.pictureBox_hide = add(this.panel3, new PictureBox(), 412, 5, 20, 20, null);
            this.pictureBox_hide.Image = Properties.Resources.exThick128;
            this.pictureBox_hide.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox_hide.Cursor = Cursors.Hand;
            this.pictureBox_hide.Click += new EventHandler(this.pictureBox_hide_Click);
            this.label_state = add(this.panel1, new ExLabel(), 0, 348, 436, 15, "");
            this.label_state.Dock = DockStyle.Bottom;
            this.label_state.Font = new Font("Arial", 9f, FontStyle.Bold);
            this.progressBar_loading = add(this.panel1, new ExProgressBar(), 0, 363, 436, 10, null);
            this.progressBar_loading.Dock = DockStyle.Bottom;
            this.progressBar_loading.ForeColor = Color.MediumSeaGreen;
            // 16 ticks waiting for the setting answers and 8 for the start answer.
            this.progressBar_loading.Maximum = 24;
            string[] caps = { "Folder", "Tag", "File" };
            for (int i = 0; i < caps.Length; i++)
            {
                add(this.panel1, new Label(), 14, 9 + i * 27, 61, 21, caps[i]).TextAlign = ContentAlignment.MiddleCenter;
            }
            this.textBox_dir = add(this.panel1, new TextBox(), 81, 12, 292, 14, "");
            this.textBox_dir.ReadOnly = true;
            this.textBox_dir.BorderStyle = BorderStyle.None;
            this.textBox_dir.BackColor = SystemColors.Control;
            this.textBox_dir.TextChanged += new EventHandler(this.textBox_dir_TextChanged);
            this.button_saveDir = add(this.panel1, new Button(), 376, 9, 45, 21, "···");
            this.button_saveDir.FlatStyle = FlatStyle.Flat;
            this.button_saveDir.BackColor = Color.White;
            this.button_saveDir.Click += new EventHandler(this.button_saveDir_Click);
            this.textBox_fileTag = add(this.panel1, new TextBox(), 81, 36, 340, 21, "noTag");
            this.textBox_fileTag.MaxLength = 60;
            this.textBox_fileTag.BorderStyle = BorderStyle.FixedSingle;
            this.textBox_fileTag.Click += new EventHandler(this.textBox_fileTag_Click);
            this.textBox_fileTag.TextChanged += new EventHandler(this.textBox_fileTag_TextChanged);
            this.textBox_saveFileName = add(this.panel1, new TextBox(), 81, 65, 340, 14, "");
            this.textBox_saveFileName.ReadOnly = true;
            this.textBox_saveFileName.BorderStyle = BorderStyle.None;
            this.textBox_saveFileName.BackColor = SystemColors.Control;
            string[] modes = { "Restoration", "Discharge", "Program" };
            for (int i = 0; i < modes.Length; i++)
            {
                this.radioButton_mode[i] = add(this.panel1, new RadioButton(), 15 + i * 136, 92, 130, 23, modes[i]);
                this.radioButton_mode[i].CheckedChanged += new EventHandler(this.radioButton_mode_CheckedChanged);
            }
            this.panel_manual = add(this.panel1, new Panel(), 0, 120, 436, 190, null);
            this.label_volt = add(this.panel_manual, new ExLabel(), 15, 0, 308, 23, "Voltage");
            this.label_amp = add(this.panel_manual, new ExLabel(), 15, 24, 308, 23, "Current");
            add(this.panel_manual, new ExLabel(), 15, 48, 308, 23, "Time [ Hour : Min ]");
            this.numericUpDown_volt = this.addNum(this.panel_manual, "Volt", 324, 0, 99, 1, 999.9m, 28m);
            this.numericUpDown_amp = this.addNum(this.panel_manual, "Amp", 324, 24, 99, 1, 999.9m, 5m);
            this.numericUpDown_hour = this.addNum(this.panel_manual, "Hour", 324, 48, 49, 0, 99m, 1m);
            this.numericUpDown_min = this.addNum(this.panel_manual, "Min", 374, 48, 49, 0, 59m, 0m);
            this.numericUpDown_hour.ValueChanged += new EventHandler(this.numericUpDown_hour_ValueChanged);
            this.numericUpDown_min.ValueChanged += new EventHandler(this.numericUpDown_hour_ValueChanged);
            this.panel_program = add(this.panel1, new Panel(), 0, 118, 436, 170, null);
            string[] heads = { "No", "On", "R/D", "Volt", "Amp", "Hour", "Min", "Pulse", "Ah" };
            string[] keys = { "Volt", "Amp", "Hour", "Min", "Pulse", "Ah" };
            decimal[] maxs = { 999.9m, 999.9m, 99m, 59m, 9m, 9999m }, values = { 28m, 5m, 1m, 0m, 0m, 0m };
            int[] xs = { 5, 30, 52, 99, 161, 223, 270, 317, 364, 424 };
            for (int c = 0; c < heads.Length; c++)
            {
                add(this.panel_program, new ExLabel(), xs[c], 0, xs[c + 1] - xs[c], 20, heads[c]);
            }
            for (int i = 0; i < 6; i++)
            {
                this.panel_step[i] = add(this.panel_program, new Panel(), 0, 20 + i * 24, 436, 24, null);
                add(this.panel_step[i], new ExLabel(), 5, 0, 25, 23, (i + 1).ToString()).TextAlign = ContentAlignment.MiddleLeft;
                this.checkBox_pEnable[i] = add(this.panel_step[i], new CheckBox(), 32, 0, 18, 23, "");
                this.checkBox_pEnable[i].Name = "P" + (i + 1) + "Enable";
                this.comboBox_pMethod[i] = add(this.panel_step[i], new ComboBox(), 52, 0, 45, 23, null);
                this.comboBox_pMethod[i].Name = "P" + (i + 1) + "Method";
                this.comboBox_pMethod[i].DropDownStyle = ComboBoxStyle.DropDownList;
                this.comboBox_pMethod[i].Items.AddRange(new object[] { "R", "D" });
                this.comboBox_pMethod[i].SelectedIndex = 0;
                this.settingControls.Add(this.checkBox_pEnable[i]);
                this.settingControls.Add(this.comboBox_pMethod[i]);
                for (int c = 0; c < keys.Length; c++)
                {
                    this.numericUpDown_prog[i, c] = this.addNum(this.panel_step[i], "P" + (i + 1) + keys[c], xs[c + 3], 0, xs[c + 4] - xs[c + 3] - 2, c < 2 ? 1 : 0, maxs[c], values[c]);
                }
            }
            this.checkBox_pEnable[0].Checked = true;
            foreach (ExLabel label in this.panel_manual.Controls.OfType<ExLabel>().Concat(this.panel_program.Controls.OfType<ExLabel>()))
            {
                label.TextAlign = ContentAlignment.BottomLeft;
            }
            this.radioButton_mode[0].Checked = true;
            this.button_start = add(this.panel1, new Button(), 323, 315, 99, 29, "Start");
            this.button_start.FlatStyle = FlatStyle.Flat;
            this.button_start.BackColor = Color.White;
            this.button_start.Font = new Font("Arial", 11.25f, FontStyle.Bold);
            this.button_start.Click += new EventHandler(this.button_start_Click);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.WhiteSmoke;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Font = new Font("Arial", 9f);
            base.Name = "P_McsStarter";
            base.Padding = new Padding(5, 0, 5, 5);
            base.Size = new Size(448, 410);
            base.ResumeLayout(false);
        }

        public P_McsStarter(McsDevice McsDev)
        {
            // Checking the first mode radio during InitializeComponent fires CheckedChanged. That
            // handler touches only the panels, so McsDev is not needed yet.
            this.InitializeComponent();
            this.McsDev = McsDev;
        }

        /// <summary>
        /// Enabling also resets the progress bar and the state line.
        /// </summary>
        private void enableControl(bool enable)
        {
            // Both panels are listed, so every manual and step field follows them. The hide
            // picture is left out, so the panel can always be closed.
            foreach (Control c in new Control[] { this.textBox_dir, this.textBox_fileTag, this.textBox_saveFileName, this.button_saveDir, this.panel_manual, this.panel_program, this.button_start }.Concat(this.radioButton_mode))
            {
                c.Enabled = enable;
            }
            // Disabling keeps the bar and the state line, so progress stays visible during a run.
            if (enable)
            {
                this.progressBar_loading.Value = 0;
                this.label_state.Text = "";
            }
        }

        public void OpenSetting(bool sync, McsDevice.DeviceModel model, bool unlocked)
        {
            // "." as decimal separator for the ini values and the command frames.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            this.isSync = sync;
            this.isResetting = false;
            this.enableControl(true);
            this.button_start.Text = "Start";
            // The cast requires this panel to sit on a WinFrame.
            this.iniFile = ((WinFrame)base.FindForm()).setupIniFileName;
            // Ranges come before loading, so a stored value beyond them falls back to the maximum.
            decimal volt = unlocked ? 999.9m : modelVolt[(int)model];
            decimal amp = unlocked ? 999.9m : modelAmp[(int)model];
            this.numericUpDown_volt.Maximum = volt;
            this.numericUpDown_amp.Maximum = amp;
            this.label_volt.Text = "Voltage [ 0.0 - " + volt.ToString("0.0") + " V ]";
            this.label_amp.Text = "Current [ 0.0 - " + amp.ToString("0.0") + " A ]";
            for (int i = 0; i < 6; i++)
            {
                this.numericUpDown_prog[i, 0].Maximum = volt;
                this.numericUpDown_prog[i, 1].Maximum = amp;
                // The pulse limit is 9, 7 or 6, depending on the device flags.
                this.numericUpDown_prog[i, 4].Maximum = this.McsDev.hasPulse9 ? 9 : (this.McsDev.hasPulse7 ? 7 : 6);
            }
            // The sixth step is shown only with hasMode6, matching the 6 answers collectValues
            // then expects.
            this.panel_step[5].Visible = this.McsDev.hasMode6;
            this.loadMCSsetting(this.iniFile);
            this.loadMCSdir(this.iniFile);
            // Example: 2015-10-20 11:11:11 with tag "noTag" gives "2015_10_20_111111_noTag.csv".
            this.makeTime = DateTime.Now;
            this.protectPathText = this.makeTime.ToString("yyyy_MM_dd_HHmmss") + "_";
            this.textBox_fileTag.Text = "noTag";
            // If the tag was already "noTag", setting it raises no TextChanged, so this call
            // refreshes the name with the new date.
            this.textBox_fileTag_TextChanged(null, null);
            base.Show();
            base.BringToFront();
        }

        /// <summary>
        /// The fields still hold the running values; only a manual run can change them.
        /// </summary>
        public void OpenReSetting()
        {
            this.isResetting = true;
            this.enableControl(false);
            // enableControl(false) leaves the bar alone, so it is reset here.
            this.progressBar_loading.Value = 0;
            // For a PROGRAM run nothing can be changed, so Start stays disabled.
            this.panel_manual.Enabled = this.button_start.Enabled = this.runMode != McsDevice.Mode.PROGRAM;
            this.button_start.Text = "Modify";
            base.Show();
            base.BringToFront();
        }

        /// <summary>
        /// isStarted is cleared at once; doStop reads lastOpMode afterwards, which StopMcs keeps.
        /// </summary>
        public void Stop()
        {
            this.McsDev.StopMcs();
            this.McsDev.isStarted = false;
        }

        public void Pause()
        {
            this.McsDev.PauseMcs();
        }

        public void Resume()
        {
            this.McsDev.ResumeMcs();
        }

        private void loadMCSdir(string iniFile)
        {
            // Same order as P_BmsStarter.loadBMSdir: the MCS entry, the LOG entry of the option
            // ini, then the default log folder, created if absent.
            string iniValue = this.inicls.GetIniValue("Saving Dir", "MCS", iniFile);
            string iniValue2 = this.inicls.GetIniValue("Saving Dir", "LOG", MainForm.optionIniPathName);
            // A saved folder counts only if it exists now; a stale path falls through to the next
            // choice.
            if (iniValue != "" && Directory.Exists(iniValue))
            {
                this.textBox_dir.Text = iniValue;
            }
            else if (iniValue2 != "" && Directory.Exists(iniValue2))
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

        private void saveMCSsetting(string iniFile)
        {
            // Stores the checked radio's index; loadMCSsetting maps "1" and "2" back, and anything
            // else to Restoration.
            this.inicls.SetIniValue("McsSetting", "Mode", Array.FindIndex(this.radioButton_mode, r => r.Checked).ToString(), iniFile);
            foreach (Control c in this.settingControls)
            {
                // Writes a number with the "." the en-US culture gives, a combo index, or "1"/"0"
                // for a checkbox.
                string value = c is NumericUpDown ? ((NumericUpDown)c).Value.ToString() : (c is ComboBox ? ((ComboBox)c).SelectedIndex.ToString() : (((CheckBox)c).Checked ? "1" : "0"));
                this.inicls.SetIniValue("McsSetting", c.Name, value, iniFile);
            }
        }

        private void loadMCSsetting(string iniFile)
        {
            string mode = this.inicls.GetIniValue("McsSetting", "Mode", iniFile);
            this.radioButton_mode[mode == "1" ? 1 : (mode == "2" ? 2 : 0)].Checked = true;
            // Missing entries keep the field's value; a number outside the range falls back to the
            // field's Maximum, as in P_BmsStarter.
            foreach (Control c in this.settingControls)
            {
                string iniValue = this.inicls.GetIniValue("McsSetting", c.Name, iniFile);
                NumericUpDown n = c as NumericUpDown;
                try
                {
                    if (n != null)
                    {
                        n.Value = ExtendedMathClass.isDecimal(iniValue, n.Value);
                    }
                    else if (iniValue != "" && c is ComboBox)
                    {
                        ((ComboBox)c).SelectedIndex = iniValue == "1" ? 1 : 0;
                    }
                    else if (iniValue != "")
                    {
                        ((CheckBox)c).Checked = iniValue == "1";
                    }
                }
                catch
                {
                    n.Value = n.Maximum;
                }
            }
        }

        private static string hhmm(NumericUpDown hour, NumericUpDown min)
        {
            // Hour 1 and minute 5 give "01:05"; hour 99 gives "99:00".
            return hour.Value.ToString("00") + ":" + min.Value.ToString("00");
        }

        /// <summary>
        /// Program steps go out as modes 1 to 5, or 6 with hasMode6, each with method 0 (R) or 1 (D).
        /// </summary>
        private void collectValues()
        {
            this.runMode = (McsDevice.Mode)Array.FindIndex(this.radioButton_mode, r => r.Checked);
            if (this.runMode != McsDevice.Mode.PROGRAM)
            {
                // The values are copied into locals first, so the worker sends what the fields
                // held at Start and never reads the controls off the UI thread.
                float volt = (float)this.numericUpDown_volt.Value, amp = (float)this.numericUpDown_amp.Value;
                string time = hhmm(this.numericUpDown_hour, this.numericUpDown_min);
                this.sendValues = delegate { this.McsDev.SetManualValue(volt, amp, time); };
                this.ackCount = 3;
                return;
            }
            // Starting from null, each += adds one call, so invoking the delegate sends the steps
            // in order 1, 2, 3 and so on.
            this.sendValues = null;
            this.ackCount = this.McsDev.hasMode6 ? 6 : 5;
            // Disabled steps are sent too, with enable 0, because every step answers in okMode.
            for (int i = 0; i < this.ackCount; i++)
            {
                // Each iteration declares fresh locals, so each closure keeps its own step; step 3
                // sends mode 3.
                int mode = i + 1, method = this.comboBox_pMethod[i].SelectedIndex, enable = this.checkBox_pEnable[i].Checked ? 1 : 0;
                int pulse = (int)this.numericUpDown_prog[i, 4].Value, ah = (int)this.numericUpDown_prog[i, 5].Value;
                float volt = (float)this.numericUpDown_prog[i, 0].Value, amp = (float)this.numericUpDown_prog[i, 1].Value;
                string time = hhmm(this.numericUpDown_prog[i, 2], this.numericUpDown_prog[i, 3]);
                this.sendValues += delegate { this.McsDev.SetProgramValue(mode, method, volt, amp, time, pulse, enable, ah); };
            }
        }

        private void button_start_Click(object sender, EventArgs e)
        {
            // Nothing is saved or sent while the folder is missing.
            if (!Directory.Exists(this.textBox_dir.Text))
            {
                MessageBox.Show("Folder does not exist.\n\nFirst, Create the folder.\n\n" + this.textBox_dir.Text, "Confirm", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Saving before the run keeps the values for next time even if the run fails.
            this.saveMCSsetting(this.iniFile);
            // Clears a stop left over from an earlier hide.
            this.forceToStop = false;
            this.collectValues();
            WinFrame frame = (WinFrame)base.FindForm();
            if (this.isResetting)
            {
                this.enableControl(false);
                // The reset path waits at most 16 × 250 ms = 4 s, within the 10000 ms given with
                // timeOut.
                frame.exThread.StartParameterThread(new ExtendedThread.ParamMethodInvoker(this.McsResetScenario), new MethodInvoker(this.timeOut), 10000, null);
                return;
            }
            if (this.isSync)
            {
                // The BMS start drives the rest through _StartClick, McsReadyScenario and
                // McsGoScenario; both logs get the same time and tag.
                this.readySyncControl(true);
                frame.bms.bmsStarter.OpenSetting(true, this.makeTime, this.textBox_fileTag.Text, false);
                return;
            }
            // Raised before the worker starts.
            this._startClick();
            this.enableControl(false);
            // The run waits at most 4 s for the setting answers, 2 s for the start and then pauses
            // 2 s, about 8 s in all, within the 10000 ms given with timeOut.
            frame.exThread.StartParameterThread(new ExtendedThread.ParamMethodInvoker(this.McsRunScenario), new MethodInvoker(this.timeOut), 10000, null);
        }

        /// <summary>
        /// Runs on the timer thread of WinFrame.exThread; the handlers run on the UI thread.
        /// </summary>
        private void timeOut()
        {
            // BeginInvoke queues the work on the UI thread without blocking the timer thread.
            base.BeginInvoke(new MethodInvoker(delegate
            {
                this.Hide();
                this._timeOut();
            }));
        }

        /// <summary>
        /// Polls every 250 ms, one bar tick per miss. False after tries misses or a hide.
        /// </summary>
        private bool waitFor(Func<bool> done, int tries)
        {
            // The worst case is tries × 250 ms. An answer is checked before forceToStop, so one
            // that arrives together with a stop still counts as true.
            for (int i = 0; i < tries; i++)
            {
                Thread.Sleep(250);
                if (done())
                {
                    return true;
                }
                if (this.forceToStop)
                {
                    return false;
                }
                // Invoke makes the worker wait for the UI update. The bar stops at Maximum 24,
                // which is 16 + 8 ticks.
                base.Invoke(new MethodInvoker(delegate
                {
                    if (this.progressBar_loading.Value < this.progressBar_loading.Maximum)
                    {
                        this.progressBar_loading.Value++;
                    }
                }));
            }
            return false;
        }

        private bool answered()
        {
            // Take limits the check to the answers expected, for example the first 3 for a manual
            // run. isSyncReady must also be set.
            return this.McsDev.okMode.Take(this.ackCount).All(ok => ok) && this.McsDev.isSyncReady;
        }

        private void fail(string msg, MethodInvoker raise)
        {
            // Hiding, logging and raising the event all happen on the UI thread, while the worker
            // waits.
            base.Invoke(new MethodInvoker(delegate
            {
                this.Hide();
                MainForm.addErrorLog("MCS", msg);
                raise();
            }));
        }

        /// <summary>
        /// Sends the values and waits up to 4 s for their answers; in sync it runs on the BMS
        /// worker thread, inside the 5 s P_BmsStarter allows for it.
        /// </summary>
        public bool McsReadyScenario()
        {
            // Each thread has its own culture, so the worker needs the same setting OpenSetting
            // gave the UI thread.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            this.McsDev.initSetting();
            this.sendValues();
            // 16 polls give the values up to 4 s to be answered.
            return this.waitFor(this.answered, 16);
        }

        public void McsGoScenario()
        {
            this.McsDev.StartMcs(this.runMode);
        }

        private void McsRunScenario(object data)
        {
            if (!this.McsReadyScenario())
            {
                this.fail("fail to receive a setting OK message", this._fail);
                return;
            }
            // The start is sent from the UI thread, as the BMS starter in sync also has it done.
            base.Invoke(new MethodInvoker(this.McsGoScenario));
            // 8 polls give the start answer up to 2 s.
            if (!this.waitFor(() => this.McsDev.isStarted, 8))
            {
                this.fail("fail to receive a start message", this._fail);
                return;
            }
            base.Invoke(new MethodInvoker(this.progressBar_full));
            // The full bar stays visible for 2 s before the panel hides.
            Thread.Sleep(2000);
            base.Invoke(new MethodInvoker(delegate
            {
                this.Hide();
                this._success();
            }));
        }

        private void McsResetScenario(object data)
        {
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            // initOkMode, not initSetting, which would clear isStarted of the running device.
            this.McsDev.initOkMode();
            this.sendValues();
            // A reset waits for the same answers as a run, with 16 polls over up to 4 s.
            if (!this.waitFor(this.answered, 16))
            {
                this.fail("fail to receive a resetting OK message", this._resettingFail);
                return;
            }
            base.Invoke(new MethodInvoker(delegate
            {
                this.Hide();
                this._success();
            }));
        }

        /// <summary>
        /// C# lets only the declaring class raise an event, so these public wrappers let
        /// P_BmsStarter raise this panel's events.
        /// </summary>
        public void _StartClick()
        {
            this._startClick();
        }

        public void _Success()
        {
            this._success();
        }

        public void _Fail()
        {
            this._fail();
        }

        /// <summary>
        /// A BMS failure after the MCS got its values: the MCS is stopped too.
        /// </summary>
        public void _Stop()
        {
            this.McsDev.StopMcs();
            this._stop();
        }

        public void progressBar_full()
        {
            // Fills the bar at once, whatever ticks the polls reached.
            this.progressBar_loading.Value = this.progressBar_loading.Maximum;
        }

        /// <summary>
        /// True locks the fields while the BMS starter is set in sync; false (the BMS starter
        /// hidden) lets them be changed again.
        /// </summary>
        public void readySyncControl(bool ready)
        {
            this.enableControl(!ready);
            // In sync, the state line tells the user that the run goes on from the BMS window.
            this.label_state.Text = ready ? "Set and start the BMS" : "";
        }

        private void pictureBox_hide_Click(object sender, EventArgs e)
        {
            // A running scenario takes its failure path at its next poll.
            this.forceToStop = true;
            this.Hide();
            this._hide();
            // In sync, closing this panel also closes the visible BMS starter through its own hide
            // handler.
            if (this.isSync && ((WinFrame)base.FindForm()).bms.bmsStarter.Visible)
            {
                ((WinFrame)base.FindForm()).bms.bmsStarter.pictureBox_hide_Click(null, null);
            }
        }

        private void radioButton_mode_CheckedChanged(object sender, EventArgs e)
        {
            // Index 2 (Program) shows the step grid; the other modes show the manual fields.
            this.panel_program.Visible = this.radioButton_mode[2].Checked;
            this.panel_manual.Visible = !this.radioButton_mode[2].Checked;
        }

        private void textBox_fileTag_TextChanged(object sender, EventArgs e)
        {
            // Nothing until OpenSetting has set the date part of the name.
            if (this.protectPathText == null)
            {
                return;
            }
            string tag = this.textBox_fileTag.Text;
            // Replaces the characters not allowed in Windows file names, plus '^', with '_', so
            // "a/b" becomes "a_b".
            foreach (char c in "^\\/:*?\"<>|")
            {
                tag = tag.Replace(c, '_');
            }
            if (tag != this.textBox_fileTag.Text)
            {
                // Re-enters this handler with the cleaned tag.
                this.textBox_fileTag.Text = tag;
                return;
            }
            // Listeners get only a cleaned tag, and no listener is needed.
            this._changedTag?.Invoke(tag);
            this.textBox_saveFileName.Text = this.protectPathText + tag + ".csv";
            // Putting the caret at the end keeps the end of a long name in view.
            this.textBox_saveFileName.Select(this.textBox_saveFileName.Text.Length, 0);
        }

        private void textBox_fileTag_Click(object sender, EventArgs e)
        {
            // Clears the placeholder tag on the first click, and keeps any tag the user typed.
            if (this.textBox_fileTag.Text == "noTag")
            {
                this.textBox_fileTag.Text = "";
            }
        }

        /// <summary>
        /// A box whose text was cleared goes back to its Minimum.
        /// </summary>
        private void numericUpDown_Validated(object sender, EventArgs e)
        {
            NumericUpDown n = (NumericUpDown)sender;
            if (string.IsNullOrEmpty(n.Text))
            {
                n.Value = n.Minimum;
                // When Value already equals Minimum, setting it changes nothing on screen, so the
                // text is written directly.
                n.Text = n.Minimum.ToString();
            }
        }

        /// <summary>
        /// As in P_BmsStarter: at 99 hours the minutes drop to 0, and 0:00 becomes 0:01.
        /// </summary>
        private void numericUpDown_hour_ValueChanged(object sender, EventArgs e)
        {
            // Both boxes use this handler. Hour 99 with minute 30 sets the minutes to 0, and 0:00
            // becomes 0:01.
            if (this.numericUpDown_hour.Value >= this.numericUpDown_hour.Maximum && this.numericUpDown_min.Value > 0)
            {
                this.numericUpDown_min.Value = 0;
            }
            if (this.numericUpDown_hour.Value == 0 && this.numericUpDown_min.Value == 0)
            {
                this.numericUpDown_min.Value = 1;
            }
        }

        private void button_saveDir_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // A folder that fails the write check is refused, and nothing is saved.
                if (!ExtendedFileClass.CheckDirWriteAccess(this.folderBrowserDialog1.SelectedPath))
                {
                    MessageBox.Show("Don't select system or program folder");
                }
                else
                {
                    this.textBox_dir.Text = this.folderBrowserDialog1.SelectedPath;
                    // Saved at once under MCS, the entry loadMCSdir tries first.
                    this.inicls.SetIniValue("Saving Dir", "MCS", this.textBox_dir.Text, this.iniFile);
                }
            }
        }

        private void textBox_dir_TextChanged(object sender, EventArgs e)
        {
            // Putting the caret at the end keeps the end of a long path in view.
            this.textBox_dir.Select(this.textBox_dir.Text.Length, 0);
        }
    }
}
