/*
 * Runs the SmartUpdater MainForm, reached through the SU extern alias, against a loopback HTTP
 * server and temporary program folders. It checks the usage dialog, the copying of downloaded
 * files and the stop at a failed download. It also checks the no-newer-version message, finding
 * and killing a running program, version comparison and the INI parser. Dialogs and message boxes
 * are handled by WinForms timers that find the open form, keep its text and close it, while
 * TestKit.PumpUntil pumps the message loop until a condition holds. Private members such as
 * INFOFILE, button_restart, CheckVersion and killps are read, set or called through reflection.
 */
extern alias SU;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class SmartUpdaterTests
{
    /// <summary>A program folder with a copy of a versioned exe, and the updater's ini pointing at the server.</summary>
    static SU::SmartUpdater.MainForm Updater(string url, out string programDir, bool showLatest)
    {
        programDir = Path.Combine(Path.GetTempPath(), "su_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(programDir);
        string program = Path.Combine(programDir, "Prog.exe");
        // The updater assembly's own file serves as the program whose version is read.
        File.Copy(typeof(SU::SmartUpdater.MainForm).Assembly.Location, program);   // version 1.2.5.0
        string ini = Path.Combine(programDir, "SmartUpdater.ini");
        File.WriteAllText(ini, "[Server]\r\nServer1=" + url + "\r\n");
        var form = new SU::SmartUpdater.MainForm(program, showLatest, true);
        // Set after construction so that the updater reads the server list written to the ini just
        // above.
        TestKit.SetField(form, "INFOFILE", ini);
        return form;
    }

    [Fact]
    public void NoArgumentShowsTheUsageDialog()
    {
        string seen = null;
        // Polls every 200 ms for the helper form, because the test itself cannot act while the
        // dialog is up.
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            Form help = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is SU::SmartUpdater.helper);
            if (help == null) return;
            seen = string.Join("\n", help.Controls.Cast<Control>().Select(c => c.Text));
            help.Close();
        };
        timer.Start();
        var form = new SU::SmartUpdater.MainForm(null, false, false);
        // The assertion after Show relies on the dialog being closed before Show returns, which is
        // why the timer is started first.
        form.Show();
        timer.Stop();
        form.Dispose();
        Assert.Contains("SmartUpdater.exe PROGRAM.exe", seen);
    }

    [Fact]
    public void Type2UpdateCopiesTheFilesIntoTheProgramFolder()
    {
        var files = new Dictionary<string, string>
        {
            ["UpdateInfo.ini"] = "[AppInfo]\r\nVersion=1.3.0.0\r\nChanges=Fix<br>More\r\nNumFiles=2\r\nUpdateType=2\r\n[Files]\r\n0=new.txt\r\n1=sub\\data.txt\r\n",
            ["new.txt"] = "new file",
            ["sub/data.txt"] = "data file",
        };
        using (var server = new TestKit.LoopbackServer(files))
        {
            string dir;
            var form = Updater(server.Url, out dir, false);
            form.Show();
            Button restart = TestKit.Field<Button>(form, "button_restart");
            // The restart button is enabled once the update has finished; up to 30 s is allowed.
            TestKit.PumpUntil(() => restart.Enabled, 30);
            Assert.Equal("UPDATE NOW", restart.Text);
            Assert.Equal("new file", File.ReadAllText(Path.Combine(dir, "new.txt")));
            Assert.Equal("data file", File.ReadAllText(Path.Combine(dir, "sub", "data.txt")));
            // The <br> in Changes is expected to show as a line break.
            Assert.Contains("Fix\nMore", TestKit.Field<RichTextBox>(form, "richTextBox_change").Text);
            form.Dispose();
        }
    }

    [Fact]
    public void Type2UpdateStopsAtAFileThatFailsToDownload()
    {
        // gone.txt is not served, so its request gets a 404.
        var files = new Dictionary<string, string>
        {
            ["UpdateInfo.ini"] = "[AppInfo]\r\nVersion=1.3.0.0\r\nNumFiles=2\r\nUpdateType=2\r\n[Files]\r\n0=gone.txt\r\n1=new.txt\r\n",
            ["new.txt"] = "new file",
        };
        using (var server = new TestKit.LoopbackServer(files))
        {
            string dir;
            var seen = new List<string>();
            // Message boxes are closed as they appear, so the download failure does not block the
            // message loop.
            var boxes = TestKit.Boxes(seen);
            var form = Updater(server.Url, out dir, false);
            form.Show();
            TestKit.PumpUntil(() => seen.Count > 0, 30);
            // Pumps one more second so that any later message box would also be caught and make
            // Single fail.
            TestKit.PumpUntil(() => false, 1);
            boxes.Stop();
            Assert.StartsWith("Download failed", seen.Single());
            Assert.NotEqual("UPDATE NOW", TestKit.Field<Button>(form, "button_restart").Text);
            Assert.False(File.Exists(Path.Combine(dir, "gone.txt")));
            // The failure on the first file stops the run before the second file is requested.
            Assert.DoesNotContain("new.txt", server.Requests);
            form.Dispose();
        }
    }

    [Fact]
    public void NoNewerVersionDownloadsNothing()
    {
        // The info file gives the same version as the copied program, so nothing beyond
        // UpdateInfo.ini should be fetched. With the second Updater argument true, a message box
        // is still expected.
        var files = new Dictionary<string, string>
        {
            ["UpdateInfo.ini"] = "[AppInfo]\r\nVersion=1.2.5.0\r\nNumFiles=1\r\nUpdateType=2\r\n[Files]\r\n0=new.txt\r\n",
            ["new.txt"] = "new file",
        };
        using (var server = new TestKit.LoopbackServer(files))
        {
            string dir, message = null;
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The box is found by its caption. Its text is gathered from all of its private
                // string fields.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Smart Updater");
                if (box == null) return;
                message = string.Join("\n", box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));   // mono's MessageBox paints its text
                box.Close();
            };
            timer.Start();
            var form = Updater(server.Url, out dir, true);
            form.Show();
            TestKit.PumpUntil(() => message != null, 30);
            timer.Stop();
            Assert.Contains("lastest version", message);
            // Only the info file is requested.
            Assert.Equal(new[] { "UpdateInfo.ini" }, server.Requests.ToArray());
            Assert.False(File.Exists(Path.Combine(dir, "new.txt")));
            form.Dispose();
        }
    }

    [Fact]
    public void RunningProgramIsFoundAndKilledBeforeTheUpdate()
    {
        // A copy of the updater beside its libraries, shown as its usage dialog until killed.
        string bin = Path.GetDirectoryName(new Uri(typeof(SU::SmartUpdater.MainForm).Assembly.CodeBase).LocalPath), prog = Path.Combine(bin, "Prog.exe");
        // The copy takes the name Prog.exe, and its config is copied under the matching name
        // Prog.exe.config.
        File.Copy(Path.Combine(bin, "SmartUpdater.exe"), prog, true);
        File.Copy(Path.Combine(bin, "SmartUpdater.exe.config"), prog + ".config", true);
        var form = new SU::SmartUpdater.MainForm(prog, false, false);
        var program = System.Diagnostics.Process.Start(prog);
        try
        {
            // If the copy has not exited within 3 s, it is still running its usage dialog.
            Assert.False(program.WaitForExit(3000));
            // The process is looked up by name without the .exe extension.
            Assert.True((bool)TestKit.Call(form, "isRunningProcess", "Prog"));
            TestKit.Call(form, "killps", "Prog");
            // This is checked straight after killps, so the kill must be complete by the time that
            // call returns.
            Assert.True(program.HasExited);
            Assert.False((bool)TestKit.Call(form, "isRunningProcess", "Prog"));
        }
        finally
        {
            // Makes sure the copy does not outlive a failed assertion.
            if (!program.HasExited) program.Kill();
            form.Dispose();
        }
    }

    [Fact]
    public void CheckVersionComparesPartByPart()
    {
        var form = new SU::SmartUpdater.MainForm("x.exe", false, false);
        MethodInfo check = form.GetType().GetMethod("CheckVersion", BindingFlags.NonPublic | BindingFlags.Instance);
        // Sets the two version arrays that the private CheckVersion compares, then returns its
        // answer.
        Func<string, string, bool> newer = (cur, srv) =>
        {
            TestKit.SetField(form, "strCurVersion", cur.Split('.'));
            TestKit.SetField(form, "strNewVersion", srv.Split('.'));
            return (bool)check.Invoke(form, null);
        };
        Assert.True(newer("1.2.5.0", "1.2.5.1"));
        Assert.True(newer("1.2.5.9", "1.3.0.0"));
        Assert.False(newer("1.2.5.0", "1.2.5.0"));
        Assert.False(newer("2.0.0.0", "1.9.9.9"));
        form.Dispose();
    }

    [Fact]
    public void IniParserGivesNullForMissingSectionOrKey()
    {
        // The comment line is skipped and the spaces around "=" are trimmed.
        var ini = new SU::IniParser(new MemoryStream(Encoding.UTF8.GetBytes("; comment\r\n[AppInfo]\r\nVersion = 1.2.3.4\r\n[Files]\r\n0=a\\b.dll\r\n")));
        Assert.Equal("1.2.3.4", ini.GetSetting("AppInfo", "Version"));
        Assert.Equal("a\\b.dll", ini.GetSetting("Files", "0"));
        // A missing key or section gives null, whereas iniClass gives "" in the same case.
        Assert.Null(ini.GetSetting("AppInfo", "Changes"));
        Assert.Null(ini.GetSetting("Server", "Server1"));
    }
}
