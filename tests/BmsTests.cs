/*
 * Drives the BMS part of the monitor through its own windows: a live WinFrame fed by
 * StandInReceiver, and log windows opened on workbooks written by a run or built here with
 * ExcelClass. The helpers build on each other. Setting fills the starter. Running skips the start
 * handshake. Row pushes one voltage per cell and asks for a table row. Log writes a Rawdata3
 * workbook. Saved polls for a finished file. Private members are reached by name through
 * TestKit.Field and TestKit.Call, and every wait is a TestKit.PumpUntil with a time limit. A run
 * that talked to the receiver is closed through Close so its late packets are handled first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using IntegratedMonitor;
using LanroRel;
using UsbLibrary;
using Xunit;

public class BmsTests
{
    /// <summary>
    /// Fields are looked up by their name as a string, so a field renamed in a control fails here
    /// at run time, not at compile time.
    /// </summary>
    static T F<T>(object o, string name) => TestKit.Field<T>(o, name);
    static DataGridView Grid(BmsMonitorControl b) => F<DataGridView>(b, "dataGridView1");
    static string Head(DataGridView g, int row) => g.Rows[row].HeaderCell.Value.ToString();
    /// <summary>
    /// Empty cells come back as null rather than "". A five-cell first row reads "2.06".."2.10",
    /// then Sum "10.40" and Avg "2.08".
    /// </summary>
    static string[] Cells(DataGridView g, int row) => g.Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString()).ToArray();
    static string Msg(Control box) => F<Label>(box, "label_msg").Text;
    /// <summary>
    /// PerformClick runs the item's own click handlers, so the code under test reacts as it would
    /// to a user.
    /// </summary>
    static void Click(object o, string button) => F<ToolStripItem>(o, button).PerformClick();

    static string TempDir()
    {
        // The "N" Guid gives each call its own folder, so logs from different tests never share a
        // name.
        string dir = Path.Combine(Path.GetTempPath(), "bms_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>A Rawdata3 log as saveBmsLog writes it: "full/alarm/id/ch" and the cell numbers, then a row every 3 minutes.</summary>
    static string Log(string dir, int cells, int rows, bool memo, int blankRow = -1)
    {
        // Column F0 holds the header text and then the times, and F1..Fcells hold the cell numbers
        // and then the voltages, so a column index equals its cell number.
        var t = new DataTable("Rawdata3");
        for (int c = 0; c <= cells; c++) t.Columns.Add("F" + c);
        t.Rows.Add(new[] { "2.10/1.80/7/0" }.Concat(Enumerable.Range(1, cells).Select(c => c.ToString())).ToArray());
        for (int r = 0; r < rows; r++)
            t.Rows.Add(new[] { (r / 20).ToString("00") + ":" + (r * 3 % 60).ToString("00") }.Concat(Enumerable.Range(1, cells).Select(c => (2.10 - 0.01 * r * (c % 4)).ToString("0.00"))).ToArray());
        // The +1 skips the header row, and the indexes need no shift because column 0 is the time.
        if (blankRow >= 0) t.Rows[blankRow + 1][4] = t.Rows[blankRow + 1][29] = "";   // cells 4 and 29 not read
        // The Info1 sheet holds the memo rows. Saved waits for this sheet, so a log written
        // without a memo never counts as saved.
        var info = new DataTable("Info1");
        info.Columns.Add("A"); info.Columns.Add("B");
        info.Rows.Add("1", "first memo");
        // The cell count and "_nomemo" in the name keep logs written into one folder apart.
        string path = Path.Combine(dir, "20240102_030405_B_" + cells + (memo ? "" : "_nomemo") + ".xls");
        new ExcelClass().SaveExcelCore(new object[] { path, memo ? new[] { t, info } : new[] { t }, true, false });
        return path;
    }

    static bool Saved(string path)
    {
        // Any exception, for example a file that is not there yet, counts as not saved, so
        // PumpUntil keeps polling instead of failing.
        try { return new ExcelClass().ExistsSheet(path, "Info1"); } catch { return false; }
    }

    static WinFrame LogWindow(string file, string file2 = null)
    {
        // One file opens a single log. Two files open an MCS csv and a BMS xls together, as a
        // synced run leaves them.
        var w = file2 == null ? new WinFrame(file, 0) : new WinFrame(file, file2);
        w.Show();
        // The wait ends when the window has closed itself on a file it refused, or when its report
        // button is enabled.
        TestKit.PumpUntil(() => w.IsDisposed || F<ToolStripItem>(w.bms, "toolStripButton_report").Enabled, 10);
        return w;
    }

    /// <summary>The live window with the BMS settings opened by its Start button and filled in.</summary>
    static WinFrame Setting(string dir, int cells)
    {
        WinFrame f = TestKit.LiveFrame();
        // The start handler is called directly with null arguments to bring up the starter.
        TestKit.Call(f.bms, "toolStripButton_start_MouseUp", null, null);
        P_BmsStarter s = f.bms.bmsStarter;
        s.textBox_dir.Text = dir;
        s.textBox_fileTag.Text = "t" + cells;
        s.numericUpDown_cellnum.Value = cells;
        s.numericUpDown_setId.Value = 1;
        s.numericUpDown_hour.Value = 0;
        // A run length of 0 h 30 min.
        s.numericUpDown_min.Value = 30;
        // These limits come back later as "2.10" and "1.80" in the saved log's header and labels.
        s.numericUpDown_fullVolt.Value = 2.1m;
        s.numericUpDown_alarmVolt.Value = 1.8m;
        return f;
    }

    /// <summary>A run as the timer and the receiver drive it, without the start handshake: table made, cells known.</summary>
    static WinFrame Running(string dir, int min)
    {
        WinFrame f = Setting(dir, 2);
        // The starter is hidden because no handshake will close it.
        f.bms.bmsStarter.Hide();
        // Cells 1 and 2 are listed by hand, in place of the reply that would name the cells found.
        f.bms.BmsDev.cellNoList.AddRange(new[] { 1, 2 });
        // min is the run length in minutes: with Running(dir, 3), the row test ends the run at
        // tick 180.
        TestKit.Call(f.bms, "bmsStarter__startClick", 0, min, 2.1, 1.8);
        // Set by hand because no first readings arrive to set it.
        f.bms.BmsDev.isStarted = true;
        return f;
    }

    /// <summary>Lets the receiver's last packets in before the live window closes (mono runs them even after).</summary>
    static void Close(WinFrame f)
    {
        // The condition is never true, so this pumps messages for the whole limit before the
        // window closes.
        TestKit.PumpUntil(() => false, 1);
        f.Close();
    }

    /// <summary>
    /// Whether this adds a row depends on the tick and the write mode. Ticks 90 and 179 add nothing
    /// in the default three-minute mode.
    /// </summary>
    static void Row(BmsMonitorControl b, int tick, double v1, double v2)
    {
        b.BmsDev.PushVoltToArr(1, v1);
        b.BmsDev.PushVoltToArr(2, v2);
        b.addReportToDGV(tick);
    }

    [Fact]
    public void BmsRunFromStartToRowsAndStopSavesALogThatALogWindowReadsBack()
    {
        string dir = TempDir();
        WinFrame f = Setting(dir, 5);
        BmsMonitorControl b = f.bms;
        // Runs the real handshake with the receiver, which answers for all five cells.
        TestKit.Call(b.bmsStarter, "button_start_Click", null, EventArgs.Empty);
        TestKit.PumpUntil(() => b.BmsDev.isStarted && !b.bmsStarter.Visible, 20);
        DataGridView g = Grid(b);
        // The table keeps a "sound" row below the time rows, so one reading gives two rows.
        Assert.Equal(new[] { "00:00", "sound" }, new[] { Head(g, 0), Head(g, 1) });
        string[] first = Cells(g, 0);
        Assert.Equal(new[] { "2.06", "2.07", "2.08", "2.09", "2.10", "10.40", "2.08" }, first);
        Assert.Equal("5", b.label_cellCount.Text);
        // Three minutes later: the timer's count moved on as if they had passed.
        TestKit.SetField(b.BMSthTimer, "plusSec", 178);
        // Three rows: 00:00, 00:03 and the sound row.
        TestKit.PumpUntil(() => g.Rows.Count == 3, 5);
        Assert.Equal("00:03", Head(g, 1));
        // A memo typed into the cell info grid must come back from the saved log.
        F<DataGridView>(b, "dataGridView_cellInfo")[1, 0].Value = "memo a";
        string path = Path.Combine(dir, b.bmsStarter.textBox_saveFileName.Text);
        // Stopping the run saves the log. Saved then waits for its Info1 sheet.
        Click(b, "toolStripButton_stop");
        TestKit.PumpUntil(() => Saved(path), 10);
        Assert.False(b.BmsDev.isStarted);
        Assert.Equal("BMS has been terminated", Msg(b.msgBox));
        Close(f);

        WinFrame w = LogWindow(path);
        DataGridView lg = Grid(w.bms);
        // The sound row is not saved: the reopened table starts with two time rows.
        Assert.Equal(new[] { "00:00", "00:03" }, new[] { Head(lg, 0), Head(lg, 1) });
        Assert.Equal(first, Cells(lg, 0));
        // Set id 1 and channel 0 are read back from the header of the log.
        Assert.Equal(new[] { "2.10", "1.80", "1", "0" }, new[] { "label_fullVolt", "label_AlarmVolt", "label_bmsSetId", "label_bmsChannel" }.Select(n => F<Label>(w.bms, n).Text));
        Assert.Equal("memo a", F<DataGridView>(w.bms, "dataGridView_cellInfo")[1, 0].Value);
        w.Close();
    }

    [Fact]
    public void FewerCellsFoundThanAskedShowsTheFoundOnes()
    {
        // A static setting on the receiver, so it is put back to 100 in finally for the tests that
        // follow.
        StandInReceiver.CellsOnLine = 2;
        try
        {
            WinFrame f = Setting(TempDir(), 5);
            TestKit.Call(f.bms.bmsStarter, "button_start_Click", null, EventArgs.Empty);
            Control miss = F<Control>(f.bms, "missBox");
            TestKit.PumpUntil(() => miss.Visible, 15);
            // The message names the cells that answered, not the count that was asked for.
            Assert.Equal("The BMS found 2 of 5 cells.\n\nFound cells : 1, 2", Msg(miss));
            Assert.False(f.bms.BmsDev.isStarted);
            f.Close();
        }
        finally { StandInReceiver.CellsOnLine = 100; }
    }

    [Fact]
    public void SyncedRunStartsBothAndStopSavesBothLogsThatOpenInOneWindow()
    {
        string dir = TempDir();
        WinFrame f = TestKit.LiveFrame();
        // The model name, serial and mode-6 replies are all awaited before sync is pressed.
        f.mcs.McsDev.getModelName();
        f.mcs.McsDev.getSerial();
        f.mcs.McsDev.getProgMode6();
        TestKit.PumpUntil(() => f.mcs.McsDev.hasModelName && f.mcs.McsDev.hasSerialNo && f.mcs.McsDev.hasMode6, 5);
        Click(f.mcs, "toolStripButton_sync");
        Assert.True(f.bms.isSync);
        TestKit.Call(f.mcs, "toolStripButton_start_MouseUp", null, null);
        P_McsStarter m = f.mcs.mcsStarter;
        m.textBox_dir.Text = dir;
        F<RadioButton[]>(m, "radioButton_mode")[0].Checked = true;
        F<NumericUpDown>(m, "numericUpDown_hour").Value = 0;
        F<NumericUpDown>(m, "numericUpDown_min").Value = 30;
        // With sync on, starting the MCS opens the BMS starter as well, and both runs begin only
        // when that starter is started too.
        TestKit.Call(m, "button_start_Click", null, EventArgs.Empty);
        P_BmsStarter s = f.bms.bmsStarter;
        Assert.True(s.Visible);
        s.numericUpDown_cellnum.Value = 3;
        s.textBox_dir.Text = dir;
        TestKit.Call(s, "button_start_Click", null, EventArgs.Empty);
        // Both runs are live and both starters are hidden.
        TestKit.PumpUntil(() => f.bms.BmsDev.isStarted && f.mcs.McsDev.isStarted && !s.Visible && !m.Visible, 20);
        TestKit.PumpUntil(() => Grid(f.bms).Rows.Count == 2, 3);
        Assert.Equal("00:00", Head(Grid(f.bms), 0));
        string csv = Path.Combine(dir, m.textBox_saveFileName.Text), xls = Path.Combine(dir, s.textBox_saveFileName.Text);
        // Stopping the MCS alone stops and saves both runs.
        Click(f.mcs, "toolStripButton_stop");
        TestKit.PumpUntil(() => Saved(xls) && File.Exists(csv), 10);
        Assert.False(f.bms.BmsDev.isStarted || f.mcs.McsDev.isStarted);
        Close(f);

        WinFrame w = LogWindow(csv, xls);
        Assert.Equal("00:00", Head(Grid(w.bms), 0));
        Assert.NotNull(w.mcs.filePathName);
        w.Close();
    }

    [Fact]
    public void LogWindowOpensEachLogKindAndRefusesAnotherWorkbook()
    {
        string dir = TempDir();
        // A three-cell log with no memo sheet.
        WinFrame w = LogWindow(Log(dir, 3, 4, false));
        Assert.Equal(2, F<TabControl>(w.bms, "tabControl1").TabCount);
        // One column per cell, then Sum and Avg.
        Assert.Equal(new[] { "1", "2", "3", "Sum", "Avg" }, Grid(w.bms).Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
        // At r = 0 every cell reads 2.10, so Sum is 6.30.
        Assert.Equal(new[] { "2.10", "2.10", "2.10", "6.30", "2.10" }, Cells(Grid(w.bms), 0));
        w.Close();

        // The legacy sheet holds a cell a row (times in the first), after two rows of which the alarm voltage is the first value.
        var legacy = new DataTable("Rawdata");
        for (int i = 0; i < 4; i++) legacy.Columns.Add("F" + i);
        legacy.Rows.Add("alarm", "1,90", "", "");
        legacy.Rows.Add("x", "", "", "");
        legacy.Rows.Add("time", "00:00", "00:03", "00:06");
        // Voltages use decimal commas, and the table shows them with points.
        legacy.Rows.Add("1", "2,05", "2,01", "1,97");
        legacy.Rows.Add("2", "2,04", "2,00", "1,85");
        string path = Path.Combine(dir, "legacy.xls");
        new ExcelClass().SaveExcelCore(new object[] { path, new[] { legacy }, true, false });
        w = LogWindow(path);
        Assert.Equal(new[] { "00:00", "00:03", "00:06" }, Enumerable.Range(0, 3).Select(r => Head(Grid(w.bms), r)));
        // At 00:06, 1.97 + 1.85 = 3.82 and the average is 1.91.
        Assert.Equal(new[] { "1.97", "1.85", "3.82", "1.91" }, Cells(Grid(w.bms), 2));
        // The full voltage shown is cell 1's first reading, 2.05.
        Assert.Equal(new[] { "2.05", "1.90" }, new[] { F<Label>(w.bms, "label_fullVolt").Text, F<Label>(w.bms, "label_AlarmVolt").Text });
        w.Close();

        var seen = new List<string>();
        // Boxes records the text of each message box that comes up, in order.
        Timer boxes = TestKit.Boxes(seen);
        var other = new DataTable("Sheet1");
        other.Columns.Add("A");
        other.Rows.Add("x");
        path = Path.Combine(dir, "other.xls");
        new ExcelClass().SaveExcelCore(new object[] { path, new[] { other }, true, false });
        // A workbook without a known sheet makes the window show "Invalid file" and close itself.
        w = new WinFrame(path, 0);
        w.Show();
        TestKit.PumpUntil(() => w.IsDisposed, 5);
        Assert.True(w.IsDisposed);

        // A legacy sheet of two rows holds no time step.
        while (legacy.Rows.Count > 2) legacy.Rows.RemoveAt(2);
        path = Path.Combine(dir, "short.xls");
        new ExcelClass().SaveExcelCore(new object[] { path, new[] { legacy }, true, false });
        w = new WinFrame(path, 0);
        w.Show();
        TestKit.PumpUntil(() => w.IsDisposed, 5);
        boxes.Stop();
        Assert.True(w.IsDisposed);
        // One message per refused file, in the order the files were opened.
        Assert.Equal(new[] { "Invalid file", "Empty Data" }, seen);
    }

    [Fact]
    public void LogWindowViewsColoursAlarmLineCursorAndCopies()
    {
        // Three cells, 12 rows, with the memo.
        WinFrame w = LogWindow(Log(TempDir(), 3, 12, true));
        BmsMonitorControl b = w.bms;
        DataGridView g = Grid(b);
        Chart line = F<Chart>(b, "chart1"), col = F<Chart>(b, "chart2");
        Assert.Equal("first memo", F<DataGridView>(b, "dataGridView_cellInfo")[1, 0].Value);
        // Cell 1 reads 2.10 at 00:00 and is painted green.
        Assert.Equal(Color.FromArgb(0, 255, 0), g[0, 0].Style.BackColor);
        F<CheckBox>(b, "checkBox_visibleColor").Checked = false;
        // Cell 3 at row 11 reads 2.10 - 0.01*11*3 = 1.77, under the 1.80 alarm. With the colours
        // off it keeps a white background and red text.
        Assert.Equal(new[] { Color.White, Color.Red }, new[] { g[2, 11].Style.BackColor, g[2, 11].Style.ForeColor });
        F<RadioButton>(b, "radioButton_line").Checked = true;
        Assert.Equal(new[] { "1", "2", "3" }, line.Series.Select(s => s.Name));
        Assert.Equal(12, line.Series[0].Points.Count);
        // The chart that is shown is moved to the front of its parent.
        Assert.Equal(0, line.Parent.Controls.GetChildIndex(line));
        F<CheckBox>(b, "checkBox_alarm").Checked = true;
        // The alarm line sits at the 1.8 alarm voltage.
        Assert.Equal(1.8, line.ChartAreas[0].CursorY.Position);
        // CursorEventArgs has no public constructor, so it is made through reflection with the
        // position 5.0.
        TestKit.Call(b, "chart1_CursorPositionChanged", line, Activator.CreateInstance(typeof(CursorEventArgs), BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { 5.0 }, null));
        Assert.True(F<RadioButton>(b, "radioButton_table").Checked);
        // Cursor position 5 switches back to the table and selects row 5 (00:15).
        Assert.Equal(new[] { 5 }, g.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex).Distinct());
        TestKit.Call(b, "copyTextToolStripMenuItem_Click", null, EventArgs.Empty);
        // A space heads the time column, and fields are tab-separated: at r = 5, 2.05 + 2.00 +
        // 1.95 = 6.00.
        Assert.StartsWith(" \t1\t2\t3\tSum\tAvg" + Environment.NewLine + "00:15\t2.05\t2.00\t1.95\t6.00\t2.00", Clipboard.GetText());
        F<RadioButton>(b, "radioButton_column").Checked = true;
        Assert.Equal(new[] { "Start volt", "End volt", "Average volt", "Lowest volt" }, col.Series.Select(s => s.Name));
        // Cell 1 goes from 2.10 down to 1.99 at r = 11 in steps of 0.01, so its average is 2.045
        // and its lowest value is 1.99.
        Assert.Equal(new[] { 2.10, 1.99, 2.045, 1.99 }, col.Series.Select(s => Math.Round(s.Points[0].YValues[0], 3)));
        var seen = new List<string>();
        Timer boxes = TestKit.Boxes(seen);
        F<ToolStripDropDownItem>(b, "toolStripButton_chart").DropDownItems[0].PerformClick();
        TestKit.PumpUntil(() => seen.Count > 0, 5);
        boxes.Stop();
        // The chart is drawn into an 800 by 600 bitmap before the copy question is asked.
        Assert.Equal(new Size(800, 600), F<Bitmap>(b, "bmp1").Size);
        Assert.StartsWith("Copy this chart to clipboard", seen.Single());
        w.Close();
    }

    [Fact]
    public void ReportFromTheTableMakesTwoReportsPastTwentyFiveCellsAndOneFromAChart()
    {
        // Thirty cells and 41 rows, which run to 02:00. Cells 4 and 29 are blank at 00:15.
        WinFrame w = LogWindow(Log(TempDir(), 30, 41, true, 5));
        BmsMonitorControl b = w.bms;
        Click(b, "toolStripButton_report");
        var info = F<P_PrintInfo>(b, "printInfo");
        // The start and end times come from the first and last rows. The test date comes from the
        // "20240102" in the file name.
        Assert.Equal(new[] { "00:00", "02:00" }, new[] { info.textBox_bmsStartTime.Text, info.textBox_bmsEndTime.Text });
        Assert.Contains("2024", info.textBox_testDate.Text);
        info.textBox_bmsEndTime.Text = "01:00";
        TestKit.Call(info, "button1_Click", null, EventArgs.Empty);
        P_Report[] reports = Application.OpenForms.OfType<P_Report>().ToArray();
        Assert.Equal(2, reports.Length);
        DataTable[] tables = reports.Select(r => ((DataSet)F<object>(r, "DataSet1")).Tables["BMS_BIGMX"]).ToArray();
        // Moving the end to 01:00 leaves five rows, 15 minutes apart.
        Assert.Equal(new[] { "00:00", "00:15", "00:30", "00:45", "01:00" }, tables[0].Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        // Columns hold cell numbers: cell 26 is 26 % 4 = 2, so it reads 2.10 - 0.10 = 2.0 at
        // 00:15.
        Assert.Equal(new object[] { 2.05, 2.0, 1.95, 2.0 }, new[] { 1, 2, 3, 26 }.Select(c => tables[0].Rows[1][c]));
        // The second report starts with cells 26 to 30 and moves cells 1 to 25 behind them.
        Assert.Equal(new object[] { 2.0, 1.95, 2.1, 2.05 }, new[] { 1, 2, 3, 26 }.Select(c => tables[1].Rows[1][c]));
        Assert.Equal(tables[0].Rows[1][101], tables[1].Rows[1][101]);
        // Cells not read stay blank in both reports.
        Assert.Equal(new object[] { DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value }, new[] { tables[0].Rows[1][4], tables[0].Rows[1][29], tables[1].Rows[1][29], tables[1].Rows[1][4] });
        foreach (P_Report r in reports) r.Close();

        F<RadioButton>(b, "radioButton_line").Checked = true;
        Click(b, "toolStripButton_report");
        TestKit.Call(info, "button1_Click", null, EventArgs.Empty);
        // A report made from the line chart is a single form whose label names cell 30.
        P_Report chart = Application.OpenForms.OfType<P_Report>().Single();
        Assert.Contains("cellno: 30", F<Control>(chart, "reportViewer1").Controls.OfType<Label>().Single().Text);
        chart.Close();
        w.Close();
    }

    [Fact]
    public void ParserBmsBranchesFollowTheHandshakeAndStoreReadings()
    {
        WinFrame f = TestKit.LiveFrame();
        BmsMonitorControl b = f.bms;
        var d = b.BmsDev;
        // The id "007" is kept as "7".
        f.parserCommand("$BMS,SD,007,XX\r\n");
        Assert.Equal(new[] { "7", "7" }, new[] { d.setId, b.label_bmsSetId.Text });
        f.parserCommand("$BMS,CH,0,XX\r\n");
        f.parserCommand("$BMS,SE,1,XX\r\n");
        f.parserCommand("$BMS,SH,5,XX\r\n");
        // The CH reply sets isCh and the SE reply sets isReset. SH sets the channel label to 5.
        Assert.True(d.isCh && d.isReset);
        Assert.Equal("5", b.label_bmsChannel.Text);
        f.parserCommand("$BMS,SA,00,4,XX\r\n");
        // "00" marks the cell setting as failed, yet cell 4 is still listed.
        Assert.True(d.isSetCellNoFail);
        Assert.Equal(new[] { 4 }, d.cellNoList);
        f.parserCommand("$BMS,SA,03,4,5,6,XX\r\n");
        // A later SA reply replaces the list instead of adding to it.
        Assert.Equal(new[] { 4, 5, 6 }, d.cellNoList);
        Assert.Equal(new object[] { 3, "6", "3" }, new object[] { d.cellCount, d.lastCellNo, b.label_cellCount.Text });
        f.parserCommand("$BMS,SC,0,XX\r\n");
        f.parserCommand("$BMS,SC,1,XX\r\n");
        // SC 0 and SC 1 set isStartCmd and isStartCmdFail.
        Assert.True(d.isStartCmd && d.isStartCmdFail);
        // SR: "0207" reads 2.07 V, under 0.02 V reads 0; a cell not asked for is dropped.
        f.parserCommand("$BMS,SR,4,007,0207,XX\r\n");
        f.parserCommand("$BMS,SR,5,007,0001,XX\r\n");
        f.parserCommand("$BMS,SR,9,007,0300,XX\r\n");
        // Cell 9 was not asked for, and cell 6 has not answered yet, so the run has not started.
        Assert.False(d.isStarted);
        f.parserCommand("$BMS,SR,6,007,1234,XX\r\n");
        // All listed cells have answered, so the run starts its real timer, which is stopped here.
        b.BMSthTimer.RealTimerStop();
        Assert.True(d.isStarted && d.isGetAllFirstData);
        // Readings are stored by cell number, so cell 9 stays null.
        Assert.Equal(new[] { "2.07", "0.00", "12.34", null }, new[] { 4, 5, 6, 9 }.Select(c => d.savedVoltArr[c]));
        // A value that is not a number shows the broken data message.
        f.parserCommand("$BMS,SR,4,007,x,XX\r\n");
        Assert.StartsWith("A broken data of BMS", Msg(b.msgBox));
        d.isStarted = false;
        f.Close();
    }

    [Fact]
    public void RowsEveryThreeMinutesOrNinetySecondsAndTheRunEndsAtItsDurationUnlessInfinite()
    {
        string dir = TempDir();
        WinFrame f = Running(dir, 3);
        BmsMonitorControl b = f.bms;
        DataGridView g = Grid(b);
        // Ticks 0, 90 and 179 give only the 00:00 row in the default three-minute mode.
        Row(b, 0, 2.0, 2.0);
        Row(b, 90, 2.0, 2.0);
        Row(b, 179, 2.0, 2.0);
        Assert.Equal(new[] { "00:00", "sound" }, Enumerable.Range(0, g.Rows.Count).Select(r => Head(g, r)));
        P_BmsStarter s = b.bmsStarter;
        // While isDebug is true, the 1.5-minute, no-end settings write rows at ticks 90 and 180,
        // and tick 180 does not end the run.
        s.isDebug = true;
        s.advanceSettings.wirteRowMode = P_BmsAdvance.WriteRowMode.MIN1_5;
        s.advanceSettings.durationMode = P_BmsAdvance.DurationMode.INFINITY;
        Row(b, 90, 1.9, 1.9);
        Row(b, 180, 1.9, 1.9);
        Row(b, 200, 1.9, 1.9);
        // Tick 90 is shown as "00:01" because the stamp keeps whole minutes.
        Assert.Equal(new[] { "00:00", "00:01", "00:03", "sound" }, Enumerable.Range(0, g.Rows.Count).Select(r => Head(g, r)));
        Assert.True(b.BmsDev.isStarted);
        s.isDebug = false;
        string path = Path.Combine(dir, s.textBox_saveFileName.Text);
        // With isDebug off, tick 180 reaches the 3-minute length, so the run ends and the log is
        // saved.
        Row(b, 180, 1.9, 1.9);
        TestKit.PumpUntil(() => Saved(path), 10);
        Assert.Equal("BMS has been terminated", Msg(b.msgBox));
        // The id and channel are empty in the header because no SD or SH reply came. Tick 180 is
        // written twice.
        Assert.Equal(new[] { "2.10/1.80//", "00:00", "00:01", "00:03", "00:03" }, new ExcelClass().ReadDataTable(path, false, "Rawdata3").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        Close(f);
    }

    [Fact]
    public void AlarmColoursAndMessageUnderTheAlarmVoltageUnlessMuted()
    {
        WinFrame f = Running(TempDir(), 30);
        BmsMonitorControl b = f.bms;
        DataGridView g = Grid(b);
        // Both readings are above 1.8: cell 1 gets a green background and cell 2 black text, with
        // no message.
        Row(b, 0, 2.2, 1.95);
        Assert.False(b.msgBox.Visible);
        Assert.Equal(new[] { Color.FromArgb(0, 255, 0), Color.Black }, new[] { g[0, 0].Style.BackColor, g[1, 0].Style.ForeColor });
        Row(b, 180, 2.0, 1.7);
        // Cell 2 at 1.7 is under the 1.8 alarm.
        Assert.Equal(new[] { Color.FromArgb(255, 0, 0), Color.White }, new[] { g[1, 1].Style.BackColor, g[1, 1].Style.ForeColor });
        Assert.Equal("Detected the alarm voltage", Msg(b.msgBox));
        b.msgBox.Hide();
        // The sound row switches a cell's alarm off; the mute button all of them.
        TestKit.Call(b, "dataGridView1_CellClick", g, new DataGridViewCellEventArgs(1, g.Rows.Count - 1));
        Assert.Equal(new[] { "O", "_" }, Cells(g, g.Rows.Count - 1).Take(2));
        Row(b, 360, 2.0, 1.7);
        Assert.False(b.msgBox.Visible);
        Click(b, "toolStripButton_mute");
        // With mute on, even both cells under the alarm bring no message.
        Row(b, 540, 1.7, 1.7);
        Assert.False(b.msgBox.Visible);
        Assert.Equal(Color.FromArgb(255, 128, 0), b.getStateColor(2.0, 1.6, 1.7));
        b.BmsDev.isStarted = false;
        f.Close();
    }

    [Fact]
    public void PauseModifyAutosaveAndUsbRemoval()
    {
        string dir = TempDir();
        WinFrame f = Running(dir, 30);
        BmsMonitorControl b = f.bms;
        Row(b, 0, 2.0, 2.0);
        // Calls the starter's success handler, as a finished handshake would.
        TestKit.Call(b, "bmsStarter__success");
        var pause = F<ToolStripButton>(b, "toolStripButton_pause");
        pause.PerformClick();
        // While paused, stop is disabled. A second click resumes.
        Assert.True(pause.Checked && !F<ToolStripButton>(b, "toolStripButton_stop").Enabled);
        pause.PerformClick();
        TestKit.Call(b, "toolStripButton_start_MouseUp", null, null);
        P_BmsStarter s = b.bmsStarter;
        // During a run the starter modifies the run, and the cell count is locked.
        Assert.Equal("Modify", F<Button>(s, "button_start").Text);
        Assert.False(s.numericUpDown_cellnum.Enabled);
        s.numericUpDown_alarmVolt.Value = 2.05m;
        TestKit.Call(s, "button_start_Click", null, EventArgs.Empty);
        Assert.Equal("2.05", F<Label>(b, "label_AlarmVolt").Text);
        // Raising the alarm to 2.05 recolours the 2.0 reading already in the table.
        Assert.Equal(Color.FromArgb(255, 0, 0), Grid(b)[0, 0].Style.BackColor);
        TestKit.Call(b, "timer_autoSaveLog_Tick", null, EventArgs.Empty);
        // An autosave writes into a "_temp" folder under the log folder.
        TestKit.PumpUntil(() => Saved(Path.Combine(dir, "_temp", s.textBox_saveFileName.Text)), 10);
        // Pulling the USB stops the run and disables the toolbar. The log is saved to the log
        // folder and its "_temp" copy is removed.
        StandInReceiver.Unplug();
        TestKit.PumpUntil(() => !b.BmsDev.isStarted, 5);
        Assert.Equal("Usb cable is removed.", Msg(b.msgBox));
        Assert.False(F<ToolStrip>(b, "toolStrip_controls").Enabled);
        TestKit.PumpUntil(() => Saved(Path.Combine(dir, s.textBox_saveFileName.Text)) && !File.Exists(Path.Combine(dir, "_temp", s.textBox_saveFileName.Text)), 10);
        f.Close();
    }
}
