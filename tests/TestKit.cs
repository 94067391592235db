/*
 * Supplies the helpers the tests share. These are reflection access to fields and methods by name,
 * a message-loop pump with a deadline, and a timer that closes message boxes and keeps their text.
 * There is also a loopback HTTP server that serves a dictionary of files and logs each requested
 * path, and a shown WinFrame for the receiver constants. PumpUntil is what lets WinForms timers,
 * such as the one from Boxes, fire while a test waits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// WinForms under mono: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Shared by the tests: reflection on private members, pumping the message loop, a loopback HTTP server.</summary>
public static class TestKit
{
    /// <summary>
    /// Finds both public and non-public instance fields. An unknown name throws, because GetField
    /// returns null.
    /// </summary>
    public static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
    public static void SetField(object o, string name, object v) => o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(o, v);

    /// <summary>Serves the given files from a loopback HttpListener until disposed; records the paths asked.</summary>
    public sealed class LoopbackServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Filled from the server thread under a lock on the list itself.
        /// </summary>
        public readonly List<string> Requests = new List<string>();
        public readonly string Url;
        public LoopbackServer(Dictionary<string, string> files)
        {
            // Picks a random port from 20000 to 39999, as Next excludes its upper bound.
            int port = new Random().Next(20000, 40000);
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            // Runs as a background thread, so it cannot keep the test process alive.
            new Thread(() =>
            {
                try
                {
                    // Loops until Dispose closes the listener. GetContext then throws, the catch
                    // swallows it and the thread ends.
                    while (true)
                    {
                        var ctx = listener.GetContext();
                        // The leading slash is removed so that paths match the dictionary keys,
                        // e.g. "/sub/data.txt" becomes "sub/data.txt".
                        string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
                        lock (Requests) Requests.Add(path);
                        string body;
                        if (files.TryGetValue(path, out body))
                        {
                            byte[] data = Encoding.UTF8.GetBytes(body);
                            // The content length is set before the body is written.
                            ctx.Response.ContentLength64 = data.Length;
                            ctx.Response.OutputStream.Write(data, 0, data.Length);
                        }
                        else ctx.Response.StatusCode = 404;
                        // Every response is closed, whether it carried a file or a 404, so the
                        // client is not left waiting.
                        ctx.Response.Close();
                    }
                }
                catch { }
            }) { IsBackground = true }.Start();
        }
        public void Dispose() { listener.Close(); }
    }

    public static void PumpUntil(Func<bool> done, int seconds)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        // done is checked before each pump, and at the deadline the loop just returns without
        // failing. PumpUntil(() => false, n) therefore simply pumps for n seconds.
        while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
    }

    /// <summary>Closes every message box as it appears and keeps its text.</summary>
    public static System.Windows.Forms.Timer Boxes(List<string> seen)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // Boxes are recognised by the type name MessageBoxForm and read through their private
            // msgbox_text field. ToArray takes a snapshot because closing a box changes OpenForms
            // during the loop.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToArray())
            {
                seen.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            }
        };
        timer.Start();
        // The caller must stop the returned timer once it no longer wants boxes closed.
        return timer;
    }

    /// <summary>
    /// Invokes a public or non-public instance method by name; the arguments must match its
    /// parameters.
    /// </summary>
    public static object Call(object o, string name, params object[] args) =>
        o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

    public const string ReceiverPath = UsbLibrary.StandInReceiver.DevicePath, ReceiverSerial = UsbLibrary.StandInReceiver.SerialNumber;

    /// <summary>The live window of the stand-in receiver, as the hub's child process opens it, shown and settled.</summary>
    public static IntegratedMonitor.WinFrame LiveFrame()
    {
        var frame = new IntegratedMonitor.WinFrame(true, ReceiverPath, ReceiverSerial);
        frame.Show();
        // Two seconds of pumping give the window time to settle before the caller uses it.
        PumpUntil(() => false, 2);
        return frame;
    }
}
