/*
 * Checks a program against update servers, then downloads and installs its newer files, from a
 * form that stays invisible until an update is accepted. The constructor keeps the program path
 * and flags and picks the updater's ini file. The Load handler calls CheckServer, which queues the
 * servers' UpdateInfo.ini URLs and starts an asynchronous read of the first. The read's completion
 * handler passes the stream to CheckUpdate, which compares versions, asks for confirmation, stops
 * the running program and, for update type 2, may relaunch the updater elevated. Files then
 * download one at a time, each completion starting the next through nowFileIndex, and the button
 * finishes by running an installer or restarting the program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Principal;

namespace SmartUpdater
{
    public partial class MainForm : Form
    {
        #region 사용 변수들
        /// <summary>
        /// Updater ini holding the [Server] list, chosen in the constructor from the updater's
        /// startup folder.
        /// </summary>
        private string INFOFILE;
        /// <summary>
        /// Two slots, filled from keys Server1 and Server2; an empty value is stored here but not
        /// queued.
        /// </summary>
        private string[] strServer = new string[2];

        private string[] strCurVersion = new string[4];
        private string[] strNewVersion = new string[4];
        /// <summary>
        /// UpdateInfo.ini URLs in Server1, Server2 order; the head is the one being read, and it is
        /// dequeued when its read completes.
        /// </summary>
        private Queue<System.Uri> theUpgradFileInfoUrlList = new Queue<System.Uri>();
        private string strTempPath;
        private string strProgramFile;
        private string strProgramPath;

        private int iNumFiles;
        private string strChanges;
        /// <summary>
        /// Full download URLs, server folder plus each [Files] entry, in ini order; nowFileIndex
        /// walks it one file at a time.
        /// </summary>
        private List<string> DownloadFileList;
        private WebClient UpdateServerConnector;
        private Uri theUpgradFileInfoUrl;
        private int nowFileIndex;
        /// <summary>
        /// UpdateType from the server: 1 runs the first downloaded file when the button is pressed,
        /// 2 copies each file into the program folder as it arrives, and other values only
        /// download.
        /// </summary>
        private int iType = 0;
        /// <summary>
        /// Path of the program being updated; null means the updater was started without one and
        /// only shows the helper dialog.
        /// </summary>
        private string strMainArg = null;
        private bool showLastestVerMsg;
        private bool NoConfirmMsg;
        /// <summary>
        /// Counts progress events so the bar is redrawn on a fraction of them.
        /// </summary>
        private int iInterval = 0;

        /// <summary>
        /// Server folder URL ending in '/', stripped from a list entry to get its path relative to
        /// the program folder.
        /// </summary>
        private string nowSrvPath;
        #endregion 

        #region FormStyle
        //커서의 포커스를 빼앗지 못하도록 수정... 윈클래식 컨트롤
        protected override bool ShowWithoutActivation
        {
            // Lets the form appear without taking focus from the window the user is working in.
            get
            {
                return true;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Extended style bit for a topmost window, OR-ed into the creation parameters so
                // the form sits above other windows from its first show.
                int WS_EX_TOPMOST = 0x00000008;

                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= WS_EX_TOPMOST;
                return createParams;
            }
        }
        #endregion

        /// <summary>
        /// Returns true when a request to the URI gets any response and false when it throws; the
        /// response is closed so its connection is released.
        /// </summary>
        private bool isValidUri(Uri uri)
        {
            WebRequest webRequest = WebRequest.Create(uri);
            try
            {
                WebResponse webResponse = webRequest.GetResponse();
                webResponse.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the update servers ([Server] Server1, Server2) from the updater's ini file and the program's
        /// current version, then asks the first server for its UpdateInfo.ini; false when there is nothing to ask.
        /// </summary>
        private bool CheckServer(string infoFile)
        {
            // The program must exist because its file version is read below.
            if (!File.Exists(infoFile) || !File.Exists(strMainArg))
                return false;

            IniParser ini = new IniParser(infoFile);
            for (int i = 0; i < strServer.Length; i++)
            {
                // A trailing '/' is trimmed so exactly one separates the server value from
                // UpdateInfo.ini, e.g. a value ending in "/app/" gives ".../app/UpdateInfo.ini".
                strServer[i] = ini.GetSetting("Server", "Server" + (i + 1));
                if (!string.IsNullOrEmpty(strServer[i]))
                    theUpgradFileInfoUrlList.Enqueue(new Uri(strServer[i].TrimEnd('/') + "/UpdateInfo.ini"));
            }
            if (theUpgradFileInfoUrlList.Count == 0)
                return false;

            strCurVersion = FileVersionInfo.GetVersionInfo(strMainArg).FileVersion.Split('.');
            // Peek leaves the URL queued; the completion handler dequeues it.
            theUpgradFileInfoUrl = theUpgradFileInfoUrlList.Peek();
            UpdateServerConnector = new WebClient();
            UpdateServerConnector.OpenReadCompleted += new OpenReadCompletedEventHandler(UpdateServerConnector_OpenReadCompleted);
            // Returns at once; the rest of the check runs in the completion handler.
            UpdateServerConnector.OpenReadAsync(theUpgradFileInfoUrl);
            return true;
        }

        private void UpdateServerConnector_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            try
            {
                // Dequeued before e.Result is read, so if the read failed the next server is
                // already at the head for the retry below.
                Uri uri = theUpgradFileInfoUrlList.Dequeue();
                string uriPath = uri.ToString();
                // Keeps everything up to and including the last '/', the folder that [Files]
                // entries are relative to.
                uriPath = uriPath.Substring(0, uriPath.LastIndexOf("/") + 1);
                // e.Result throws when the read failed; that, and any exception from CheckUpdate,
                // lands in the catch.
                CheckUpdate(e.Result, uriPath);
            }
            catch (Exception ex)
            {
                MessageBox.Show("[can't read updates from server]\n\n\n" + ex.ToString());
                // Retries with the next server on the same WebClient, whose completion comes back
                // to this handler.
                if (theUpgradFileInfoUrlList.Count > 0)
                    UpdateServerConnector.OpenReadAsync(theUpgradFileInfoUrlList.Peek());
                else
                {
                    MessageBox.Show("Fail to check Updates...");
                    Application.Exit();
                    return;
                }
            }
        }
        
        private bool CheckVersion()
        {
            int new_ver, cur_ver;
            for (int i = 0; i < strCurVersion.Length; i++)
            {
                // Convert.ToInt32 throws on a non-numeric part, which ends this server's check in
                // the caller's catch.
                cur_ver = Convert.ToInt32(strCurVersion[i]);
                new_ver = Convert.ToInt32(strNewVersion[i]);

                if (new_ver > cur_ver) return true;
                else if (new_ver < cur_ver) return false;
            }
            return false;
        }

        private void CheckUpdate(System.IO.Stream stmFile, string srvPath)
        {
            // [AppInfo] holds Version, Changes, NumFiles and UpdateType; [Files] holds the file
            // paths under keys 0 to NumFiles-1.
            var ini = new IniParser(stmFile);
            string strNewVer = ini.GetSetting("AppInfo", "Version");
            // This local hides the field of the same name; the field receives the built text
            // below.
            string strChanges = ini.GetSetting("AppInfo", "Changes");
          
            strNewVersion = strNewVer.Split('.');
            iNumFiles = Convert.ToInt32(ini.GetSetting("AppInfo", "NumFiles"));
            iType =  Convert.ToInt32(ini.GetSetting("AppInfo", "UpdateType"));
            strProgramFile = Path.GetFileNameWithoutExtension(this.strMainArg);
            strProgramPath = Path.GetDirectoryName(this.strMainArg);
            // Header plus change notes with <BR> or <br> turned into line breaks, shown in the
            // rich text box when downloads start.
            this.strChanges = "New version " + strNewVer + "\n";
            if ((strChanges != null) && (strChanges != ""))
            {
                this.strChanges += strChanges.Replace("<BR>", "\n").Replace("<br>", "\n");
            }

            if (CheckVersion()) // 최신 버전이 아닌경우
            {
                DownloadFileList = new List<string>();

                // Entries are appended to the server folder as written, backslashes included; they
                // become slashes only when a download starts.
                for (int i = 0; i < iNumFiles; i++)
                    DownloadFileList.Add(srvPath + ini.GetSetting("Files", i.ToString()));

                if (!NoConfirmMsg)
                {
                    // TopMost keeps the prompt in front; No, the default button, ends the updater
                    // with nothing changed.
                    TopMost = true;
                    if (MessageBox.Show(this, "A new version, " + ini.GetSetting("AppInfo", "Version") + " is available to download!", "Notice", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        Application.Exit();
                        return;
                    }
                }

                // Stops every other process of the program before anything is downloaded or
                // replaced.
                killps(strProgramFile);

                if (iType == 1)
                {
                    
                }
                else if (iType == 2)
                {
                    // 관리자 권한 획득 행위
                    if (!NoConfirmMsg && !(IsAdministrator() && (Application.StartupPath+@"\" == Path.GetTempPath()))) // 이미 업데이터가 임시 폴더에서 실행중이거나 재실행(update)된 경우 면제
                    {
                        // Restarts the updater with the runas verb, which asks Windows to elevate
                        // it, passing the program path and "update"; this instance then exits. The
                        // condition above skips this when confirmation is off, or when already
                        // elevated and running from the temp folder.
                        try
                        {
                            ProcessStartInfo procStartInfo = new ProcessStartInfo();
                            procStartInfo.UseShellExecute = true;
                            procStartInfo.FileName = Application.ExecutablePath; // SmartUpdater.exe
                            procStartInfo.WorkingDirectory = System.Environment.CurrentDirectory;
                            procStartInfo.Verb = "runas";
                            procStartInfo.Arguments = "\"" + strMainArg + "\" \"update\""; // Current MCS.exe
                            Process process = new Process();
                            process.StartInfo = procStartInfo;
                            process.Start();
                            Application.Exit();
                        }
                        catch (Exception ex)
                        {
                            // Process.Start throws when the elevation prompt is declined or the
                            // start fails.
                            MessageBox.Show(ex.Message.ToString());
                            // Declined: the program stopped above starts again, and the updater ends.
                            if (File.Exists(strMainArg) && !isRunningProcess(strProgramFile))
                                Process.Start(strMainArg);
                            Application.Exit();
                        }

                        // Returns so this instance does not download after handing off.
                        return;
                    }
                }
                // The form was created with zero opacity; from here it is shown, kept in front and
                // given focus for the download.
                TopMost = true;
                Opacity = 1;
                this.Visible = true;
                Activate();
                StartDownload(srvPath);
            }
            else
            {
                if (showLastestVerMsg)
                    MessageBox.Show("This application is the lastest version.", "Smart Updater", MessageBoxButtons.OK,  MessageBoxIcon.Information);
                Application.Exit();
            }
        }

        
        
        private void StartDownload(string srvPath)
        {
            try
            {
                richTextBox_change.Text = strChanges;
                // Downloads land in the user's temp folder, named by the last URL segment.
                strTempPath = Path.GetTempPath();
                this.nowSrvPath = srvPath;

                // The bar runs 0 to 100 for each file and is reset for each one.
                TotalDownloadProgressBar.Value = 0;
                TotalDownloadProgressBar.Step = 1;
                TotalDownloadProgressBar.Minimum = 0;
                TotalDownloadProgressBar.Maximum = 100;
                iInterval = 0;

                nowFileIndex = 0;
                // Only the first file is started here; each completion starts the next.
                startDownloadThread(DownloadFileList[nowFileIndex].Replace("\\", "/")); // 논리역슬래쉬를 물리적 슬래쉬(/)로 변경해줘야 한다 
            }
            catch (Exception error)
            {
                MessageBox.Show("error No. 2\n" + error.ToString());
                Application.Exit();
            }
        }

        /// <summary>
        /// Each file gets its own WebClient; its events are raised through the UI thread's
        /// synchronization context, so the handlers update controls directly.
        /// </summary>
        private void startDownloadThread(string fileUri)
        {
            WebClient client = new WebClient();
            Uri uri = new Uri(fileUri);
            // E.g. ".../plugins/a.dll" is saved as "a.dll" in the temp folder.
            string fileName = fileUri.Substring(fileUri.LastIndexOf("/") + 1);
            client.DownloadFileCompleted += new AsyncCompletedEventHandler(DownloadProgressCompleted);
            client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadProgressChanged);
            client.DownloadFileAsync(uri, strTempPath + "\\" + fileName);
        }

        private void DownloadProgressCompleted(object sender, AsyncCompletedEventArgs e)
        {
            string src, file_name, folder, file_path;

            // A file that did not come down whole is neither copied nor installed.
            if (e.Error != null || e.Cancelled)
            {
                MessageBox.Show("Download failed\n\n" + DownloadFileList[nowFileIndex] + "\n\n" + (e.Error != null ? e.Error.Message : "Cancelled"));
                Application.Exit();
                return;
            }

            if (iType == 2)
            {
                // Relative path of the entry, e.g. server folder ".../app/" and entry
                // ".../app/plugins\a.dll" give "plugins\a.dll".
                src = DownloadFileList[nowFileIndex].Replace(nowSrvPath,"");

                addStatusBox(" (" + (nowFileIndex + 1) + "/" + DownloadFileList.Count + ")  " + src);
            
                this.TotalDownloadProgressBar.Value = 100;

                // For "plugins\a.dll": file_name "a.dll", folder "plugins\", and file_path the
                // name with every '%' dropped, which is the name used in the program folder while
                // the temp copy keeps the '%'.
                file_name = src.Substring(src.LastIndexOf(@"\") + 1);
                folder = src.Replace(file_name, "");
                file_path = file_name.Replace("%", "");

                // "plugins\" splits into "plugins" and an empty last part; a file at the top level
                // gives one empty part.
                string[] split = folder.Split('\\');
                        
                    string stmp;
                    try
                    {
                        string target_path = Path.Combine(strProgramPath, Path.Combine(folder, file_path));
                        // Checked before any folder is made: a target that resolves outside the
                        // program folder, e.g. through "..", is refused and reported by the catch
                        // below.
                        if (!IsInsideFolder(strProgramPath, target_path))
                            throw new IOException("Target path is outside the program folder.");

                        // Builds each prefix of the folder in turn, e.g. "a", "a\b", "a\b\" for
                        // "a\b\", creating any that does not exist; empty prefixes are skipped.
                        for (int i = 0; i <= split.Length-1;i++)
                        {
                            stmp = "";

                            for(int j = 0;j <= i;j++)
                                if(i == j)
                                    stmp += split[j];
                                else   
                                    stmp += split[j] + "\\";
                                    
                            Debug.WriteLine("Creating dir - " + stmp);

                            if(stmp != "")
                            {
                                if (!Directory.Exists(Path.Combine(strProgramPath, stmp)))
                                    Directory.CreateDirectory(Path.Combine(strProgramPath, stmp));
                            }
                        }

                        // Overwrites an existing file of the same name.
                        File.Copy(Path.Combine(strTempPath, file_name), target_path, true);
                    }
                    catch (Exception exception)
                    {
                        // A failed copy is reported and the update carries on with the next file.
                        MessageBox.Show("복사 실패" + "\n\n" + file_path + "\n\n" + exception.Message);
                    }
                
            }

            // Advances whether or not the file was copied.
            nowFileIndex++;
            if (nowFileIndex < DownloadFileList.Count)
            {
                iInterval = 0;
                TotalDownloadProgressBar.Value = 0;

                startDownloadThread(DownloadFileList[nowFileIndex].Replace("\\","/")); // 논리역슬래쉬를 물리적 슬래쉬(/)로 변경해줘야 한다
                return;
            }
            // After the last file the bar is hidden and the button becomes the way to finish.
            panel_progressbar.Visible = false;
            button_restart.Enabled = true;
            button_restart.Text = "UPDATE NOW";
        }

        

        /// <summary>
        /// Compares full paths; the root gets a trailing separator so "C:\App" does not match
        /// "C:\AppData\x", and the prefix test ignores case as Windows paths do. An empty base
        /// means the current folder.
        /// </summary>
        private static bool IsInsideFolder(string baseDir, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private void addStatusBox(string text)
        {
            int i;

            // Selecting the new item scrolls the list to it.
            i = tbStatus.Items.Add(text);
            tbStatus.SelectedIndex = i;
        }

        private void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // At completion the bar is filled at once.
            if (e.TotalBytesToReceive == e.BytesReceived)
            {
                this.TotalDownloadProgressBar.Value = 100;

            }
            else
            {
                // The counter is compared before it is incremented, so from 0 the bar and label
                // change on the 102nd event after a reset, then counting starts over; this keeps
                // the UI from redrawing on every chunk.
                if (iInterval++ > 100)
                {
                    this.TotalDownloadProgressBar.Value = e.ProgressPercentage;
                    this.textBox_per.Text = e.ProgressPercentage + "%";
                    iInterval = 0;
                }
            }
        }
        #region Start Process
        void MCSUpdater_Load(object sender, EventArgs e)
        {
            if (this.strMainArg == null)
            {
                notifyIcon1.Visible = false;
                helper help = new helper();
                help.ShowDialog();
                Application.Exit();
            }
            else
            {
                // Each failed step hides the tray icon before exiting so it does not linger in the
                // tray.
                if (!InternetClass.IsConnectedToInternet())
                {
                    notifyIcon1.Visible = false;
                    Application.Exit();
                }
                else
                {
                    // CheckServer returns after starting the read; the update continues in
                    // UpdateServerConnector_OpenReadCompleted.
                    if (!CheckServer(INFOFILE))
                    {
                        notifyIcon1.Visible = false;
                        Application.Exit();
                    }
                }
            }
        }
        #endregion 
        /// <summary>
        /// The processes of a program by its name. Under mono every program's process is named "mono",
        /// so there the program is also found as the first .exe of a process's command line.
        /// </summary>
        private static Process[] processesByName(string processName)
        {
            // Names are without extension, matching the program file name without extension.
            List<Process> processes = new List<Process>(Process.GetProcessesByName(processName));
            // Without /proc the lookup by name is the whole result.
            if (!Directory.Exists("/proc"))
                return processes.ToArray();
            foreach (Process process in Process.GetProcesses())
            {
                // A process that exits before its cmdline is read raises an IOException and is
                // skipped.
                try
                {
                    // /proc/<id>/cmdline holds arguments separated by NUL characters; the first
                    // ending in .exe counts as the program, so "mono /opt/app/App.exe" matches
                    // "App".
                    string exe = Array.Find(File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0'), a => a.EndsWith(".exe", StringComparison.OrdinalIgnoreCase));
                    // The name comparison is case-sensitive, and processes already found by name
                    // are not added twice.
                    if (exe != null && Path.GetFileNameWithoutExtension(exe) == processName && !processes.Exists(p => p.Id == process.Id))
                        processes.Add(process);
                }
                catch (IOException)
                {
                }
            }
            return processes.ToArray();
        }

        private void killps(string processName)
        {

            // The updater's own process is excluded so it does not stop itself when names match.
            Process[] processes = processesByName(processName);
            Process procMe = Process.GetCurrentProcess();

            foreach (Process process in processes)
            {
                if (process.Id != procMe.Id)
                {
                    process.Kill();
                    // Waits for each to end so the program's files are no longer held open when
                    // the update replaces them.
                    process.WaitForExit();
                }
            }
        }

        private bool isRunningProcess(string processName)
        {
            // True as soon as any process other than the updater matches.
            Process[] processes = processesByName(processName);
            Process procMe = Process.GetCurrentProcess();

            foreach (Process process in processes)
            {

                if (process.Id != procMe.Id)
                {
                    return true;
                }
            }
            return false;
        }

        void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
        public MainForm(string strPath, bool showLastestVerMsg, bool NoConfirmMsg)
        {
            this.InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.Text = "Smart Updater " + Application.ProductVersion;
            nowFileIndex = 0;

            this.NoConfirmMsg = NoConfirmMsg;

            strMainArg = strPath;
            this.showLastestVerMsg = showLastestVerMsg;

            // Zero opacity and no taskbar entry keep the form unseen until CheckUpdate shows it;
            // only the tray icon appears.
            Opacity = 0;                                                // 디스플레이 안되게 하고 

            if(showLastestVerMsg && NoConfirmMsg)
                INFOFILE = Application.StartupPath + "\\temp_SmartUpdater.ini"; // 인포 파일 경로 재설정
            else
                INFOFILE = Application.StartupPath + "\\SmartUpdater.ini";
        }

        /// <summary>
        /// Checks the current Windows identity for the Administrators role; false when no identity
        /// is returned.
        /// </summary>
        static public bool IsAdministrator()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            if (null != identity)
            {
                WindowsPrincipal principal = new WindowsPrincipal( identity );
                return principal.IsInRole( WindowsBuiltInRole.Administrator );
            }
            return false;
        }

        private void button_restart_Click(object sender, EventArgs e)
        {
            // Hides the window and tray icon and pumps messages so they are gone before the
            // blocking wait below.
            this.Hide();
            notifyIcon1.Visible = false;
            this.Refresh();
            Application.DoEvents();

            Debug.WriteLine("리스타트 진입");
            
            try
            {
                if (iType == 1)
                {
                    var proc = new Process();
                    // For type 1 the first downloaded file is run from the temp folder as the
                    // installer and waited for, then the program is started unless already
                    // running.
                    string fileUri = DownloadFileList[0].Replace("\\", "/");
                    var procStartInfo = new ProcessStartInfo(Path.Combine(strTempPath, fileUri.Substring(fileUri.LastIndexOf("/") + 1)));
                    proc.StartInfo = procStartInfo;
                    proc.Start();
                    proc.WaitForExit();
                    
                    if (File.Exists(strMainArg))
                    {

                        if (!isRunningProcess(strProgramFile))
                        {
                             Process.Start(strMainArg);
                        }
                    }
                    Application.Exit();
                    return;
                }
                else if (iType == 2)
                {
                    // Type 2 files were copied during download, so only the program is restarted.
                    try
                    {
                        if (File.Exists(strMainArg))
                        {
                            if (!isRunningProcess(strProgramFile))
                            {
                                Process.Start(strMainArg);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Fail" + "\n\n"  + ex.Message);                        
                    }
                    Application.Exit();
                    return;
                }
            }
            catch
            {
                // Any failure ends the updater without a message.
                Application.Exit();
                return;
            }
           
            // Update types other than 1 and 2 just exit.
            Application.Exit();            
        }

        private void richTextBox_change_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Opens the clicked link with the shell's default handler.
            Process.Start(e.LinkText);
        }
    }
}
