/*
 * Drives the IntegratedMonitor hub and its Program entry point inside the test process. The tests
 * cover the receiver list and the child processes the hub launches, the window Program.Main opens
 * for each command line, the single-instance lock, and the release-notes window. Private members
 * are reached by reflection through TestKit and the Any flags. runMain runs Main on its own STA
 * thread while the test thread polls Application.OpenForms, recording each new window and closing
 * it so that Main can return.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IntegratedMonitor;
using UsbLibrary;
using Xunit;

public class HubTests
{
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    /// <summary>
    /// The child must still be running after 2 s, which shows it accepted its arguments. The
    /// finally block kills it either way, so no child outlives the test.
    /// </summary>
    static void endChild(Process p, string arguments)
    {
        Assert.NotNull(p);
        try
        {
            Assert.EndsWith("IntegratedMonitor.exe", p.StartInfo.FileName);
            Assert.Equal(arguments, p.StartInfo.Arguments);
            Assert.False(p.WaitForExit(2000));
        }
        finally
        {
            if (!p.HasExited) p.Kill();
            p.WaitForExit();
        }
    }

    [Fact]
    public void HubListsTheReceiverAndStartsWindowsAsProcesses()
    {
        using (var hub = new MainForm())
        {
            hub.Show();
            var list = TestKit.Field<ListView>(hub, "listView_receivers");
            // One row per receiver, with the serial number in the item text and the device path in
            // the first subitem.
            Assert.Equal(new[] { StandInReceiver.SerialNumber + "|" + StandInReceiver.DevicePath },
                list.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text));
            // A receiver window gets the quoted device path, then the quoted serial. A log window
            // gets each quoted path in order, so a path with a space, such as "hub log.csv", stays
            // one argument.
            endChild((Process)TestKit.Call(hub, "openReceiver"), "\"" + StandInReceiver.DevicePath + "\" \"" + StandInReceiver.SerialNumber + "\"");

            string csv = Path.Combine(Path.GetTempPath(), "hub log.csv"), xls = Path.Combine(Path.GetTempPath(), "hub.xls");
            endChild((Process)TestKit.Call(hub, "openLog", new object[] { new[] { csv, xls } }), "\"" + csv + "\" \"" + xls + "\"");
        }
    }

    // Runs Program.Main in this process and lists the windows it opens ("Type:title", a message box
    // by its text); message boxes are closed at once, other windows after 1.5 s.
    static List<string> runMain(params string[] args)
    {
        // Mono posts every WinForms synchronization context's work through one control, made by the first
        // thread that needs it: make it on this thread, which outlives the one that runs Main.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        MethodInfo main = typeof(MainForm).Assembly.GetType("IntegratedMonitor.Program").GetMethod("Main", Any);
        var seen = new List<string>();
        // Forms open before Main runs are dated MaxValue. Their age is then always negative, so
        // they are never reported and never closed by the age rule.
        var known = Application.OpenForms.Cast<Form>().ToDictionary(f => f, f => DateTime.MaxValue);
        Exception error = null;
        var thread = new Thread(() => { try { main.Invoke(null, new object[] { args }); } catch (Exception e) { error = e; } });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        // Polls every 200 ms up to 150 times, about 30 s, until Main's thread ends.
        for (int i = 0; i < 150 && !thread.Join(200); i++)
        {
            Form[] forms;
            // OpenForms can change while Main's thread opens or closes a form, which makes the
            // enumeration throw. That round is then skipped.
            try { forms = Application.OpenForms.Cast<Form>().Where(f => f.IsHandleCreated).ToArray(); }
            catch (InvalidOperationException) { continue; }
            Form[] boxes = forms.Where(f => f.GetType().Name == "MessageBoxForm").ToArray();
            foreach (Form f in forms)
            {
                if (!known.ContainsKey(f))
                {
                    known[f] = DateTime.Now;
                    // A form with a msgbox_text field is recorded by that text, and any other form
                    // by its title.
                    seen.Add(f.GetType().Name + ":" + (f.GetType().GetField("msgbox_text", Any)?.GetValue(f) ?? f.Text));
                }
                // While a message box is showing, only boxes are closed, so the window behind one
                // stays until the box is gone. Close goes through BeginInvoke because each form
                // belongs to Main's thread.
                if (boxes.Contains(f) || (boxes.Length == 0 && DateTime.Now - known[f] > TimeSpan.FromSeconds(1.5)))
                    try { f.BeginInvoke((MethodInvoker)f.Close); } catch (Exception) { }
            }
        }
        Assert.Null(error);
        Assert.False(thread.IsAlive);
        return seen;
    }

    [Fact]
    public void ProgramOpensTheWindowItsCommandLineAsksFor()
    {
        string csv = Path.Combine(Path.GetTempPath(), "hub_missing.csv"), xls = Path.Combine(Path.GetTempPath(), "hub_missing.xls");
        // No arguments opens the hub. One or two log paths open a WinFrame titled with the paths
        // joined by " , ". A device path plus serial opens one titled with the serial. Anything
        // else shows only a Wrong Usage box listing the arguments.
        Assert.Equal("MainForm:Integrated Monitor", runMain()[0]);
        Assert.Equal("WinFrame:" + csv, runMain(csv)[0]);
        Assert.Equal("WinFrame:" + csv + " , " + xls, runMain(csv, xls)[0]);
        Assert.Equal("WinFrame:" + StandInReceiver.SerialNumber, runMain(StandInReceiver.DevicePath, StandInReceiver.SerialNumber)[0]);
        Assert.Equal(new[] { "MessageBoxForm:Wrong Usage\n\n//a//\n//b//" }, runMain("a", "b"));
        // A log name needs 8 characters.
        Assert.Equal(new[] { "MessageBoxForm:Wrong Usage\n\n//x.csv//" }, runMain("x.csv"));
    }

    [Fact]
    public void SecondHubStartSaysAlreadyRunning()
    {
        // The test process's own hold on the instance lock is released and cleared, so the started
        // hub can take the lock itself.
        FieldInfo held = typeof(MainForm).Assembly.GetType("IntegratedMonitor.Program").GetField("mainInstanceLock", Any);
        ((IDisposable)held.GetValue(null))?.Dispose();
        held.SetValue(null, null);
        Process first = Process.Start(new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath);
        try
        {
            // Wait until the first hub holds its lock.
            Func<bool> locked = () =>
            {
                // Locking byte 0 succeeds only while no other process holds it, so an IOException
                // means the first hub has the lock.
                using (var file = new FileStream(Path.Combine(MainForm.SetupDir, "MainInstance.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite))
                    try { file.Lock(0, 1); file.Unlock(0, 1); return false; } catch (IOException) { return true; }
            };
            TestKit.PumpUntil(locked, 30);
            // With the lock held by another process, Main shows only this box and returns without
            // opening the hub.
            Assert.Equal(new[] { "MessageBoxForm:Already, running..." }, runMain());
        }
        finally
        {
            first.Kill();
            first.WaitForExit();
        }
    }

    [Fact]
    public void ChangesShowTheReleaseNotesAsText()
    {
        using (var notice = new Notice())
        {
            var browser = TestKit.Field<Control>(notice, "webBrowser1");
            // The browser's first child control holds the rendered text. It must start with the
            // 2.2.20 entry, include 2.0.12, and contain no markup.
            string text = browser.Controls[0].Text;
            Assert.StartsWith("2.2.20\nen- Added function to change voltage, current after setting Auto mode", text);
            Assert.Contains("\n2.0.12\n", text);
            Assert.DoesNotContain("<", text);
        }
    }
}
