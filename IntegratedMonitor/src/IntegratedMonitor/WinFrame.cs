/*
 * Hosts one monitoring window that shows an MCS panel and a BMS panel side by side in a two-column
 * table, fed either live from a USB HID receiver or from one or two log files. In live mode,
 * WndProc passes window messages to the USB port, and received reports are moved to the UI thread.
 * There they are framed in the ring buffer from '$' to line feed, checked against their checksum
 * and handed to parserCommand, which updates the panels' device state by record family and code.
 * After a double-click on the debug panel, lines from a serial port feed the same parser instead.
 * Timers drive periodic screen captures, Bluetooth reconnection attempts and a half-hour close
 * prompt for log windows, and FormClosing confirms, detaches handlers and removes the capture
 * files.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Management;
using System.Net.NetworkInformation;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Globalization;
using System.IO.Ports;

namespace IntegratedMonitor
{
    public partial class WinFrame : System.Windows.Forms.Form
    {

        public ExtendedThread exThread = new ExtendedThread();
        /// <summary>
        /// Holds the bytes of a packet between USB reports, together with its bstart_pkt flag, so a
        /// packet that spans two reports is assembled before it is parsed.
        /// </summary>
        ringBuffer RingBuffer = new ringBuffer();

        /// <summary>
        /// Set in WinFrame_Shown from the window title. While it is still empty, File.Exists
        /// returns false, so FormClosing deletes nothing for a window closed before it was shown.
        /// </summary>
        String captureFilePath = "";
        String captureFilePath2 = "";
        public string rcvSerial = "";
        /// <summary>
        /// Built by the live constructor from the receiver serial; the log-file constructors leave
        /// it empty.
        /// </summary>
        public string setupIniFileName = "";

        #region Api

        /// <summary>
        /// When a message with this number reaches WndProc, RespondToMessage starts the periodic
        /// capture.
        /// </summary>
        public const Int32 WM_CUSTOMMSG = 0x400; // starting message number

        [DllImport("user32.dll")]
        static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);
        IntPtr HWND_TOP = IntPtr.Zero;
        const int WM_SYSCOMMAND = 0x112;
        /// <summary>
        /// The Caption variants and the plain SC_ values are all checked in WndProc and handled the
        /// same way.
        /// </summary>
        const int SC_MAXIMIZEforCaption = 0xF032;
        const int SC_MAXIMIZE = 0xF030;
        const int SC_MINIMIZE = 0xF020;
        const int SC_RESTOREforCaption = 0xF122;
        const int SC_RESTORE = 0xF120;
        const int SC_CLOSE = 0xF060;
        const int SC_SIZE = 0xF000;
        const int SC_MOVE = 0xF010;
        const int SWP_SHOWWINDOW = 0x0040;
        #endregion

        /// <summary>
        /// Builds the live-mode window. Both panels share the one UsbHidPort, are given the
        /// receiver serial and fill the two 50% columns. connString is kept for connectUsb, which
        /// WinFrame_Shown calls when the window first appears.
        /// </summary>
        public WinFrame(bool type1, string connString, string rcvSerial)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            Text = rcvSerial;
            this.rcvSerial = rcvSerial;
            // A serial such as "AB-12" gives the file name "AB_12.ini" under MainForm.SetupDir.
            setupIniFileName = Path.Combine(MainForm.SetupDir, rcvSerial.Replace("-", "_") + ".ini");

            tableLayoutPanel_main.ColumnStyles[0].SizeType = SizeType.Percent;
            tableLayoutPanel_main.ColumnStyles[1].SizeType = SizeType.Percent;

            mcs = new McsPanel(usb);
            bms = new BmsMonitorControl(usb);
            mcs.McsDev.ReceiverSerialNo = rcvSerial;
            bms.BmsDev.ReceiverSerialNo = rcvSerial;

            mcs.Dock = DockStyle.Fill;
            bms.Dock = DockStyle.Fill;
            tableLayoutPanel_main.Controls.Add(mcs, 0, 0);
            tableLayoutPanel_main.Controls.Add(bms, 1, 0);

            this.WindowState = FormWindowState.Maximized;

            this.connString = connString;
            // The IDs in MainForm are hex strings parsed here, replacing the designer values;
            // "1A2B" parses to 6699. A string that is not hex makes int.Parse throw out of the
            // constructor.
            usb.VendorId = int.Parse(MainForm.vid, System.Globalization.NumberStyles.HexNumber);
            usb.ProductId = int.Parse(MainForm.pid, System.Globalization.NumberStyles.HexNumber);

            // The debug panel starts hidden; debugMode shows it.
            richTextBox_debugPanel.Visible = false;
        }

        /// <summary>
        /// Reached from WndProc on WM_CUSTOMMSG. Starting only when the timer is stopped keeps
        /// repeated messages from restarting the countdown. The first tick comes after the
        /// designer's default Interval of 100 ms, and the tick handler then switches to 60 seconds.
        /// </summary>
        public void RespondToMessage()
        {
            if (!timer_Capture.Enabled)
            {
                timer_Capture.Start();
            }
        }

        /// <summary>
        /// Shows or hides the timestamped log at the bottom, then recomputes the table size. The
        /// table is not docked, so without this it would keep covering the debug panel's 140-pixel
        /// strip or leave that strip empty.
        /// </summary>
        public void debugMode(bool on)
        {
            this.isDebugMode = on;
            this.richTextBox_debugPanel.Visible = on;
            richTextBox_debugPanel.SendToBack();
            WinFrame_ResizeEnd(null, null);
        }

        /// <summary>
        /// Opens a single log file for viewing. A .csv goes to the MCS panel in the left column and
        /// a .xls to the BMS panel in the right, and the unused column is collapsed to zero width.
        /// Only the panel that is built is non-null, which is why code shared with live mode checks
        /// mcs and bms for null. The file itself is opened later, in WinFrame_Shown.
        /// </summary>
        public WinFrame(String File1, int cutMcsPmodeNo = 0)
        {
            InitializeComponent();
            
            Icon = Properties.Resources.glass;
            Text = File1;
            StartPosition = FormStartPosition.CenterScreen;

            tableLayoutPanel_main.ColumnStyles[0].SizeType = SizeType.Percent;
            tableLayoutPanel_main.ColumnStyles[1].SizeType = SizeType.Percent;

            // The extension test is case-insensitive, so "RUN.CSV" is accepted. For anything else
            // the app is told to exit and the constructor returns with no panel built.
            if (!File1.ToLower().EndsWith(".csv") && !File1.ToLower().EndsWith(".xls"))
            {
                MessageBox.Show("Invalid Log File");
                Application.Exit();
                return;
            }
            // A positive cutMcsPmodeNo builds an MCS panel from the file whatever its extension
            // and passes the number on to McsPanel.
            if (cutMcsPmodeNo > 0)
            {
                mcs = new McsPanel(File1, false, cutMcsPmodeNo);
                mcs.Dock = DockStyle.Fill;
                tableLayoutPanel_main.Controls.Add(mcs, 0, 0);
                tableLayoutPanel_main.ColumnStyles[1].Width = 0;
                
            } else if (File1.ToLower().EndsWith(".csv"))
            {
                mcs = new McsPanel(File1, false, 0);
                mcs.Dock = DockStyle.Fill;
                tableLayoutPanel_main.Controls.Add(mcs, 0, 0);
                tableLayoutPanel_main.ColumnStyles[1].Width = 0;
            }
            else if (File1.ToLower().EndsWith(".xls"))
            {
                bms = new BmsMonitorControl(File1, false);
                bms.Dock = DockStyle.Fill;
                tableLayoutPanel_main.Controls.Add(bms, 1, 0);
                tableLayoutPanel_main.ColumnStyles[0].Width = 0;
            }



            WindowState = FormWindowState.Maximized;
            richTextBox_debugPanel.Visible = false;
            timer_autoClose.Start();
        }

        /// <summary>
        /// Opens two log files at once, passing true to each panel constructor. Each file is placed
        /// by its own extension, and both columns keep their 50% width. If either file fails the
        /// extension check, the app is told to exit before any panel is built.
        /// </summary>
        public WinFrame(String File1, String File2)
        {
            InitializeComponent();
            Icon = Properties.Resources.glass;
            Text = File1 + " , " + File2;
            StartPosition = FormStartPosition.CenterScreen;

            tableLayoutPanel_main.ColumnStyles[0].SizeType = SizeType.Percent;
            tableLayoutPanel_main.ColumnStyles[1].SizeType = SizeType.Percent;

            if (!File1.ToLower().EndsWith(".csv") && !File1.ToLower().EndsWith(".xls"))
            {
                MessageBox.Show("Invalid Log File");
                Application.Exit();
                return;
            }
            if (!File2.ToLower().EndsWith(".csv") && !File2.ToLower().EndsWith(".xls"))
            {
                MessageBox.Show("Invalid Log File");
                Application.Exit();
                return;
            }

            if (File1.ToLower().EndsWith(".csv"))
            {
                mcs = new McsPanel(File1, true, 0);
                mcs.Dock = DockStyle.Fill;
                tableLayoutPanel_main.Controls.Add(mcs, 0, 0);
            }
            else if (File1.ToLower().EndsWith(".xls"))
            {
                bms = new BmsMonitorControl(File1, true);
                bms.Dock = DockStyle.Fill;
                tableLayoutPanel_main.Controls.Add(bms, 1, 0);
            }

            if (File2.ToLower().EndsWith(".csv"))
            {
                mcs = new McsPanel(File2, true, 0);
                mcs.Dock = DockStyle.Fill;
                tableLayoutPanel_main.Controls.Add(mcs, 0, 0);
            }
            else if (File2.ToLower().EndsWith(".xls"))
            {
                bms = new BmsMonitorControl(File2, true);
                bms.Dock = DockStyle.Fill;
                tableLayoutPanel_main.Controls.Add(bms, 1, 0);
            }
            



            WindowState = FormWindowState.Maximized;
            richTextBox_debugPanel.Visible = false;
            timer_autoClose.Start();
        }

        /// <summary>
        /// ParseMessages sees every message first so USB notifications reach the port. The default
        /// handling runs next, so by the later checks a maximize or restore has already changed
        /// ClientSize. Each of the four system commands resizes the table to the client area, minus
        /// the debug panel's height when that panel shows: with a 1017 x 692 client and the
        /// 140-pixel panel visible, the table becomes 1017 x 552.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            usb.ParseMessages(ref m); // parse USB events from windows

            base.WndProc(ref m);

            if (m.Msg == WM_CUSTOMMSG)
            {
                RespondToMessage();
            }

            if (m.Msg == WM_SYSCOMMAND)
            {

                if ((int)m.WParam == SC_MAXIMIZEforCaption)
                {
                    if (richTextBox_debugPanel.Visible)
                        tableLayoutPanel_main.Size = new Size(ClientSize.Width, ClientSize.Height - richTextBox_debugPanel.Size.Height);
                    else
                        tableLayoutPanel_main.Size = ClientSize;

                }
                else if ((int)m.WParam == SC_MAXIMIZE)
                {
                    if (richTextBox_debugPanel.Visible)
                        tableLayoutPanel_main.Size = new Size(ClientSize.Width, ClientSize.Height - richTextBox_debugPanel.Size.Height);
                    else
                        tableLayoutPanel_main.Size = ClientSize;
                }
                else if ((int)m.WParam == SC_RESTOREforCaption)
                {
                    if (richTextBox_debugPanel.Visible)
                        tableLayoutPanel_main.Size = new Size(ClientSize.Width, ClientSize.Height - richTextBox_debugPanel.Size.Height);
                    else
                        tableLayoutPanel_main.Size = ClientSize;
                }
                else if ((int)m.WParam == SC_RESTORE)//Restore
                {
                    if (richTextBox_debugPanel.Visible)
                        tableLayoutPanel_main.Size = new Size(ClientSize.Width, ClientSize.Height - richTextBox_debugPanel.Size.Height);
                    else
                        tableLayoutPanel_main.Size = ClientSize;
                }
            }
        }

        /// <summary>
        /// Prefixes a two-digit-year timestamp with ten-thousandths of a second. No line break is
        /// added, so callers that want one include it in msg, as the send message does. Moving the
        /// caret to the end and scrolling keeps the newest text in view.
        /// </summary>
        void addDebugMsg(string msg)
        {

            richTextBox_debugPanel.AppendText(DateTime.Now.ToString("[yy-MM-dd HH:mm:ss.ffff]   ") + msg);
            richTextBox_debugPanel.SelectionStart = richTextBox_debugPanel.Text.Length;
            richTextBox_debugPanel.ScrollToCaret();
        }

        /// <summary>
        /// Applies the same sizing rule as WndProc. debugMode and the auto-close prompt also call
        /// it directly with null arguments.
        /// </summary>
        private void WinFrame_ResizeEnd(object sender, EventArgs e)
        {
            if (richTextBox_debugPanel.Visible)
                tableLayoutPanel_main.Size = new Size(ClientSize.Width, ClientSize.Height - richTextBox_debugPanel.Size.Height);
            else
                tableLayoutPanel_main.Size = ClientSize;
        }

        /// <summary>
        /// Sizes the table, then, on the first showing only, takes one of two paths. In live mode
        /// (connString set) it connects the USB receiver and asks for the firmware version.
        /// Otherwise it opens the log files of whichever panels exist and closes the window if a
        /// panel reports failure. The capture paths come from the title, so in live mode they are
        /// the receiver serial with .png and .txt under MainForm.captureDir.
        /// </summary>
        private void WinFrame_Shown(object sender, EventArgs e)
        {
            if (richTextBox_debugPanel.Visible)
                tableLayoutPanel_main.Size = new Size(ClientSize.Width, ClientSize.Height - richTextBox_debugPanel.Size.Height);
            else
                tableLayoutPanel_main.Size = ClientSize;



            if (!isShown)
            {
                isShown = true;
                // Refresh paints the window before the connection or file load, which both run on
                // the UI thread.
                Refresh();
                if (connString != null)
                {
                    connectUsb();
                    mcs.McsDev.getFirmVer();
                }
                else
                {
                    if (mcs != null && mcs.filePathName != null)
                    {
                        if (!mcs.OpenFile())
                        {
                            Close();
                            return;
                        }
                    }
                    if (bms != null && bms.filePathName != null)
                    {
                        if (!bms.OpenFile())
                        {
                            Close();
                            return;
                        }
                    }
                }
            }

            captureFilePath = Path.Combine(MainForm.captureDir, this.Text + ".png");
            captureFilePath2 = Path.Combine(MainForm.captureDir, this.Text + ".txt");
        }

        /// <summary>
        /// Opens the HID device named by connString and attaches the removal, receive and send
        /// handlers to it. An empty or null string is turned into an exception, so it ends the same
        /// way as a failed ConnectDevice: a message box and Application.Exit.
        /// </summary>
        public void connectUsb()
        {
            try
            {
                if (connString != null && connString != "")
                {
                    usb.ConnectDevice(connString);
                    ((UsbLibrary.HIDDevice)(usb.SpecifiedDevice)).OnDeviceRemoved += new EventHandler(usb_OnSpecifiedDeviceRemoved);
                    usb.SpecifiedDevice.DataRecieved += new UsbLibrary.DataRecievedEventHandler(SpecifiedDevice_DataRecieved);
                    usb.SpecifiedDevice.DataSend += new UsbLibrary.DataSendEventHandler(SpecifiedDevice_DataSend);
                }
                else
                {
                    throw new Exception();
                }
            }
            catch
            {
                MessageBox.Show("It can not connect with integrated receiver");
                Application.Exit();
            }
        }

        /// <summary>
        /// The port needs the window handle to receive device notifications, so the handle is
        /// registered as soon as it exists; base runs first so that Handle is ready.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            usb.RegisterHandle(Handle);  // register to recieve usb events
        }

        /// <summary>
        /// Raised by the HID device, possibly on another thread; Invoke reruns it on the UI thread.
        /// A running MCS measurement or BMS session is stopped, and preventControl is called on
        /// both panels. Both panels exist here because connectUsb, which attaches this handler,
        /// runs only in live mode.
        /// </summary>
        void usb_OnSpecifiedDeviceRemoved(object sender, EventArgs e)
        {
            if (!IsHandleCreated)
            {
                MessageBox.Show("IsHandleCreated!");
                return;
            }
            if (IsDisposed)
            {
                MessageBox.Show("IsDisposed!");
                return;
            }

            if (InvokeRequired)
            {
                Invoke(new EventHandler(usb_OnSpecifiedDeviceRemoved), new object[] { sender, e });
                return;
            }

            if (!IsDisposed)
            {
                if (isDebugMode)
                {
                    addDebugMsg("usb_OnSpecifiedDeviceRemoved");
                }

                if (mcs.McsDev.isStarted == true)
                    mcs.doStop(null);

                if (bms.BmsDev.isStarted == true)
                    bms.toolStripButton_stop_Click(null, null);

                mcs.preventControl();
                bms.preventControl();
            }

        }

        /// <summary>
        /// After moving to the UI thread, this only logs the arrival when debug mode is on.
        /// </summary>
        void usb_OnSpecifiedDeviceArrived(object sender, EventArgs e)
        {
            if (!IsHandleCreated)
            {
                MessageBox.Show("IsHandleCreated!");
                return;
            }
            if (IsDisposed)
            {
                MessageBox.Show("IsDisposed!");
                return;
            }

            if (InvokeRequired)
            {
                Invoke(new EventHandler(usb_OnSpecifiedDeviceArrived), new object[] { sender, e });
                return;
            }

            if (!IsDisposed)
                if (isDebugMode)
                {

                    addDebugMsg("usb_OnSpecifiedDeviceArrived");
                }
        }

        /// <summary>
        /// Runs after each USB send. In serial mode (inputConverter) it also writes the line "send"
        /// to the serial port.
        /// </summary>
        void SpecifiedDevice_DataSend(object sender, UsbLibrary.DataSendEventArgs args)
        {
            if (!IsHandleCreated)
            {
                MessageBox.Show("IsHandleCreated!");
                return;
            }
            if (IsDisposed)
            {
                MessageBox.Show("IsDisposed!");
                return;
            }

            if (InvokeRequired)
            {
                Invoke(new UsbLibrary.DataSendEventHandler(SpecifiedDevice_DataSend), new object[] { sender, args });
                return;
            }

            if (isDebugMode)
            {
                addDebugMsg("send> " + "xxxx" + System.Environment.NewLine);
            }

            if (inputConverter)
            {
                sp.Write("send\r\n");
            }
        }

        /// <summary>
        /// Reports come from the device's read thread. BeginInvoke queues this method on the UI
        /// thread without making the reader wait, and the early return keeps the report from being
        /// parsed twice. Exceptions while queuing, such as ObjectDisposedException when the window
        /// is going away, are shown in a message box.
        /// </summary>
        void SpecifiedDevice_DataRecieved(object sender, UsbLibrary.DataRecievedEventArgs args)
        {
            if (!IsHandleCreated)
            {
                MessageBox.Show("IsHandleCreated!");
                return;
            }
            if (IsDisposed)
            {
                MessageBox.Show("IsDisposed!");
                return;
            }

            if (InvokeRequired)
            {
                try
                {
                    BeginInvoke(new UsbLibrary.DataRecievedEventHandler(SpecifiedDevice_DataRecieved), new object[] { sender, args });
                }
                catch (ObjectDisposedException err)
                {
                    MessageBox.Show("usb_OnDataRecieved Exception - ObjectDisposedException - " + err.Message);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("usb_OnDataRecieved Exception - " + ex.Message);
                }

                return;
            }


            try
            {
                // After the switch to serial input, USB reports are dropped so that only one
                // source feeds parserCommand.
                if (!this.inputConverter)
                {
                    ReceivedUsbPacketPasing(args.data);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("communication error occured.\n\n" + ex.Message);
            }
        }

        /// <summary>
        /// Double-clicking the debug panel switches input to the COM10 serial port at 115200 baud.
        /// A port that is already open is first detached and closed, so the handler is never
        /// attached twice.
        /// </summary>
        private void richTextBox_debugPanel_DoubleClick(object sender, EventArgs e)
        {
            if (sp.IsOpen)
            {
                sp.DataReceived -= new SerialDataReceivedEventHandler(serialDataReceived);
                sp.Close();
            }
            sp.PortName = "COM10";
            sp.BaudRate = 115200;
            sp.Open();
            // Set only once the port is open, so USB input goes on if it cannot be.
            inputConverter = true;
            sp.DataReceived += new SerialDataReceivedEventHandler(serialDataReceived);
            MessageBox.Show("[통신 방법 전환]\n\nUSB 에서 RS232(COM10)로 전환");
        }

        /// <summary>
        /// Raised on a SerialPort worker thread. ReadLine waits there for a full line, and only the
        /// parse runs on the UI thread. Serial lines skip the ring buffer and the checksum.
        /// </summary>
        void serialDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // The string ReadLine returns has no trailing newline, unlike USB packets, which keep
            // their line feed. Invoke waits until the parse has finished, so lines are handled one
            // after another.
            string line = sp.ReadLine();
            Invoke(new Action(() => parserCommand(line)));

        }

        /// <summary>
        /// Scans one HID report, taking bytes 2 through 64, so data must hold at least 65 bytes.
        /// Bytes before a '$' are skipped. From the '$' on, bytes are pushed into the ring buffer
        /// until a line feed; then the whole packet, '$' through line feed, is popped into a string
        /// and parsed if its checksum matches. A report can end one packet and start the next, and
        /// a packet that has started but not ended stays in the ring buffer for the next report.
        /// </summary>
        void ReceivedUsbPacketPasing(byte[] data)
        {
            int length = 0;
            int count = 0;
            String convertDataBuffer = "";

            for (int count1 = 0; count1 < 63; count1++)
            {
                byte recData = data[count1 + 2];

                if (RingBuffer.bstart_pkt == false)
                {
                    if (recData == 36)   //start byte as $
                    {
                        RingBuffer.ring_buffer_push(recData);
                        RingBuffer.bstart_pkt = true;

                        // Concatenation treats null like an empty string, so the popped characters
                        // start a fresh string.
                        convertDataBuffer = null;

                    }
                }
                else if (RingBuffer.bstart_pkt == true)
                {
                    RingBuffer.ring_buffer_push(recData);

                    if (recData == 10)  //stop byte, line feed
                    {
                        RingBuffer.bstart_pkt = false;
                        length = RingBuffer.ring_buffer_length();

                        // length is read before popping, so exactly the bytes of this packet are
                        // drained and the buffer is empty for the next '$'.
                        for (count = 0; count < length; count++)
                        {
                            convertDataBuffer += Convert.ToChar(RingBuffer.ring_buffer_pop());
                        }

                        // Packets with a bad checksum or an unknown prefix are dropped without
                        // notice.
                        if (matchCheckSum(convertDataBuffer))
                        {
                            parserCommand(convertDataBuffer);
                        }


                    }
                }

            }
        }

        /// <summary>
        /// The expected checksum is the two characters just before the line's last two. The summed
        /// text starts after the five-character prefix, such as "$MCS,". For $MCS and $SER it ends
        /// right before the checksum; for $BMS it ends one character earlier. Any other prefix
        /// returns false. For the 11-character line "$MCS,AB83\r\n", the summed text is "AB" and
        /// the expected checksum is "83".
        /// </summary>
        bool matchCheckSum(string AsciiStringLine)
        {
            if (AsciiStringLine.Substring(0, 4) == "$MCS")
            {
                string actualCheckSum = AsciiStringLine.Substring(AsciiStringLine.Length - 4, 2);
                string calculatedCheckSum = GetCheckSum(AsciiStringLine.Substring(5, AsciiStringLine.Length - 9));

                if (actualCheckSum == calculatedCheckSum) return true;
                else return false;
            }
            else if (AsciiStringLine.Substring(0, 4) == "$BMS")
            {
                string actualCheckSum = AsciiStringLine.Substring(AsciiStringLine.Length - 4, 2);
                string calculatedCheckSum = GetCheckSum(AsciiStringLine.Substring(5, AsciiStringLine.Length - 10));

                if (actualCheckSum == calculatedCheckSum) return true;
                else return false;
            }
            else if (AsciiStringLine.Substring(0, 4) == "$SER")
            {
                string actualCheckSum = AsciiStringLine.Substring(AsciiStringLine.Length - 4, 2);
                string calculatedCheckSum = GetCheckSum(AsciiStringLine.Substring(5, AsciiStringLine.Length - 9));

                if (actualCheckSum == calculatedCheckSum) return true;
                else return false;
            }
            return false;
        }

        /// <summary>
        /// Adds the character codes of the whitespace-trimmed text, keeps the low 8 bits and
        /// formats them as two uppercase hex digits. "AB" gives 65 + 66 = 131, which is "83". A sum
        /// of 300 keeps 44 and gives "2C". A sum of 10 formats as "A" and is padded to "0A".
        /// </summary>
        public String GetCheckSum(String str)
        {
            String checkSum = null;
            String trimmed = str.Trim().ToString();
            char[] chars = trimmed.ToCharArray();
            int bcctmp = 0;

            for (int k = 0; k < chars.Length; k++)
            {
                int val = Convert.ToInt32(chars[k]);
                bcctmp = bcctmp + val;
            }

            bcctmp = (bcctmp & 0xff);

            String num = string.Format("{0:X}", bcctmp);
            if (num.Length < 2)
            {
                num = "0" + num;
            }

            if (num.Length > 2)
            {
                int startIndex = num.Length - 2;
                checkSum = num.ToString().Substring(startIndex, 2);
            }
            else
            {
                checkSum = num.ToString().Substring(0, 2);
            }

            return checkSum;
        }

        /// <summary>
        /// Dispatches one comma-separated line: field 0 picks the device family, field 1 the record
        /// type, and later fields carry the values. It writes flags and values into mcs.McsDev and
        /// bms.BmsDev and updates panel labels. Unknown families and types are ignored. Any
        /// exception, such as a missing field or a number that fails to parse, ends the line with a
        /// message box.
        /// </summary>
        public void parserCommand(string data)
        {
            // The thread culture is set to a copy of the US culture, so int.Parse and the voltage
            // double.Parse read '.' as the decimal point whatever the system locale. Working on
            // copies leaves the shared Program.cultureInfo_US unchanged.
            System.Threading.Thread.CurrentThread.CurrentCulture = (System.Globalization.CultureInfo)Program.cultureInfo_US.Clone();
            System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat = (System.Globalization.NumberFormatInfo)Program.cultureInfo_US.NumberFormat.Clone();


            if (isDebugMode)
            {
                addDebugMsg("rece> " + data);
            }
            String[] splitedData = data.Split(',');
            try
            {
                switch (splitedData[0])
                {
                    #region $MCS
                    case "$MCS":

                        switch (splitedData[1])
                        {
                            #region S1 : MCS SerialNumber
                            // The serial number is given to both devices, but only the MCS label
                            // and hasSerialNo are set.
                            case "S1":
                                mcs.McsDev.serialNo = splitedData[2];
                                bms.BmsDev.serialNo = splitedData[2];

                                mcs.setSerialLabel(splitedData[2]);

                                mcs.McsDev.hasSerialNo = true;
                                break;
                            #endregion
                            #region B0 : MCS 라벨
                            // While a measurement runs, each B0 report is charted and restarts
                            // timer_operTimeOut, so that timer fires only after a gap in reports.
                            // Otherwise the fields only update the active label.
                            case "B0":
                                if (mcs.McsDev.isStarted)
                                {
                                    mcs.addReportToChart(splitedData);
                                    mcs.timer_operTimeOut.Stop();
                                    mcs.timer_operTimeOut.Start();
                                }
                                else
                                {
                                    mcs.setActiveLabel(splitedData);
                                }
                                break;
                            #endregion
                            #region B3 : 모델명
                            // Matching ignores case but must be exact. An unlisted model leaves
                            // Model unchanged but still sets hasModelName and the label.
                            case "B3":
                                if (splitedData[2].ToLower() == "mcs-1001i")
                                    mcs.McsDev.Model = IntegRecvForUsb.McsDevice.DeviceModel.Mcs1001;
                                if (splitedData[2].ToLower() == "mcs-1005g")
                                    mcs.McsDev.Model = IntegRecvForUsb.McsDevice.DeviceModel.Mcs1005;
                                if (splitedData[2].ToLower() == "mcs-1007f")
                                    mcs.McsDev.Model = IntegRecvForUsb.McsDevice.DeviceModel.Mcs1007F;
                                if (splitedData[2].ToLower() == "mcs-1009a")
                                    mcs.McsDev.Model = IntegRecvForUsb.McsDevice.DeviceModel.Mcs1009;
                                if (splitedData[2].ToLower() == "d-1007h" || splitedData[2].ToLower() == "mpd-1007")
                                    mcs.McsDev.Model = IntegRecvForUsb.McsDevice.DeviceModel.Mcs1007H;

                                mcs.McsDev.hasModelName = true;
                                mcs.setModelLabel(splitedData[2]);
                                break;
                            #endregion
                            #region B5-1 : include mode6
                            // A line with 11 or more fields sets hasPulse9, and if field 10 is "1"
                            // it also sets hasPulse7. A shorter line clears hasPulse7.
                            case "B5":
                                mcs.McsDev.hasMode6 = true;

                                if (splitedData.Length >= 11)
                                    mcs.McsDev.hasPulse9 = true;


                                if (splitedData.Length >= 11 && splitedData[10] == "1")
                                    mcs.McsDev.hasPulse7 = true;
                                else
                                    mcs.McsDev.hasPulse7 = false;

                                break;
                            #endregion
                            #region B5-2
                            case "B6":
                                // A pulse count of 24 or more sets hasPulse7; lower counts leave
                                // it as it was.
                                int pulseNo = int.Parse(splitedData[2]);

                                if (pulseNo >= 24)
                                    mcs.McsDev.hasPulse7 = true;
                                break;
                            #endregion
                            #region B7 : MPD 설정
                            case "B7":
                                int result = int.Parse(splitedData[2]);
                                if (result == 1)
                                    mcs.McsDev.hasMPD = true;
                                else
                                    mcs.McsDev.hasMPD = false;

                                break;
                            #endregion
                            #region C1 : operationStart
                            // C1, C2 and C3 all just mark the MCS as started.
                            case "C1":
                                mcs.McsDev.isStarted = true;
                                break;
                            #endregion
                            #region C2 : operationResume
                            case "C2":
                                mcs.McsDev.isStarted = true;
                                break;
                            #endregion
                            #region C3 : operationSync
                            case "C3":
                                mcs.McsDev.isStarted = true;
                                break;
                            #endregion
                            #region E0 : ModeSet
                            case "E0":
                                mcs.McsDev.okMode[0] = true;
                                break;
                            #endregion
                            #region E1 : ModeCheck
                            case "E1":
                                mcs.McsDev.okMode[1] = true;
                                break;
                            #endregion
                            #region E2 : CHANNEL
                            case "E2":
                                mcs.McsDev.okMode[2] = true;
                                mcs.McsDev.isSyncReady = true;
                                break;
                            #endregion
                            #region E3 : operationMode
                            // A value n from 1 to 6 sets okMode[n - 1]. Sync readiness comes from
                            // mode 5 on a device without mode 6, and from mode 6 on one with it,
                            // so B5 must arrive before E3 for hasMode6 to count.
                            case "E3":
                                if (splitedData[2] == "1")
                                    mcs.McsDev.okMode[0] = true;
                                if (splitedData[2] == "2")
                                    mcs.McsDev.okMode[1] = true;
                                if (splitedData[2] == "3")
                                    mcs.McsDev.okMode[2] = true;
                                if (splitedData[2] == "4")
                                    mcs.McsDev.okMode[3] = true;
                                if (splitedData[2] == "5")
                                {
                                    mcs.McsDev.okMode[4] = true;
                                    if (!mcs.McsDev.hasMode6)
                                        mcs.McsDev.isSyncReady = true;
                                }
                                if (splitedData[2] == "6")
                                {
                                    mcs.McsDev.okMode[5] = true;
                                    if (mcs.McsDev.hasMode6)
                                        mcs.McsDev.isSyncReady = true;
                                }
                                break;
                            #endregion
                            #region ER : 전체 에러 코드
                            // Codes 201 and 210 stop the measurement without an error text. Codes
                            // 204, 205, 007 and 008 stop it with the text msgBox.getErrMsg gives
                            // for the code. Other codes change nothing.
                            case "ER":
                                if (splitedData[2] == "201")
                                {
                                    mcs.doStop(null);
                                    mcs.McsDev.isStarted = false;
                                }
                                else if (splitedData[2] == "210")
                                {
                                    mcs.doStop(null);
                                    mcs.McsDev.isStarted = false;
                                }
                                else if (splitedData[2] == "204")
                                {
                                    mcs.doStop(mcs.msgBox.getErrMsg(splitedData[2]));
                                    mcs.McsDev.isStarted = false;
                                }
                                else if (splitedData[2] == "205")
                                {
                                    mcs.doStop(mcs.msgBox.getErrMsg(splitedData[2]));
                                    mcs.McsDev.isStarted = false;
                                }
                                else if (splitedData[2] == "007")
                                {
                                    mcs.doStop(mcs.msgBox.getErrMsg(splitedData[2]));
                                    mcs.McsDev.isStarted = false;
                                }
                                else if (splitedData[2] == "008")
                                {
                                    mcs.doStop(mcs.msgBox.getErrMsg(splitedData[2]));
                                    mcs.McsDev.isStarted = false;
                                }
                                break;
                            #endregion
                        }
                        break;
                    #endregion
                    #region $BMS
                    case "$BMS":
                        switch (splitedData[1])
                        {
                            #region SD : setId
                            case "SD":
                                // int.Parse followed by ToString drops leading zeros, so "007" is
                                // stored and shown as "7".
                                bms.BmsDev.setId = int.Parse(splitedData[2]).ToString();
                                bms.label_bmsSetId.Text = int.Parse(splitedData[2]).ToString();
                                break;
                            #endregion
                            #region ID : setId
                            case "ID":
                                bms.BmsDev.isSetId = true;
                                bms.BmsDev.setId = int.Parse(splitedData[2]).ToString();
                                // The label shows the value chosen in bmsStarter, not the echoed
                                // field.
                                bms.label_bmsSetId.Text = bms.bmsStarter.numericUpDown_setId.Value.ToString();
                                break;
                            #endregion
                            #region CH : Channel
                            case "CH":
                                bms.BmsDev.isCh = true;
                                bms.BmsDev.chanel = splitedData[2];
                                bms.label_bmsChannel.Text = bms.bmsStarter.numericUpDown_channel.Value.ToString();
                                break;
                            #endregion
                            #region SH : Channel OK
                            case "SH":
                                bms.label_bmsChannel.Text = splitedData[2];
                                break;
                            #endregion
                            #region SE : reset
                            case "SE":
                                if (splitedData[2] == "1")
                                    bms.BmsDev.isReset = true;
                                break;
                            #endregion
                            #region SA : CellCount
                            // Fields from index 3 up to the second-to-last are cell numbers; the
                            // last field is left out. For "$BMS,SA,3,1,2,3,XX", cellCount is 3,
                            // the list is [1, 2, 3] and lastCellNo is "3", which SR uses to find
                            // the end of the first full round. A count of 0 sets the failure flag
                            // and still records any listed numbers.
                            case "SA":
                                bms.label_cellCount.Text = int.Parse(splitedData[2]).ToString();
                                bms.BmsDev.cellCount = int.Parse(splitedData[2]);
                                bms.BmsDev.cellNoList.Clear();
                                if (bms.BmsDev.cellCount > 0)
                                {
                                    bms.BmsDev.isSetCellNo = true;
                                    for (int i = 3; i < splitedData.Length - 1; i++)
                                        bms.BmsDev.cellNoList.Add(int.Parse(splitedData[i]));

                                    bms.BmsDev.lastCellNo = bms.BmsDev.cellNoList[bms.BmsDev.cellNoList.Count - 1].ToString();
                                }
                                else if (bms.BmsDev.cellCount == 0)
                                {
                                    bms.BmsDev.isSetCellNoFail = true;
                                    if (splitedData[3] != "" && splitedData[3] != null)
                                    {
                                        for (int i = 3; i < splitedData.Length - 1; i++)
                                            bms.BmsDev.cellNoList.Add(int.Parse(splitedData[i]));
                                    }
                                }
                                break;
                            #endregion
                            #region SC : startCommand
                            case "SC":
                                // Only the value 1 counts as accepted; any other number sets
                                // isStartCmdFail.
                                if (int.Parse(splitedData[2]) == 1)
                                {
                                    bms.BmsDev.isStartCmd = true;
                                }
                                else
                                {
                                    bms.BmsDev.isStartCmdFail = true;
                                }
                                break;
                            #endregion
                            #region SR : cellValue
                            // Field 2 is the cell number and field 4 the voltage digits, with a
                            // point inserted after the second character: "0365" becomes 3.65.
                            // Readings under 0.02 are stored as 0. A parse failure shows the
                            // interference message instead of the parser's error box, and num
                            // stays -1 unless the cell number had already parsed.
                            case "SR":
                                int num = -1;
                                try
                                {
                                    num = int.Parse(splitedData[2]);
                                    double volt = double.Parse(splitedData[4].Insert(2, "."));
                                    if (volt < 0.02) volt = 0;
                                    bms.BmsDev.PushVoltToArr(num, volt);
                                }
                                catch
                                {
                                    bms.msgBox.ShowMsgBox("A broken data of BMS is received.\nThere is a possibility of radio interference in the surrounding area", true);
                                }
                                // The first reading of the last cell marks the BMS as started,
                                // once per session, and starts BMSthTimer unless isSync is set.
                                if (bms.BmsDev.lastCellNo == num.ToString() && (bms.BmsDev.isGetAllFirstData == false))
                                {
                                    bms.BmsDev.isStarted = true;
                                    bms.BmsDev.isGetAllFirstData = true;

                                    if (!bms.isSync)
                                        bms.BMSthTimer.RealTimerStart();
                                }

                                break;
                                #endregion
                        }//end of BMS switch
                        break;
                    #endregion
                    #region $SER
                    case "$SER":
                        switch (splitedData[1])
                        {
                            #region UUID
                            case "10":
                                break;
                            #endregion
                            #region BLE DEVICE들 탐색
                            // Device discovery resets the MCS device state and its settings.
                            case "20":
                                mcs.McsDev.initDevice();
                                mcs.McsDev.initSetting();
                                break;
                            #endregion
                            #region BLE 접속 성공/실패
                            // Status "2" is a successful connection: the retry message is hidden
                            // if retries had run, the counter is cleared and the 30-second retry
                            // timer stops. Status "0" sets isBTfail.
                            case "30":
                                if (splitedData[2] == "2")
                                {
                                    if (mcs.BtRetryCount > 0)
                                    {
                                        mcs.msgBox.Hide();
                                    }
                                    mcs.McsDev.isBTconnected = true;
                                    mcs.BtRetryCount = 0;
                                    timer_btConnTry.Stop();
                                }
                                if (splitedData[2] == "0")
                                {
                                    mcs.McsDev.isBTfail = true;
                                }
                                break;
                            #endregion
                            #region BLE 연결 시도
                            // Only a 31 that arrives while BtRetryCount is zero starts retries:
                            // one attempt is made at once and the rest every 30 seconds. Further
                            // 31 lines are ignored while the count is above zero.
                            case "31":
                                if (mcs.BtRetryCount == 0)
                                {
                                    timer_btConnTry_Tick(null, null);
                                    timer_btConnTry.Start();
                                }
                                break;
                            #endregion
                            #region BLE Service Discovery
                            case "40":
                                if (splitedData[2] == "1")
                                {
                                    mcs.McsDev.isSerialConnected = true;
                                }
                                break;
                            #endregion
                            #region 펌웨어 버전
                            // Both devices store the receiver firmware version, which getFirmVer
                            // asks for when the USB connection opens.
                            case "82":
                                mcs.McsDev.IRFirmVer = splitedData[2];
                                bms.BmsDev.IRFirmVer = splitedData[2];
                                break;
                            default:
                                break;
                            #endregion
                        }
                        break;
                        #endregion
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("parsing Command error : " + e.Message);
            }
        }

        /// <summary>
        /// Asks for confirmation when a session is running, with one combined prompt when MCS and
        /// BMS both run. Cancel keeps the window open before anything is torn down. Otherwise it
        /// stops the BMS timer, closes the serial port, detaches the USB handlers and deletes the
        /// two capture files, ignoring any error from the deletion.
        /// </summary>
        private void WinFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mcs != null && bms != null && (mcs.McsDev != null && bms.BmsDev != null && mcs.McsDev.isStarted && bms.BmsDev.isStarted))
            {
                if (System.Windows.Forms.MessageBox.Show("MCS and BMS are running.\n\nDo you want to exit?", "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (mcs != null && (mcs.McsDev != null && mcs.McsDev.isStarted))
            {
                if (System.Windows.Forms.MessageBox.Show("MCS is running.\n\nDo you want to exit?", "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (bms != null && (bms.BmsDev != null && bms.BmsDev.isStarted))
            {
                if (System.Windows.Forms.MessageBox.Show("BMS is running.\n\nDo you want to exit?", "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // BMSthTimer is stopped whenever a BMS panel exists, log windows included.
            if (bms != null)
            {
                bms.BMSthTimer.RealTimerStop();
            }
            if (sp.IsOpen)
            {
                sp.DataReceived -= new SerialDataReceivedEventHandler(serialDataReceived);
                sp.Close();
            }


            // Detaching keeps late USB events from calling into a window that is closing.
            if (usb.SpecifiedDevice != null)
            {
                usb.OnSpecifiedDeviceArrived -= new System.EventHandler(this.usb_OnSpecifiedDeviceArrived);

                usb.OnSpecifiedDeviceRemoved -= new System.EventHandler(this.usb_OnSpecifiedDeviceRemoved);
                ((UsbLibrary.HIDDevice)(usb.SpecifiedDevice)).OnDeviceRemoved -= new EventHandler(usb_OnSpecifiedDeviceRemoved);

                usb.SpecifiedDevice.DataRecieved -= new UsbLibrary.DataRecievedEventHandler(this.SpecifiedDevice_DataRecieved);
                usb.SpecifiedDevice.DataSend -= new UsbLibrary.DataSendEventHandler(SpecifiedDevice_DataSend);
            }
            // remove temp files.
            try
            {
                if (File.Exists(captureFilePath))
                {
                    File.Delete(captureFilePath);
                }
                if (File.Exists(captureFilePath2))
                {
                    File.Delete(captureFilePath2);
                }
            }
            catch { }
        }

        /// <summary>
        /// Stores the screen DPI and its ratio to 96 in static fields shared by all windows; at 144
        /// DPI, Magnification is 1.5.
        /// </summary>
        private void WinFrame_Load(object sender, EventArgs e)
        {
            // get Dpi & Calc magnification 
            using (Graphics g = this.CreateGraphics())
            {
                WinFrame.currentDPI = g.DpiX;
                WinFrame.Magnification = WinFrame.currentDPI / 96;
            }
        }

        /// <summary>
        /// The timer is stopped while the files are written, so a slow capture cannot overlap the
        /// next tick. The interval is then set to 60 seconds, so after the first quick tick an
        /// image from the MCS panel and a table from the BMS panel are rewritten every minute to
        /// the paths set in WinFrame_Shown. Any failure stops the capture until the next
        /// WM_CUSTOMMSG starts it again.
        /// </summary>
        private void timer_Capture_Tick(object sender, EventArgs e)
        {
            try
            {
                timer_Capture.Stop();
                timer_Capture.Interval = 60000;
                mcs.makeSmallImg(captureFilePath);
                bms.makeTable(captureFilePath2);
                timer_Capture.Start();

            }
            catch (Exception ex)
            {
                timer_Capture.Stop();
                MessageBox.Show("Fail to delete tempFiles\n\n" + ex.Message);
            }
        }


        /// <summary>
        /// Set by debugMode. While true, parsed lines, USB sends and device events are logged to
        /// the debug panel.
        /// </summary>
        public bool isDebugMode = false;

        public McsPanel mcs;

        public BmsMonitorControl bms;

        /// <summary>
        /// Stays null in the log-file windows; WinFrame_Shown uses this to choose between
        /// connecting and opening files.
        /// </summary>
        private String connString = null;

        /// <summary>
        /// Stays closed until the debug panel is double-clicked; FormClosing closes it only if it
        /// is open.
        /// </summary>
        System.IO.Ports.SerialPort sp = new System.IO.Ports.SerialPort();

        /// <summary>
        /// Makes the connect-or-open step in WinFrame_Shown run only once.
        /// </summary>
        Boolean isShown = false;
        /// <summary>
        /// True after the switch to serial input. From then on, USB reports are ignored and each
        /// USB send is echoed to the serial port.
        /// </summary>
        Boolean inputConverter = false;


        public static float currentDPI;
        public static float Magnification;
        /// <summary>
        /// Seconds counted by timer_autoClose_Tick since the window opened or since the prompt was
        /// last cancelled.
        /// </summary>
        int autoCloseSec = 0;

        /// <summary>
        /// Counts seconds for log windows; the live constructor never starts this timer. The timer
        /// is stopped during the tick so the modal prompt cannot stack more ticks, and it is
        /// restarted at the end unless OK closed the window. 1800 ticks of 1000 ms are the 30
        /// minutes the prompt mentions, and Cancel starts another 30 minutes.
        /// </summary>
        private void timer_autoClose_Tick(object sender, EventArgs e)
        {
            timer_autoClose.Stop();
            autoCloseSec++;
            if (autoCloseSec == 1800)
            {

                // A minimized or normal window is maximized and resized. DoEvents processes
                // pending messages so it repaints before the modal prompt blocks.
                if (this.WindowState == FormWindowState.Minimized || this.WindowState == FormWindowState.Normal)
                {
                    this.WindowState = FormWindowState.Maximized;
                    WinFrame_ResizeEnd(null, null);
                    Application.DoEvents();
                }

                

                this.BringToFront();
                this.Activate();
                if (MessageBox.Show("It has been 30 minutes since opening.\n\nDo you want to close this log window?\n\n(If you don't use, it would be better to close)", "Integrated Monitor", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    Close();
                }
                else
                {
                    autoCloseSec = 0;
                }

            }

            if (!IsDisposed)
                timer_autoClose.Start();
        }

        /// <summary>
        /// Each tick while MCS runs counts one attempt, shows the reconnect notice and asks the
        /// device to reconnect. The first attempt comes at once from the $SER 31 case and the rest
        /// every 30 seconds, so the 20th comes about 570 seconds later. At that point retrying
        /// stops, the measurement is stopped with a disconnect message, and hasModelName and
        /// hasSerialNo are cleared. If MCS is not running, the timer just stops and the count
        /// resets.
        /// </summary>
        private void timer_btConnTry_Tick(object sender, EventArgs e)
        {
            if (mcs.McsDev.isStarted)
            {
                mcs.BtRetryCount++;
                mcs.msgBox.ShowMsgBox("Attempting to reconnect Bluetooth\nCheck communication environment\nAlthough It cannot reconnect, MCS will operate continuously.", true);
                mcs.McsDev.reqBtConnection();
                if (mcs.BtRetryCount == 20)
                {
                    timer_btConnTry.Stop();
                    mcs.BtRetryCount = 0;
                    mcs.doStop("Bluetooth was disconnected.");
                    mcs.McsDev.hasModelName = false;
                    mcs.McsDev.hasSerialNo = false;
                }
            }
            else
            {
                timer_btConnTry.Stop();
                mcs.BtRetryCount = 0;
            }
        }
    }
}
