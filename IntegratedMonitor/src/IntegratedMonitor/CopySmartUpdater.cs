using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace IntegratedMonitor
{
    /// <summary>
    /// The hub needs SmartUpdater 1.2.5 or newer beside it. A running updater can't replace its own
    /// file while it updates this program, so the copy it downloaded stays in the temp folder; that
    /// copy (1.2.5 or newer) goes beside the program here when the one there is older or missing.
    /// </summary>
    static class CopySmartUpdater
    {
        static readonly Version needed = new Version(1, 2, 5);

        static Version versionOf(string path)
        {
            try
            {
                return File.Exists(path) ? AssemblyName.GetAssemblyName(path).Version : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// False only when a newer updater was found but could not be copied.
        /// </summary>
        public static bool copySmartUpdater_1_2_5()
        {
            string target = Path.Combine(Application.StartupPath, "SmartUpdater.exe");
            string source = Path.Combine(Path.GetTempPath(), "SmartUpdater.exe");
            Version now = versionOf(target);
            Version downloaded = versionOf(source);
            if (downloaded == null || downloaded < needed || (now != null && now >= downloaded))
                return true;

            // The updater that started this program may still be closing.
            for (int i = 0; ; i++)
            {
                try
                {
                    File.Copy(source, target, true);
                    return true;
                }
                catch (Exception ex)
                {
                    if (i == 9)
                    {
                        MessageBox.Show("Can not copy SmartUpdater " + downloaded + "\n\n" + ex.Message);
                        return false;
                    }
                    Thread.Sleep(500);
                }
            }
        }
    }
}
