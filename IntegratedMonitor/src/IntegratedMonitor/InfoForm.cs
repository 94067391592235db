/*
 * Fetches firmware release information from a download server and lets the user save either of two
 * firmware files into a chosen folder. The constructor takes the server base URL from the Server1
 * key of the FWServer section in an ini file beside the executable, or else from a built-in
 * address, and starts an asynchronous read of UpdateInfo.ini. When that read completes, the
 * response stream is kept in stmFile and CheckVersion parses its 2.3 and 2.0 sections, shows both
 * versions and enables the download buttons. A click then downloads the matching file
 * asynchronously, driving the progress bar and reporting the outcome.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace IntegratedMonitor
{
    public partial class InfoForm : Form
    {
        /// <summary>
        /// CheckVersion replaces these arrays with Split results, so the four-slot size here sets
        /// no limit on version parts.
        /// </summary>
        string[] strFWVer = new string[4];
        string[] strOldFWVer = new string[4];
        /// <summary>
        /// Base URL. The download paths in btnDownload_Click are appended to it with no separator
        /// of their own.
        /// </summary>
        string strServer;
        Stream stmFile;
        string INFOFILE = Application.StartupPath + "\\SmartUpdater.ini";

        Uri theUpgradFileInfoUrl;
        /// <summary>
        /// These stay null until CheckVersion succeeds, which is why both download buttons start
        /// disabled.
        /// </summary>
        string strFWName, strOldFWName;

        public InfoForm()
        {
            InitializeComponent();
            CheckServer(INFOFILE, true);
        }

        /// <summary>
        /// Both buttons are wired to this handler, and the button's Tag picks the firmware.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            folderDialog.ShowNewFolderButton = false;
            folderDialog.Description = "Select download folder";

            System.Windows.Forms.DialogResult result = folderDialog.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                Button btn = sender as Button;
                
                string dlocalFWPath;
                string dserverFWPath;

                // Tag "1" takes strFWName from the "2.3/" subfolder, and any other tag takes
                // strOldFWName from "2.0/". For example, base + "2.3/" + "a.bin" is saved as
                // folder/a.bin.
                if (btn.Tag.ToString() == "1")
                {
                    dlocalFWPath = folderDialog.SelectedPath + "/" + strFWName;
                    dserverFWPath = strServer + "2.3/" + strFWName;
                }
                else
                {
                    dlocalFWPath = folderDialog.SelectedPath + "/" + strOldFWName;
                    dserverFWPath = strServer + "2.0/" + strOldFWName;
                }

                // A file name from the server containing ".." or a rooted path could resolve
                // outside the chosen folder, so such a download is refused.
                if (!IsInsideFolder(folderDialog.SelectedPath, dlocalFWPath))
                {
                    MessageBox.Show("Invalid firmware file name.");
                    return;
                }

                WebClient downloader = new WebClient();
                downloader.DownloadFileCompleted += new AsyncCompletedEventHandler(Completed);
                downloader.DownloadProgressChanged += ProgressChanged;
                // The local path is passed as the user token so that Completed can find the file
                // through e.UserState.
                downloader.DownloadFileAsync(new System.Uri(dserverFWPath), dlocalFWPath, dlocalFWPath);
            }
        }
        /// <summary>
        /// GetFullPath resolves ".." segments. For example, folder C:\fw with path C:\fw/..\x.bin
        /// becomes C:\x.bin, which fails the prefix test. Paths that GetFullPath rejects also yield
        /// false.
        /// </summary>
        private static bool IsInsideFolder(string folder, string path)
        {
            try
            {
                // The appended separator stops a sibling such as C:\fw2 from matching C:\fw by
                // prefix.
                string baseDir = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(path);
                return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// ProgressPercentage runs from 0 to 100, which matches the bar's default range.
        /// </summary>
        private void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
        }

        private void btnDownload2_Click(object sender, EventArgs e)
        {

        }
        private void Completed(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null || e.Cancelled)
            {
                // The file left behind is empty or partial.
                File.Delete((string)e.UserState);
                MessageBox.Show("Download failed!\n\n" + (e.Error != null ? e.Error.Message : "Cancelled"));
                return;
            }
            MessageBox.Show("Download completed!");
        }

        /// <summary>
        /// The built-in address is used both when the ini file is missing and when the key yields
        /// null.
        /// </summary>
        private bool CheckServer(string strFile, bool ver)
        {
            if (!File.Exists(strFile))
            {
                strServer = "https://firmware.example/Down/MCS/";
            }
            else
            {
                IniParser parser = new IniParser(strFile);
                strServer = parser.GetSetting("FWServer", "Server1");
                if(strServer == null) strServer = "https://firmware.example/Down/MCS/";
            }

            WebClient client = new WebClient();
            client.OpenReadCompleted += new OpenReadCompletedEventHandler(UpdateServerConnector_OpenReadCompleted);
            theUpgradFileInfoUrl = new Uri(strServer + "/UpdateInfo.ini");


            try
            {
                // Only failures raised synchronously land in this catch. Network errors surface
                // later, in the completion handler.
                client.OpenReadAsync(theUpgradFileInfoUrl);
            }
            catch (Exception exception)
            {
                exception.ToString();
                MessageBox.Show("Can not connect to server.");
                return false;
            }
            return true;
        }

        void UpdateServerConnector_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result rethrows the error of a failed read, which sends that case to
                // the catch below.
                stmFile = e.Result;
                CheckVersion();
            }
            catch
            {
                MessageBox.Show("Can not connect to server.");
            }
        }

        void CheckVersion()
        {

            try
            {
                IniParser parser = new IniParser(stmFile);

                strFWVer = parser.GetSetting("2.3", "Version").Split('.');
                strOldFWVer = parser.GetSetting("2.0", "Version").Split('.');

                strFWName = parser.GetSetting("2.3", "FileName");
                strOldFWName = parser.GetSetting("2.0", "FileName");

                lbFWVer.Text = string.Format("{0}.{1}.{2}.{3}", strFWVer[0].ToString(), strFWVer[1].ToString(), strFWVer[2].ToString(), strFWVer[3].ToString());
                lbOldFWVer.Text = string.Format("{0}.{1}.{2}.{3}", strOldFWVer[0].ToString(), strOldFWVer[1].ToString(), strOldFWVer[2].ToString(), strOldFWVer[3].ToString());

                // The buttons are enabled last, so any earlier exception keeps them disabled.
                btnDownload.Enabled = true;
                btnDownload2.Enabled = true;
            }
            catch (Exception exception)
            {
                MessageBox.Show("Can not read the firmware information.\n\n" + exception.Message);
            }
        }
    }
}
