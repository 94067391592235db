using System;
using System.IO;

namespace IntegratedMonitor
{
    /// <summary>
    /// The folders, files and USB ids the other windows read. All of them live under one data
    /// folder of the program in the user's local application data.
    /// </summary>
    public partial class MainForm
    {
        public static string dataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IntegratedMonitor");
        public static string SetupDir = Path.Combine(dataDir, "Setup");
        public static string captureDir = Path.Combine(dataDir, "Capture");
        public static string defaultLogDir = Path.Combine(dataDir, "Log");
        public static string optionIniPathName = Path.Combine(dataDir, "Option.ini");
        public static string errorLogPathName = Path.Combine(dataDir, "ErrorLog.txt");

        // Plain hex digits, read with NumberStyles.HexNumber.
        public static string vid = "451";
        public static string pid = "51";

        private static object errorLogLocker = new object();

        static MainForm()
        {
            Directory.CreateDirectory(SetupDir);
            Directory.CreateDirectory(captureDir);
            Directory.CreateDirectory(defaultLogDir);
        }

        /// <summary>
        /// Appends "date time [kind] msg" to the error log. A failed write is ignored.
        /// </summary>
        public static void addErrorLog(string kind, string msg)
        {
            lock (errorLogLocker)
            {
                try
                {
                    File.AppendAllText(errorLogPathName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + kind + "] " + msg + Environment.NewLine);
                }
                catch
                {
                }
            }
        }
    }
}
