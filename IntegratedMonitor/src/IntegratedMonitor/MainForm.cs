/*
 * Lists the receivers that match the USB vendor and product ids from the static settings. It opens
 * the selected receiver, or one or two chosen logs, by starting a new process of this same program
 * with quoted arguments, so each device or log gets a process of its own. findReceivers runs on
 * load and again on Refresh, and Open is enabled only while at least one receiver is listed. A
 * failed process start shows a message and yields null, which the callers drop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace IntegratedMonitor
{
    /// <summary>
    /// The hub: lists the receivers and opens each one, or one or two logs, in a window of its own
    /// process ("IntegratedMonitor.exe DEVICEPATH SERIAL", "IntegratedMonitor.exe FILE [FILE]").
    /// </summary>
    public partial class MainForm : Form
    {
        // This program's file where it was loaded from (CodeBase, also when shadow-copied). Mono
        // starts a managed .exe itself, so the same start works here and on Windows.
        static readonly string programPath = new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath;

        public MainForm()
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            findReceivers();

            // The updater checks this program for a newer version; it stays quiet when there is none.
            string updater = Path.Combine(Application.StartupPath, "SmartUpdater.exe");
            // When the updater file is absent, nothing happens. The executable path is quoted so
            // that a path with spaces stays one argument.
            if (File.Exists(updater))
                startProcess(updater, "\"" + Application.ExecutablePath + "\"");
        }

        void findReceivers()
        {
            listView_receivers.Items.Clear();
            try
            {
                // Both ids are parsed as hex, so pid "51" becomes 0x51 (81), not 51.
                Dictionary<string, string> devices = UsbLibrary.UsbHidPort.FindDevices(int.Parse(vid, NumberStyles.HexNumber), int.Parse(pid, NumberStyles.HexNumber));
                // The key goes into the second column and the value into the first, shown column;
                // openReceiver reads them back in that order.
                foreach (KeyValuePair<string, string> device in devices)
                    listView_receivers.Items.Add(new ListViewItem(new string[] { device.Value, device.Key }));
            }
            catch (Exception ex)
            {
                // A failed search leaves the list empty, so Open ends up disabled below.
                MessageBox.Show("Can not find receivers\n\n" + ex.Message);
            }
            // Preselecting the first receiver lets Open work without a click.
            if (listView_receivers.Items.Count > 0)
                listView_receivers.Items[0].Selected = true;
            button_open.Enabled = listView_receivers.Items.Count > 0;
        }

        /// <summary>
        /// A failure is reported here and turns into null; no caller uses the returned Process.
        /// </summary>
        Process startProcess(string fileName, string arguments)
        {
            try
            {
                return Process.Start(fileName, arguments);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Can not start " + Path.GetFileName(fileName) + "\n\n" + ex.Message);
                return null;
            }
        }

        Process openReceiver()
        {
            if (listView_receivers.SelectedItems.Count == 0)
                return null;
            ListViewItem item = listView_receivers.SelectedItems[0];
            // The hidden key column goes first and the shown value second, each quoted, as in
            // "KEY" "VALUE".
            return startProcess(programPath, "\"" + item.SubItems[1].Text + "\" \"" + item.Text + "\"");
        }

        Process openLog(string[] files)
        {
            // Two files a.csv and b.csv become "a.csv" "b.csv" as two quoted arguments.
            if (files.Length > 2)
            {
                MessageBox.Show("Select one or two log files.");
                return null;
            }
            return startProcess(programPath, "\"" + string.Join("\" \"", files) + "\"");
        }

        private void button_open_Click(object sender, EventArgs e)
        {
            openReceiver();
        }

        private void button_refresh_Click(object sender, EventArgs e)
        {
            findReceivers();
        }

        private void button_openLog_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Log files (*.csv, *.xls)|*.csv;*.xls";
            dialog.Multiselect = true;
            // This folder is created by the static constructor, so the dialog can always start in
            // it.
            dialog.InitialDirectory = defaultLogDir;
            if (dialog.ShowDialog() == DialogResult.OK)
                openLog(dialog.FileNames);
        }

        private void button_firmware_Click(object sender, EventArgs e)
        {
            new InfoForm().Show();
        }

        private void button_changes_Click(object sender, EventArgs e)
        {
            new Notice().Show();
        }
    }
}
