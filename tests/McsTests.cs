/*
 * Drives McsPanel inside live WinFrame windows connected to the receiver that TestKit.LiveFrame
 * provides. The tests cover the connection choice, restoration, discharge and program runs with
 * autosave and the final CSV, pausing and modifying a run, error codes, USB removal, logs reopened
 * as charts and reports, packet reassembly, checksums, and the parserCommand branches. Connected
 * and Start bring a window to a running state through the same handlers a user would press.
 * Elapsed moves the receiver's run clock forward, and Close stops any run and drains pending USB
 * events before closing. Each run writes into its own folder from TempDir.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using IntegratedMonitor;
using UsbLibrary;
using Xunit;
using Mode = IntegRecvForUsb.McsDevice.DeviceModel;

public class McsTests
{
    static T F<T>(object o, string name) => TestKit.Field<T>(o, name);
    static string Text(object o, string name) => F<Control>(o, name).Text;
    static string Msg(McsPanel p) => Text(p.msgBox, "label_msg");
    /// <summary>
    /// The frames' checksum is the low byte of the sum of character codes, as two upper-case hex
    /// digits. For example, "30,2," is 51+48+44+50+44 = 237, which gives ED.
    /// </summary>
    static string Sum(string s) => (s.Sum(c => (int)c) & 0xFF).ToString("X2");

    static string TempDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "mcs_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    static string Read(string path)
    {
        // A missing file, or one still being written, reads as empty so that polling loops simply
        // try again.
        try { return File.ReadAllText(path); } catch (IOException) { return ""; }
    }

    /// <summary>The live window after the MCS answered its model, serial and modes, as a connection leaves it.</summary>
    static WinFrame Connected()
    {
        WinFrame f = TestKit.LiveFrame();
        f.mcs.McsDev.getModelName();
        f.mcs.McsDev.getSerial();
        f.mcs.McsDev.getProgMode6();
        // Waits up to 5 s for all three answers, and leaves the window connected but with no run
        // started.
        TestKit.PumpUntil(() => f.mcs.McsDev.hasModelName && f.mcs.McsDev.hasSerialNo && f.mcs.McsDev.hasMode6, 5);
        return f;
    }

    /// <summary>Start on the toolbar, the method (0 restoration, 1 discharge, 2 program) and values, Start; waits for the run.</summary>
    static McsPanel Start(WinFrame f, int method, string dir, Action<P_McsStarter> set)
    {
        McsPanel p = f.mcs;
        // Handlers are invoked directly with null or empty arguments, so they must not depend on
        // the sender or event data.
        TestKit.Call(p, "toolStripButton_start_MouseUp", null, null);
        P_McsStarter s = p.mcsStarter;
        Assert.True(s.Visible);
        F<RadioButton[]>(s, "radioButton_mode")[method].Checked = true;
        s.textBox_dir.Text = dir;
        set(s);
        TestKit.Call(s, "button_start_Click", null, EventArgs.Empty);
        // The run counts as started once the toolbar is enabled again and baseDataTable exists.
        TestKit.PumpUntil(() => F<ToolStrip>(p, "toolStrip_controls").Enabled && p.baseDataTable != null, 10);
        Assert.True(p.McsDev.isStarted);
        return p;
    }

    static void Manual(P_McsStarter s, int hour, int min)
    {
        // Sets a manual run time of hour:min. Manual(s, 1, 0) gives a one-hour run, and Manual(s,
        // 2, 30) shows as 02:30:00 on the panel.
        F<NumericUpDown>(s, "numericUpDown_min").Value = min;
        F<NumericUpDown>(s, "numericUpDown_hour").Value = hour;
    }

    /// <summary>
    /// The receiver object behind the port's SpecifiedDevice. Its elapsed and paused fields drive
    /// and reflect the run clock.
    /// </summary>
    static object Receiver(WinFrame f) => F<object>(F<UsbHidPort>(f, "usb").SpecifiedDevice, "receiver");
    static void Elapsed(WinFrame f, int seconds) => TestKit.SetField(Receiver(f), "elapsed", seconds);
    static string Saved(McsPanel p, string dir) => Path.Combine(dir, p.mcsStarter.textBox_saveFileName.Text);

    /// <summary>Stops a run and lets the last USB events in before closing: a closed window would box them as "IsHandleCreated!".</summary>
    static void Close(WinFrame f)
    {
        if (f.mcs.McsDev.isStarted) f.mcs.mcsStarter.Stop();
        for (int i = 0; i < 25; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        f.Close();
    }

    [Fact]
    public void ConnectionChoiceConnectsByBluetoothAndByFixedLine()
    {
        WinFrame f = TestKit.LiveFrame();
        McsPanel p = f.mcs;
        var choice = F<P_McsConnecter>(p, "mcsConnecter");
        Assert.True(choice.Visible);
        // The receiver's firmware version arrives without being asked for, shortly after the
        // window opens.
        TestKit.PumpUntil(() => p.McsDev.IRFirmVer != "", 3);
        Assert.Equal("1.2", p.McsDev.IRFirmVer);
        foreach (var way in new[] { "blue:Bluetooth", "line:Fixed-Line" })
        {
            // initDevice resets the device so that each way connects from scratch. label_conn is
            // cleared so the wait only sees the new answer.
            p.McsDev.initDevice();
            F<Label>(p, "label_conn").Text = "";
            choice.ShowConnectionChoice();
            TestKit.Call(choice, "button_" + way.Split(':')[0] + "_Click", null, EventArgs.Empty);
            TestKit.PumpUntil(() => Text(p, "label_conn") != "", 12);
            Assert.Equal(way.Split(':')[1], Text(p, "label_conn"));
            Assert.False(choice.Visible);
        }
        // The model and serial shown are the receiver's answers, with the model mapped to
        // Mcs1007F.
        Assert.Equal(Mode.Mcs1007F, p.McsDev.Model);
        Assert.Equal("MCS-1007F F7S0001", Text(p, "label_mcsModel") + " " + Text(p, "label_serial"));
        Close(f);
    }

    [Fact]
    public void RestorationRunAutosavesEvery15MinutesAndSavesTheReportedRowsOnStop()
    {
        string dir = TempDir();
        WinFrame f = Connected();
        McsPanel p = Start(f, 0, dir, s => Manual(s, 1, 0));
        string csv = Saved(p, dir), temp = Path.Combine(dir, "_temp", Path.GetFileName(csv));
        // Rows are autosaved to a copy under _temp beside the final file. The first row appears
        // within 3 s.
        TestKit.PumpUntil(() => Read(temp).Contains(",0,25,1,"), 3);
        // Setting elapsed to 898 s puts the next reports at the 900 s mark (15 minutes), whose row
        // must reach the autosave. The progress bar counts seconds, so it reads 900 or 901.
        Elapsed(f, 898);
        TestKit.PumpUntil(() => Read(temp).Contains(",900,"), 5);
        Assert.Equal("Restoration", Text(p, "label_valueMethod"));
        Assert.InRange(F<ProgressBar>(p, "progressBar1").Value, 900, 901);
        Assert.StartsWith("00:15:0", Text(p, "label_valueTimeElapsed"));
        TestKit.Call(p, "toolStripButton_stop_Click1", F<ToolStripButton>(p, "toolStripButton_stop"), EventArgs.Empty);
        // Stop writes the final CSV and removes the _temp copy.
        TestKit.PumpUntil(() => Read(csv) != "" && !File.Exists(temp), 3);
        string[] rows = File.ReadAllLines(csv);
        // The file has one line per table row and no header. Field 9 is elapsed seconds (0, 1, …,
        // 900), and a restoration row has 14 fields.
        Assert.Equal(p.baseDataTable.Rows.Count, rows.Length);
        Assert.Equal(new[] { "0", "1" }, rows.Take(2).Select(r => r.Split(',')[9]));
        Assert.Contains(rows, r => r.Split(',')[9] == "900");
        Assert.Equal(14, rows[0].Split(',').Length);
        Assert.Equal("Restoration has been terminated", Msg(p));
        Assert.False(p.McsDev.isStarted);
        Close(f);
    }

    [Fact]
    public void ProgramRunShowsItsStepsAsSegmentsAndStopsAtTheSetTime()
    {
        string dir = TempDir();
        WinFrame f = Connected();
        McsPanel p = Start(f, 2, dir, s =>
        {
            var prog = F<NumericUpDown[,]>(s, "numericUpDown_prog");
            for (int i = 0; i < 6; i++)
            {
                F<CheckBox[]>(s, "checkBox_pEnable")[i].Checked = i < 2;
                // Only steps 1 and 2 are enabled, with methods 0 and 1, and each step gets column
                // 2 = 0 and column 3 = 1. The run shows this as a one-minute restoration followed
                // by a one-minute discharge.
                F<ComboBox[]>(s, "comboBox_pMethod")[i].SelectedIndex = Math.Min(i, 1);
                prog[i, 2].Value = 0;
                prog[i, 3].Value = 1;
            }
        });
        // From 57 s, the first step ends at 60 s and adds the segment 1-R>2-D. From 117 s, the
        // program ends at 120 s and stops by itself, and its last row has 16 fields with elapsed
        // 120.
        Elapsed(f, 57);
        TestKit.PumpUntil(() => p.PModeList.Count == 1, 5);
        Assert.Equal("1-R>2-D", p.PModeList[0].modeStr);
        Assert.Equal("Prog.Discharge", Text(p, "label_valueMethod"));
        Elapsed(f, 117);
        TestKit.PumpUntil(() => !p.McsDev.isStarted, 6);
        Assert.Equal(new[] { "1-R>2-D", "2-D>END" }, p.PModeList.Select(m => m.modeStr));
        Assert.Equal("Program has been terminated", Msg(p));
        TestKit.PumpUntil(() => Read(Saved(p, dir)) != "", 3);
        string last = File.ReadAllLines(Saved(p, dir)).Last();
        Assert.Equal(16, last.Split(',').Length);
        Assert.Equal("120", last.Split(',')[9]);
        Close(f);
    }

    [Fact]
    public void ErrorCodeStopsTheRunWithItsMessageAndOtherCodesAreIgnored()
    {
        string dir = TempDir();
        WinFrame f = Connected();
        McsPanel p = Start(f, 1, dir, s => Manual(s, 1, 0));
        // An unknown code such as 999 leaves the run going. Code 205 stops it within the call,
        // shows getErrMsg's text for that code, and the log is still saved.
        f.parserCommand("$MCS,ER,999,00\r\n");
        Assert.True(p.McsDev.isStarted);
        f.parserCommand("$MCS,ER,205,00\r\n");
        Assert.False(p.McsDev.isStarted);
        Assert.Equal(p.msgBox.getErrMsg("205"), Msg(p));
        TestKit.PumpUntil(() => Read(Saved(p, dir)) != "", 3);
        Assert.NotEqual("", Read(Saved(p, dir)));
        Close(f);
    }

    [Fact]
    public void StopBeforeTheFirstReportEndsTheRunWithAnEmptyChart()
    {
        WinFrame f = Connected();
        McsPanel p = f.mcs;
        // A discharge is marked started before any row has arrived. Stop must still end it,
        // disable the stop button and name the method in the message.
        p.McsDev.lastOpMode = IntegRecvForUsb.McsDevice.Mode.DISCHARGE;
        p.McsDev.isStarted = true;
        TestKit.Call(p, "toolStripButton_stop_Click1", F<ToolStripButton>(p, "toolStripButton_stop"), EventArgs.Empty);
        Assert.False(p.McsDev.isStarted || F<ToolStripButton>(p, "toolStripButton_stop").Enabled);
        Assert.Equal("Discharge has been terminated", Msg(p));
        Close(f);
    }

    [Fact]
    public void DischargeRunPausesResumesAndTakesNewValues()
    {
        string dir = TempDir();
        WinFrame f = Connected();
        McsPanel p = Start(f, 1, dir, s => Manual(s, 1, 0));
        var pause = F<ToolStripButton>(p, "toolStripButton_pause");
        // Checked is set before the handler is called, as a click would set it, so the handler
        // sees the new state. While paused, both stop and start are disabled. After resuming, new
        // rows arrive again.
        pause.Checked = true;
        TestKit.Call(p, "toolStripButton_pause_Click", pause, EventArgs.Empty);
        TestKit.PumpUntil(() => F<bool>(Receiver(f), "paused"), 2);
        Assert.True(F<bool>(Receiver(f), "paused"));
        Assert.False(F<ToolStripButton>(p, "toolStripButton_stop").Enabled || F<ToolStripButton>(p, "toolStripButton_start").Enabled);
        pause.Checked = false;
        TestKit.Call(p, "toolStripButton_pause_Click", pause, EventArgs.Empty);
        int rows = p.baseDataTable.Rows.Count;
        TestKit.PumpUntil(() => p.baseDataTable.Rows.Count > rows, 3);
        Assert.True(p.baseDataTable.Rows.Count > rows);

        // Opening the starter during a run turns Start into Modify. The new volts and time reach
        // the running device without stopping it.
        TestKit.Call(p, "toolStripButton_start_MouseUp", null, null);
        Assert.Equal("Modify", F<Button>(p.mcsStarter, "button_start").Text);
        F<NumericUpDown>(p.mcsStarter, "numericUpDown_volt").Value = 22.5m;
        Manual(p.mcsStarter, 2, 30);
        TestKit.Call(p.mcsStarter, "button_start_Click", null, EventArgs.Empty);
        TestKit.PumpUntil(() => Text(p, "label_valueSetVolt") == "22.5" && Text(p, "label_valueTimeElapsed").EndsWith(" / 02:30:00"), 6);
        Assert.Equal("22.5", Text(p, "label_valueSetVolt"));
        Assert.EndsWith(" / 02:30:00", Text(p, "label_valueTimeElapsed"));
        Assert.True(p.McsDev.isStarted);
        Close(f);
    }

    [Fact]
    public void UsbRemovalStopsTheRunAndLocksTheControls()
    {
        string dir = TempDir();
        WinFrame f = Connected();
        McsPanel p = Start(f, 0, dir, s => Manual(s, 1, 0));
        // Unplug takes effect within the call: the run stops, the toolbar is locked, and the rows
        // gathered so far are still saved.
        StandInReceiver.Unplug();
        Assert.False(p.McsDev.isStarted);
        Assert.False(F<ToolStrip>(p, "toolStrip_controls").Enabled);
        Assert.Equal("Usb cable was removed.", Msg(p));
        TestKit.PumpUntil(() => Read(Saved(p, dir)) != "", 3);
        Assert.NotEqual("", Read(Saved(p, dir)));
        Close(f);
    }

    // Logs as the runs write them: restoration 14 fields, program 16 (two 1-minute steps, R then D).
    static string Log(bool program)
    {
        string path = Path.Combine(TempDir(), program ? "2026_01_02_103000_prog.csv" : "2026_01_02_100000_rest.csv");
        var text = new StringBuilder();
        for (int t = 0; t <= 120; t++)
        {
            int step = t < 60 ? 1 : 2;
            // There are 121 rows, t = 0 to 120. Field 2 is the step (1 before 60 s, 2 from then
            // on, and 0 for restoration), field 7 rises from 25.00 by 0.02 per second, and field 9
            // is t. A program row's field 13 is the step minus 1.
            text.Append("2026-01-02,10:00:00," + (program ? step : 0) + ",0,028.0,005.0,00:02," + (25 + t * 0.02).ToString("0.00") + ",5.00," + t + ",25,"
                + (program ? "3,0," + (step - 1) + ",0,00:01" : "1,0,0") + "\r\n");
        }
        File.WriteAllText(path, text.ToString());
        return path;
    }

    static WinFrame LogWindow(string path)
    {
        var w = new WinFrame(path, 0);
        w.Show();
        // The report button is enabled once the log has loaded.
        TestKit.PumpUntil(() => F<ToolStripButton>(w.mcs, "toolStripButton_report").Enabled, 5);
        return w;
    }

    [Fact]
    public void LogWindowsChartBothLogKindsAndOpenAProgramStepAlone()
    {
        WinFrame w = LogWindow(Log(false));
        // Each of the 121 rows becomes a point, and the 120 s span shows as 00:02:00 for both the
        // elapsed and the set time.
        Assert.Equal(121, w.mcs.baseSeries[0].Points.Count);
        Assert.Equal("Restoration", Text(w.mcs, "label_valueMethod"));
        Assert.Equal("00:02:00 / 00:02:00", Text(w.mcs, "label_valueTimeElapsed"));
        Assert.False(F<ToolStripDropDownButton>(w.mcs, "toolStripDropDownButton_pChart").Visible);
        w.Close();

        w = LogWindow(Log(true));
        Assert.Equal("Program", Text(w.mcs, "label_valueMethod"));
        Assert.Equal(new[] { "1-R>2-D", "2-D>END" }, w.mcs.pModeList.Select(m => m.modeStr));
        Assert.True(F<ToolStripDropDownButton>(w.mcs, "toolStripDropDownButton_pChart").Visible);
        // The handler is the step-1 one but receives the step-2 item as sender, so the sender
        // picks the step. The new window charts rows t = 60 to 120, which is 61 points.
        TestKit.Call(w.mcs, "toolStripMenuItem_p1_Click", F<ToolStripMenuItem>(w.mcs, "toolStripMenuItem_p2"), EventArgs.Empty);
        WinFrame step = Application.OpenForms.OfType<WinFrame>().Last();
        TestKit.PumpUntil(() => F<ToolStripButton>(step.mcs, "toolStripButton_report").Enabled, 5);
        Assert.Equal(61, step.mcs.baseSeries[0].Points.Count);
        Assert.Equal("00:01:01 / 00:01:00", Text(step.mcs, "label_valueTimeElapsed"));
        step.Close();
        w.Close();
    }

    [Fact]
    public void ReportShowsTheChartPictureAndOneTableRowPerStep()
    {
        WinFrame w = LogWindow(Log(true));
        TestKit.Call(w.mcs, "toolStripButton_report_Click", null, EventArgs.Empty);
        var info = F<P_PrintInfo>(w.mcs, "printInfo");
        Assert.True(info.Visible);
        // The test date is formatted in the culture Program kept from startup, and matches the
        // time in the log's file name rather than the rows.
        var original = (System.Globalization.CultureInfo)typeof(WinFrame).Assembly.GetType("IntegratedMonitor.Program").GetField("originalCultureInfo").GetValue(null);
        Assert.Equal(new DateTime(2026, 1, 2, 10, 30, 0).ToString(original), info.textBox_testDate.Text);
        TestKit.Call(info, "button1_Click", null, EventArgs.Empty);
        P_Report report = Application.OpenForms.OfType<P_Report>().Last();
        DataTable table = F<DataSet>(report, "DataSet1").Tables["MCS_CHART"];
        // There is one row per program step. For example, step 2's field 7 runs from 26.20 at t =
        // 60 to 27.40 at t = 120, which gives 27.4 and 26.2.
        Assert.Equal(new[] { "1|Restoration|0|00:01:00|00:00:59|28.0|26.2|25.0|5.0|0.1|25|00:02:00", "2|Discharge|0|00:01:00|00:01:01|28.0|27.4|26.2|5.0|-0.1|25|00:02:00" },
            table.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Take(12))));
        var viewer = F<object>(report, "reportViewer1");
        object local = viewer.GetType().GetProperty("LocalReport").GetValue(viewer);
        // The chart picture reaches the report as a base64 parameter. More than 1000 decoded bytes
        // means a real image was rendered.
        string img = (string)local.GetType().GetMethod("GetValue", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(local, new object[] { "Param_img" });
        Assert.True(Convert.FromBase64String(img).Length > 1000);
        report.Close();
        w.Close();
    }

    [Fact]
    public void AFileThatIsNotAnMcsLogIsRefusedWithTheCodesMessage()
    {
        var seen = new List<string>();
        Timer timer = TestKit.Boxes(seen);
        string dir = TempDir();
        // Lines with too few fields give Wrong file type, and 14-field lines that are not data
        // give Incorrect format. Either way the window closes itself.
        foreach (string text in new[] { "a,b,c\r\n1,2,3\r\n1,2,3\r\n", string.Concat(Enumerable.Repeat("date,time,mode,pulse,v,a,t,v,a,s,c,m,f,p\r\n", 3)) })
        {
            string path = Path.Combine(dir, seen.Count + ".csv");
            File.WriteAllText(path, text);
            var w = new WinFrame(path, 0);
            w.Show();
            TestKit.PumpUntil(() => w.IsDisposed, 5);
            Assert.True(w.IsDisposed);
        }
        timer.Stop();
        Assert.Equal(new[] { "Wrong file type", "Incorrect format" }, seen);
    }

    [Fact]
    public void PacketsAreReassembledAcrossReportsAndCheckedBeforeParsing()
    {
        WinFrame f = TestKit.LiveFrame();
        McsPanel p = f.mcs;
        string b3 = "$MCS,B3,MCS-1005G," + Sum("B3,MCS-1005G,") + "\r\n", bad = "$MCS,B7,1,00\r\n";
        // Reports carry 63 text bytes each; the model frame runs across the first boundary.
        string text = new string('x', 50) + b3 + bad + "$SER,82,9.9," + Sum("82,9.9,") + "\r\n";
        // Each 65-byte report carries up to 63 text bytes from index 2. The 50 filler bytes push
        // the B3 frame across the first boundary, so frames must be joined across reports before
        // they are parsed.
        for (int i = 0; i < text.Length; i += 63)
        {
            byte[] report = new byte[65];
            Encoding.ASCII.GetBytes(text.Substring(i, Math.Min(63, text.Length - i))).CopyTo(report, 2);
            TestKit.Call(f, "ReceivedUsbPacketPasing", report);
        }
        Assert.Equal(Mode.Mcs1005, p.McsDev.Model);
        // The B7 frame's checksum is wrong, so hasMPD stays false while the frames on either side
        // still apply.
        Assert.False(p.McsDev.hasMPD);
        Assert.Equal("9.9", p.McsDev.IRFirmVer);
        // A BMS frame's sum excludes the comma before the checksum, while SER and MCS frames
        // include it. An unknown prefix fails even with a correct sum.
        Func<string, bool> match = s => (bool)TestKit.Call(f, "matchCheckSum", s);
        Assert.True(match("$BMS,SR,1,003,0207," + Sum("SR,1,003,0207") + "\r\n"));
        Assert.False(match("$BMS,SR,1,003,0207," + Sum("SR,1,003,0207,") + "\r\n"));
        Assert.True(match("$SER,30,2," + Sum("30,2,") + "\r\n"));
        Assert.False(match("$XYZ,30,2," + Sum("30,2,") + "\r\n"));
        Assert.False(match(bad));
        Close(f);
    }

    [Fact]
    public void ParserCommandBranchesOfMcsAndSer()
    {
        WinFrame f = TestKit.LiveFrame();
        McsPanel p = f.mcs;
        var dev = p.McsDev;
        // An S1 serial goes to both the MCS panel and the BMS device.
        f.parserCommand("$MCS,S1,F7S0042,00");
        Assert.Equal("F7S0042", Text(p, "label_serial"));
        Assert.Equal("F7S0042", f.bms.BmsDev.serialNo);
        f.parserCommand("$MCS,B0,2026-01-02,10:00:00,0,0,028.0,005.0,01:00,12.34,0.25,5,-3,1,0,0,00");
        Assert.Equal("12.3 V / 0.0 A / -3 C", Text(p, "label_valueMaxMinVolt"));
        // The model name MPD-1007 maps to Mcs1007H.
        f.parserCommand("$MCS,B3,MPD-1007,00");
        Assert.Equal(Mode.Mcs1007H, dev.Model);
        f.parserCommand("$MCS,E3,5,00");
        Assert.True(dev.okMode[4] && dev.isSyncReady);
        // SER 20 clears sync readiness, the model name and every mode flag.
        f.parserCommand("$SER,20,1,00");
        Assert.False(dev.isSyncReady || dev.hasModelName || dev.okMode.Any(m => m));
        // A B5 with the pulse field set to 9 sets hasMode6 and hasPulse9 but not hasPulse7. A B7
        // of 1 then sets both hasPulse7 and hasMPD.
        f.parserCommand("$MCS,B5,6,1,1,1,1,1,1,9,0,00");
        Assert.True(dev.hasMode6 && dev.hasPulse9 && !dev.hasPulse7);
        f.parserCommand("$MCS,B6,24,00");
        f.parserCommand("$MCS,B7,1,00");
        Assert.True(dev.hasPulse7 && dev.hasMPD);
        // A B5 reply without the pulse field (fewer than eleven fields) means no pulse 7, and no parse error.
        var seen = new List<string>();
        Timer boxes = TestKit.Boxes(seen);
        f.parserCommand("$MCS,B5,6,1,1,1,1,1,1,00");
        boxes.Stop();
        Assert.Empty(seen);
        Assert.True(dev.hasMode6 && !dev.hasPulse7);
        // Once six modes are reported, sync readiness waits for mode 6. Earlier, with no mode 6,
        // an E3 for mode 5 was enough.
        f.parserCommand("$MCS,E3,5,00");
        Assert.True(dev.okMode[4] && !dev.isSyncReady);
        f.parserCommand("$MCS,E3,6,00");
        Assert.True(dev.okMode[5] && dev.isSyncReady);
        // SER 30 with 0 and SER 40 with 1 leave a serial link up with Bluetooth marked as failed.
        f.parserCommand("$SER,30,0,00");
        f.parserCommand("$SER,40,1,00");
        Assert.True(dev.isBTfail && dev.isSerialConnected && !dev.isBTconnected);

        // Bluetooth lost during a run: one retry at once, and the receiver's "connected" ends the cycle.
        dev.isStarted = true;
        f.parserCommand("$SER,31,00");
        Assert.Equal(1, p.BtRetryCount);
        Assert.StartsWith("Attempting to reconnect Bluetooth", Msg(p));
        Assert.True(f.timer_btConnTry.Enabled);
        TestKit.PumpUntil(() => dev.isBTconnected, 3);
        Assert.True(dev.isBTconnected);
        Assert.False(p.msgBox.Visible || f.timer_btConnTry.Enabled);
        Assert.Equal(0, p.BtRetryCount);
        Close(f);
    }

    [Fact]
    public void CsvTypeCheckWantsThreeLinesOf14FieldsOrMoreBlankLinesAside()
    {
        // A 14-field data row. The third case appends two fields to reach 16 and is still
        // accepted.
        string dir = TempDir(), row = "2026-01-02,10:00:00,0,0,028.0,005.0,00:02,25.00,5.00,0,25,1,0,0\r\n";
        var p = new McsPanel(Path.Combine(dir, "x.csv"), false, 0);
        Func<string, bool> check = text =>
        {
            string path = Path.Combine(dir, Guid.NewGuid() + ".csv");
            File.WriteAllText(path, text);
            return p._CsvFileType(path);
        };
        Assert.True(check(row + row + row));
        Assert.True(check("\r\n" + row + row));
        Assert.True(check(row + row + row.Replace("\r\n", ",0,00:01\r\n")));
        // Two rows alone fail, and so does a short line among three. A leading blank line plus two
        // rows passes, while a missing file returns false rather than throwing.
        Assert.False(check(row + row));
        Assert.False(check(row + "a,b,c\r\n" + row));
        Assert.False(p._CsvFileType(Path.Combine(dir, "missing.csv")));
    }
}
