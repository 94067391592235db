using System;
using System.Windows.Forms;

namespace SmartUpdater
{
    static class Program
    {
        /// <summary>
        /// SmartUpdater.exe                    : the usage dialog.
        /// SmartUpdater.exe PROGRAM.exe        : update check (quiet when up to date, asks before updating).
        /// SmartUpdater.exe PROGRAM.exe check  : the same, and says so when the program is the latest version.
        /// SmartUpdater.exe PROGRAM.exe update : the updater's own re-launch; goes on with the update without asking.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string program = args.Length > 0 ? args[0] : null;
            string mode = args.Length > 1 ? args[1].ToLower() : "";
            Application.Run(new MainForm(program, mode == "check", mode == "update"));
        }
    }
}
