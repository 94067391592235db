/*
 * Tests three window features. Screen capture is switched on by a custom window message. InfoForm
 * reads firmware versions from a server listed in an ini file and downloads one of them. A
 * right-click sequence opens the debug panel. The capture test points the static
 * MainForm.captureDir at a temporary folder and puts it back in finally. The InfoForm test serves
 * files from TestKit.LoopbackServer and answers the blocking folder dialog and message boxes from
 * a 200 ms timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IntegratedMonitor;
using Xunit;

public class CaptureInfoDebugTests
{
    static string tempDir()
    {
        // A new folder for each call, so capture and download files never collide.
        string dir = Path.Combine(Path.GetTempPath(), "cid_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    [Fact]
    public void CustomMessageStartsCaptureEveryMinuteAndClosingDeletesTheFiles()
    {
        string saved = MainForm.captureDir;
        MainForm.captureDir = tempDir();
        try
        {
            WinFrame frame = TestKit.LiveFrame();
            var timer = TestKit.Field<Timer>(frame, "timer_Capture");
            Assert.False(timer.Enabled);
            // The custom message arrives through WndProc, as if another window had posted it, and
            // switches the capture timer on.
            TestKit.Call(frame, "WndProc", Message.Create(frame.Handle, WinFrame.WM_CUSTOMMSG, IntPtr.Zero, IntPtr.Zero));
            Assert.True(timer.Enabled);
            TestKit.Call(frame, "timer_Capture_Tick", timer, EventArgs.Empty);
            Assert.True(timer.Enabled);
            // After a tick the timer stays on at 60000 ms, one capture a minute.
            Assert.Equal(60000, timer.Interval);
            // Both files are named after the receiver's serial number.
            string png = Path.Combine(MainForm.captureDir, TestKit.ReceiverSerial + ".png"), txt = Path.ChangeExtension(png, ".txt");
            using (var img = System.Drawing.Image.FromFile(png)) Assert.Equal(1024, img.Width);
            Assert.StartsWith("Status : Stopped", File.ReadAllText(txt));
            frame.Close();
            // Closing the window deletes the capture image and its text file.
            Assert.False(File.Exists(png) || File.Exists(txt));
        }
        finally { MainForm.captureDir = saved; }
    }

    [Fact]
    public void InfoFormShowsBothVersionsOnlyWithAServerAndDownloadsIntoTheChosenFolder()
    {
        var files = new Dictionary<string, string>
        {
            ["UpdateInfo.ini"] = "[2.3]\r\nVersion=2.3.1.4\r\nFileName=MCS_2_3.hex\r\n[2.0]\r\nVersion=2.0.9.1\r\nFileName=MCS_2_0.hex\r\n",
            ["2.3/MCS_2_3.hex"] = "new firmware",
        };
        string dir = tempDir(), ini = Path.Combine(dir, "SmartUpdater.ini"), message = null;
        const BindingFlags priv = BindingFlags.NonPublic | BindingFlags.Instance;
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f.GetType().Name == "DialogForm")   // mono's FolderBrowserDialog: choose the folder, press OK
                {
                    var dialog = (FolderBrowserDialog)f.GetType().GetField("owner", priv).GetValue(f);
                    dialog.SelectedPath = dir;
                    ((Button)typeof(FolderBrowserDialog).GetField("okButton", priv).GetValue(dialog)).PerformClick();
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    // Every string field of the box is joined, so the checks use Contains.
                    message = string.Join("\n", f.GetType().GetFields(priv).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)));
                    f.Close();
                }
            }
        };
        timer.Start();
        var form = new InfoForm();
        form.Show();
        Button download = TestKit.Field<Button>(form, "btnDownload"), download2 = TestKit.Field<Button>(form, "btnDownload2");
        string url;
        // The server is disposed as soon as its address is taken, so that address no longer
        // answers.
        using (var dead = new TestKit.LoopbackServer(files)) url = dead.Url;
        File.WriteAllText(ini, "[FWServer]\r\nServer1=" + url + "\r\n");
        message = null;
        TestKit.Call(form, "CheckServer", ini, true);
        TestKit.PumpUntil(() => message != null, 10);
        Assert.Contains("Can not connect to server.", message);
        Assert.False(download.Enabled || download2.Enabled);
        // With no server, both download buttons stay disabled and the version reads "Unknown".
        Assert.Equal("Unknown", TestKit.Field<Label>(form, "lbFWVer").Text);

        using (var server = new TestKit.LoopbackServer(files))
        {
            File.WriteAllText(ini, "[FWServer]\r\nServer1=" + server.Url + "\r\n");
            TestKit.Call(form, "CheckServer", ini, true);
            TestKit.PumpUntil(() => download.Enabled, 20);
            Assert.True(download2.Enabled);
            Assert.Equal("2.3.1.4", TestKit.Field<Label>(form, "lbFWVer").Text);
            // The newer and older version labels are filled from the two ini sections.
            Assert.Equal("2.0.9.1", TestKit.Field<Label>(form, "lbOldFWVer").Text);

            message = null;
            download.PerformClick();
            TestKit.PumpUntil(() => message != null, 20);
            Assert.Contains("Download completed!", message);
            Assert.Equal("new firmware", File.ReadAllText(Path.Combine(dir, "MCS_2_3.hex")));
            // The file is requested by its version folder and file name.
            Assert.Contains("2.3/MCS_2_3.hex", server.Requests);

            // The older firmware is not on the server: the download fails and leaves no file.
            message = null;
            download2.PerformClick();
            TestKit.PumpUntil(() => message != null, 20);
            Assert.Contains("Download failed", message);
            Assert.False(File.Exists(Path.Combine(dir, "MCS_2_0.hex")));
        }
        timer.Stop();
        form.Close();
    }

    [Fact]
    public void RightClickSequenceShowsTheDebugPanelWithEachFrame()
    {
        WinFrame frame = TestKit.LiveFrame();
        var panel = TestKit.Field<RichTextBox>(frame, "richTextBox_debugPanel");
        var right = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);
        // A right-click on the label alone does not open the panel.
        TestKit.Call(frame.mcs, "toolStripLabel_label_MouseUp", null, right);
        Assert.False(panel.Visible);
        // The serial label has to be right-clicked first. The next right-click on the label then
        // turns debug mode on.
        TestKit.Call(frame.mcs, "label_serial_MouseClick", null, right);
        TestKit.Call(frame.mcs, "toolStripLabel_label_MouseUp", null, right);
        Assert.True(frame.isDebugMode && panel.Visible);
        frame.mcs.McsDev.getFirmVer();
        // Each frame sent or received is written to the panel as "send> " or "rece> ".
        TestKit.PumpUntil(() => panel.Text.Contains("rece>"), 10);
        Assert.Contains("send> ", panel.Text);
        Assert.Contains("rece> $", panel.Text);
        // Another right-click on the label turns debug mode off and hides the panel.
        TestKit.Call(frame.mcs, "toolStripLabel_label_MouseUp", null, right);
        Assert.False(frame.isDebugMode || panel.Visible);
        frame.Close();
    }
}
