/*
 * Entry point that chooses which window to open from the command-line arguments. It first sets the
 * thread's culture and UI culture to en-US copies; originalCultureInfo is captured at class load,
 * before Main changes them. With no arguments it runs as the single main instance, guarded by a
 * process count and a file lock. One or two spreadsheet paths, or a connection string plus a
 * second value, open WinFrame instead.
 */
using System;
using System.Windows.Forms;

using System.Drawing.Imaging;

using System.Globalization;

using System.Threading;

namespace IntegratedMonitor
{
    static class Program
    {
        public static CultureInfo originalCultureInfo = (CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
        public static CultureInfo cultureInfo_US = new CultureInfo("en-US");

        public static bool isMainProcess = false;
        public static string connString = "";
        [STAThread]
        static void Main(string[] Args)
        {
            // The thread receives clones, so the shared cultureInfo_US object is not the one
            // assigned to the thread.
            Thread.CurrentThread.CurrentUICulture = (CultureInfo)cultureInfo_US.Clone();
            Thread.CurrentThread.CurrentUICulture.NumberFormat = (System.Globalization.NumberFormatInfo)cultureInfo_US.NumberFormat.Clone();
            Thread.CurrentThread.CurrentCulture = (CultureInfo)cultureInfo_US.Clone();
            Thread.CurrentThread.CurrentCulture.NumberFormat = (System.Globalization.NumberFormatInfo)cultureInfo_US.NumberFormat.Clone();


            Win32.PreventScreenAndSleep();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (Args.Length == 0)
            {
                // If this step fails, the app exits before the instance check and before any
                // window opens.
                if (!CopySmartUpdater.copySmartUpdater_1_2_5())
                {
                    Application.Exit();
                    return;
                }

                isMainProcess = true;
                if (!checkOnlyOneApp())
                {
                    MessageBox.Show("Already, running...");
                    return;
                }

                Application.Run(new MainForm());
            }
            else if (Args.Length == 1 && Args[0].Length >= 8 && (Args[0].ToLower().EndsWith(".xls") || Args[0].ToLower().EndsWith(".csv")))
            {
                Application.Run(new WinFrame(Args[0], 0));
            }
            else if (Args.Length == 2 && Args[0].Length >= 8 && Args[1].Length >= 8 && (Args[0].ToLower().EndsWith(".xls") || Args[0].ToLower().EndsWith(".csv"))
                                        && (Args[1].ToLower().EndsWith(".xls") || Args[1].ToLower().EndsWith(".csv")))
            {
                Application.Run(new WinFrame(Args[0], Args[1]));
            }
            else if (Args.Length == 2 && Args[0].Length >= 5 && Args[1].Length >= 1 && Args[0][1] != ':')
            {
                connString = Args[0];
                Application.Run(new WinFrame(true, Args[0], Args[1]));
            }
            else
            {
                string tmp = "";
                // Shows at most the first two arguments, each between // markers.
                if (Args.Length >= 1) tmp = tmp + "//" + Args[0] + "//";
                if (Args.Length >= 2) tmp = tmp + "\n//" + Args[1] + "//";

                MessageBox.Show("Wrong Usage\n\n" + tmp);
            }

            // Release All;
            Win32.AllowMonitorPowerdown();
        }

        /// <summary>
        /// Kept in a static field so the stream, and its lock, stay open for the life of the
        /// process.
        /// </summary>
        private static System.IO.FileStream mainInstanceLock;

        private static bool lockMainInstance()
        {
            if (mainInstanceLock != null)
                return true;
            var file = new System.IO.FileStream(System.IO.Path.Combine(MainForm.SetupDir, "MainInstance.lock"), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite);
            try
            {
                // Locks the first byte. If another process holds it, Lock throws IOException and
                // this copy is not the main instance.
                file.Lock(0, 1);
                mainInstanceLock = file;
                return true;
            }
            catch (System.IO.IOException)
            {
                file.Dispose();
                return false;
            }
        }

        private static bool checkOnlyOneApp()
        {
            // Counts every process with this name, including the current one, so fewer than two
            // means no other copy is running. Under mono every program's process is named "mono",
            // so the main instance also holds a lock on a file in its setup folder.
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("IntegratedMonitor");
            // The && short-circuits, so the lock is tried only when no second process with this
            // name is found.
            if (processes.Length < 2 && lockMainInstance())
            {
                return true;
            }
            return false;
        }
    }
}
