// Stand-in for the USB "integrated receiver" and the MCS and BMS it relays: a simulated device, in-process,
// answering the frames of IntegRecvForUsb (McsDevice, BmsDevice, $SER) the way WinFrame.parserCommand reads them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;

namespace UsbLibrary
{
    public class StandInReceiver
    {
        public const int VendorId = 0x451, ProductId = 0x51;
        public const string SerialNumber = "IR-SIM-0001";
        public const string DevicePath = "standin-hid#vid_0451#pid_0051#" + SerialNumber;
        /// <summary>BMS cells connected to the simulated BMS (numbers 1..CellsOnLine); a scan for more finds only these.</summary>
        public static int CellsOnLine = 100;
        private static readonly List<StandInReceiver> plugged = new List<StandInReceiver>();
        private static readonly CultureInfo us = CultureInfo.InvariantCulture;

        private readonly SpecifiedDevice device;
        private readonly BlockingCollection<byte[]> output = new BlockingCollection<byte[]>();
        private readonly CancellationTokenSource stop = new CancellationTokenSource();
        private readonly StringBuilder line = new StringBuilder();
        private DateTime nextTick = DateTime.Now.AddSeconds(1);

        // MCS: manual values (E0, E1, E2), program steps by number (E3 fields), the running method
        // (0 none, 1 restoration, 2 discharge, 3 program) and its elapsed seconds.
        private string setVolt = "000.0", setAmp = "000.0", setTime = "00:00";
        private readonly string[][] steps = new string[7][];
        private int method, elapsed;
        private bool paused;
        // BMS
        private string bmsId = "000", bmsCh = "0";
        private int cells, sweeps;
        private bool scanning;

        internal StandInReceiver(SpecifiedDevice device)
        {
            this.device = device;
            lock (plugged) plugged.Add(this);
            new Thread(Run) { IsBackground = true, Name = "StandInReceiver" }.Start();
        }

        internal bool IsPlugged { get { return !stop.IsCancellationRequested; } }
        internal void Write(byte[] data) { output.Add(data); }

        internal void Stop()
        {
            stop.Cancel();
            lock (plugged) plugged.Remove(this);
        }

        /// <summary>
        /// Pulls out every connected receiver of this process: the port's SpecifiedDevice becomes null,
        /// then OnDeviceRemoved and OnSpecifiedDeviceRemoved are raised on the calling thread.
        /// A later ConnectDevice plugs a fresh one in.
        /// </summary>
        public static void Unplug()
        {
            StandInReceiver[] all;
            lock (plugged) all = plugged.ToArray();
            foreach (var r in all)
            {
                r.Stop();
                r.device.port.Unplugged(r.device);
            }
        }

        private void Run()
        {
            try
            {
                while (true)
                {
                    byte[] data;
                    int wait = Math.Max(0, (int)(nextTick - DateTime.Now).TotalMilliseconds);
                    if (output.TryTake(out data, wait, stop.Token))
                    {
                        device.Sent(data);
                        foreach (byte b in data)
                        {
                            if (b == '$') line.Clear();
                            line.Append((char)b);
                            if (b == '\n') { Command(line.ToString().TrimEnd('\r', '\n')); line.Clear(); }
                        }
                    }
                    if (DateTime.Now >= nextTick)
                    {
                        nextTick = nextTick.AddSeconds(1);
                        Tick();
                    }
                }
            }
            catch (OperationCanceledException) { }
        }

        private static string Sum(string text)
        {
            return (text.Sum(c => (int)c) & 0xFF).ToString("X2");
        }

        private static int Sec(string hhmm)
        {
            string[] t = hhmm.Split(':');
            return int.Parse(t[0]) * 3600 + int.Parse(t[1]) * 60;
        }

        /// <summary>
        /// Sends one frame in 65-byte input reports, 63 text bytes from byte 2 each. $MCS and $SER
        /// checksums count the comma before them, $BMS ones don't (WinFrame.matchCheckSum).
        /// </summary>
        private void Reply(string head, string body)
        {
            byte[] text = Encoding.ASCII.GetBytes(head + "," + body + "," + Sum(head == "$BMS" ? body : body + ",") + "\r\n");
            for (int i = 0; i < text.Length; i += 63)
            {
                byte[] report = new byte[65];
                report[1] = (byte)Math.Min(63, text.Length - i);
                Array.Copy(text, i, report, 2, report[1]);
                device.Received(report);
            }
        }

        /// <summary>Handles one frame from the PC; a frame with a wrong checksum or unreadable values is ignored.</summary>
        private void Command(string frame)
        {
            if (frame.Length < 8 || frame[0] != '$' || frame[4] != ',' || Sum(frame.Substring(5, frame.Length - 7)) != frame.Substring(frame.Length - 2)) return;
            string head = frame.Substring(0, 4);
            string[] p = frame.Substring(5, frame.Length - 8).Split(',');
            string echo = string.Join(",", p);
            try
            {
                if (head == "$SER")
                {
                    if (p[0] == "82") Reply(head, "82,1.2");
                    else if (p[0] == "30") Reply(head, "30,2");
                    else Reply(head, p[0] + ",1");
                }
                else if (head == "$MCS")
                {
                    switch (p[0])
                    {
                        case "B3": Reply(head, "B3,MCS-1007F"); break;
                        case "S1": Reply(head, "S1,F7S0001"); break;
                        case "B5": Reply(head, "B5,6,1,1,1,1,1,1,9,1"); break;
                        case "B6": Reply(head, "B6,24"); break;
                        case "B7": Reply(head, "B7,0"); break;
                        case "E0": double.Parse(p[1], us); setVolt = p[1]; Reply(head, echo); break;
                        case "E1": double.Parse(p[1], us); setAmp = p[1]; Reply(head, echo); break;
                        case "E2": Sec(p[1]); setTime = p[1]; Reply(head, echo); break;
                        case "E3":
                            if (p.Length < 9) return;
                            Sec(p[5]); double.Parse(p[3], us); double.Parse(p[4], us);
                            steps[int.Parse(p[1])] = p;
                            Reply(head, echo);
                            break;
                        case "C1":
                        case "C2":
                        case "C3":
                            method = p[0] == "C1" ? 3 : p[0] == "C2" ? 1 : 2;
                            elapsed = 0;
                            paused = false;
                            nextTick = DateTime.Now.AddSeconds(1);
                            Reply(head, echo);
                            McsReport();
                            break;
                        case "C0": method = 0; Reply(head, echo); break;
                        case "C6": paused = p[1] == "1"; Reply(head, echo); break;
                        default: Reply(head, echo); break;
                    }
                }
                else if (head == "$BMS")
                {
                    switch (p[0])
                    {
                        case "CH": bmsCh = p[1]; Reply(head, "CH," + p[1]); break;
                        case "ID": bmsId = p[1]; Reply(head, "ID," + p[1]); break;
                        case "PD": Reply(head, "SD," + bmsId); break;
                        case "PH": Reply(head, "SH," + bmsCh); break;
                        case "PE": scanning = false; Reply(head, "SE,1"); break;
                        case "PI":
                            // All asked cells answer: SA with the count and the cell numbers; fewer: SA,00 and the ones found.
                            int asked = Math.Max(0, int.Parse(p[1])), found = Math.Min(asked, CellsOnLine);
                            cells = found == asked ? asked : 0;
                            Reply(head, "SA," + (cells > 0 ? p[1] : "00") + string.Concat(Enumerable.Range(1, found).Select(c => "," + c)));
                            break;
                        case "PC": scanning = cells > 0; Reply(head, "SC," + (scanning ? 1 : 0)); break;
                        case "PT": scanning = false; break;
                    }
                }
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is IndexOutOfRangeException) { }
        }

        private void Tick()
        {
            if (method > 0 && !paused)
            {
                elapsed++;
                McsReport();
            }
            if (scanning)
            {
                sweeps++;
                // Cells a little apart around 2.1 V, slowly falling; the reading goes as digits
                // without the point (2.07 V -> "0207").
                for (int c = 1; c <= cells; c++)
                {
                    double v = Math.Max(0, 2.05 + 0.01 * (c % 7) - 0.00002 * sweeps);
                    Reply("$BMS", "SR," + c + "," + bmsId + "," + ((int)Math.Round(v * 100)).ToString("0000"));
                }
            }
        }

        /// <summary>
        /// One $MCS,B0 report as McsPanel.addReportToChart reads it (17 fields, 19 for a program), or
        /// $MCS,ER,201 once the set time has passed. Charging brings the volt up to the set volt while
        /// the current tapers; discharging holds the set current while the volt falls to the set volt.
        /// </summary>
        private void McsReport()
        {
            // Steps as E3 fields: 1 step no, 2 method (0 restoration, 1 discharge), 3 volt, 4 amp, 5 time, 6 pulse, 7 enable.
            var run = method == 3 ? steps.Where(s => s != null && s[7] == "1").ToList()
                : new List<string[]> { new[] { "E3", "0", method == 2 ? "1" : "0", setVolt, setAmp, setTime, "0", "1" } };
            int total = run.Sum(s => Sec(s[5]));
            if (run.Count == 0 || elapsed > total)
            {
                method = 0;
                Reply("$MCS", "ER,201");
                return;
            }
            int i = 0, start = 0;
            while (i < run.Count - 1 && elapsed >= start + Sec(run[i][5])) start += Sec(run[i++][5]);
            string[] step = run[i];
            double frac = Sec(step[5]) == 0 ? 1 : Math.Min(1, (double)(elapsed - start) / Sec(step[5]));
            double setV = double.Parse(step[3], us), setA = double.Parse(step[4], us);
            bool discharge = step[2] == "1";
            double volt = setV * (discharge ? 1.1 - 0.1 * frac : 0.9 + 0.1 * frac);
            double amp = discharge ? setA : setA * (1 - 0.5 * frac);
            DateTime now = DateTime.Now;
            string body = string.Join(",", "B0", now.ToString("yyyy-MM-dd", us), now.ToString("HH:mm:ss", us), step[1], step[6], step[3], step[4],
                (total / 3600).ToString("00") + ":" + (total % 3600 / 60).ToString("00"), volt.ToString("0.00", us), amp.ToString("0.00", us),
                elapsed, 25 + (int)(10 * frac), method, 0, method == 3 ? step[2] : "0");
            Reply("$MCS", method == 3 ? body + ",0," + step[5] : body);
        }
    }
}
