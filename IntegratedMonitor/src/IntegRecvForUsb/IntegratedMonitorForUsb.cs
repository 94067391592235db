/*
 * Sends text command packets to USB HID devices of two families, one using "$MCS"/"$SER" packets
 * and one using "$BMS" packets, and adds a control that draws vertical text. Each command-sending
 * method on McsDevice or BmsDevice either uses a fixed packet constant or builds "$prefix," plus
 * fields, a two-hex-digit checksum and CRLF. It then hands the packet to a private SendText, which
 * holds a per-instance lock, wraps the text in an mcsCommMsg buffer and passes it to the port's
 * SpecifiedDevice. A send failure comes back as an exception that the command method turns into an
 * error MessageBox, and a successful send is followed by a short sleep. Most public fields are
 * state for callers; this code only resets them in the init methods, and BmsDevice also buffers
 * per-cell voltages between PushVoltToArr and PopVoltToArr.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Drawing;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using UsbLibrary;
using System.Management;

namespace IntegRecvForUsb
{
    /// <summary>
    /// Wraps one outgoing command as a fixed 512-byte buffer plus the count of meaningful bytes;
    /// both SendText methods build one per send and pass cmd and length together to SendData.
    /// </summary>
    public class mcsCommMsg : IDisposable
    {
        /// <summary>
        /// 512 bytes after SetCommand; bytes past length stay zero.
        /// </summary>
        public byte[] cmd;
        /// <summary>
        /// Number of bytes copied from the command string, equal to its character count.
        /// </summary>
        public int length;  
  
        /// <summary>
        /// Empty: no resources are held, so disposing does nothing.
        /// </summary>
        public void Dispose()
        {
            
        }

        public void SetCommand(string command)
        {
            this.length = 0;
            // length is reset first and then filled through the ref parameter by the conversion.
            this.cmd = convertStr2ByteArray(command, ref length);
        }

        /// <summary>
        /// Encodes data with Encoding.Default and copies the first data.Length bytes into a fresh
        /// zeroed 512-byte array. For the ASCII commands in this file one character gives one byte,
        /// so "$MCS,C4,A3\r\n" yields length 12. A string longer than 512 characters would index
        /// past the array and throw.
        /// </summary>
        private byte[] convertStr2ByteArray(string data, ref int length)
        {
            byte[] zero = new byte[512];
            byte[] szByte = Encoding.Default.GetBytes(data);
            int dataLength = 0;

            // The loop bound is the character count of data, not the byte count of szByte.
            for (int i = 0; i < data.Length; i++)
            {
                zero[i] = szByte[i];
                dataLength++;
            }

            length = dataLength;
            // Returned whole; the receiver relies on length, not the array size, to know how much
            // to send.
            return zero;
        }
    }

    /// <summary>
    /// Command side of one "$MCS"/"$SER" device reached through a UsbHidPort. Fixed packets are
    /// constants, value-carrying packets are built at call time with CheckSum, and every send goes
    /// through SendText.
    /// </summary>
    public class McsDevice
    {
        /// <summary>
        /// Each fixed packet already ends with its checksum, the low byte of the sum of the text
        /// after the five-character prefix: for CMD_SETPCMODE, 'C'+'4'+',' = 67+52+44 = 163 = 0xA3;
        /// for CMD_GETSRVNO, '1'+'0'+',' = 141 = 0x8D.
        /// </summary>
        private const String CMD_SETMODEL = "$MCS,B4,MCS-1007F,EC\r\n";
        private const String CMD_GETMODEL = "$MCS,B3,A1\r\n";
        private const string CMD_GETSERIAL = "$MCS,S1,B0\r\n";
        private const string CMD_GETPROGMODE = "$MCS,B5,6,7,68\r\n";
        private const string CMD_GETAPPVER = "$MCS,B6,1,01\r\n";
        private const string CMD_GETMPD = "$MCS,B7,1,02\r\n";
        private const String CMD_SETRETURNREPORT = "$MCS,B1,9F\r\n";
        private const String CMD_CLRRETURNREPORT = "$MCS,B2,A0\r\n";
        private const String CMD_SETPCMODE = "$MCS,C4,A3\r\n";
        private const String CMD_SETMCSMODE = "$MCS,C5,A4\r\n";
        private const String CMD_DISCHARGE = "$MCS,C3,A2\r\n";
        private const String CMD_RESTORATION = "$MCS,C2,A1\r\n";
        private const String CMD_PROGRAM = "$MCS,C1,A0\r\n";
        private const String CMD_OPSTOP = "$MCS,C0,9F\r\n";
        private const String CMD_PAUSE = "$MCS,C6,1,02\r\n";
        private const String CMD_RESUME = "$MCS,C6,0,01\r\n";
        private const String CMD_SETVOLT = "$MCS,E0,\r\n";
        private const String CMD_SETAMP = "$MCS,E1,\r\n";
        private const String CMD_SETTIME = "$MCS,E2,\r\n";
        private const String CMD_SETDISCHARGE = "$MCS,E2,\r\n";
        private const String CMD_GETSRVNO = "$SER,10,8D\r\n";
        private const String CMD_SETSRVCLR = "$SER,20,8E\r\n";
        private const String CMD_REQBTCONN = "$SER,30,8F\r\n";
        private const String CMD_REQSERIALCONN = "$SER,40,90\r\n";
        private const String CMD_SETBTON = "$SER,38,97\r\n";
        private const String CMD_SETBTOFF = "$SER,39,98\r\n";
        private const string CMD_GETFIRMVERSION = "$SER,82,96\r\n";

        public string ReceiverSerialNo = "";  // Device로 부터 받은 시리얼 No
        public string serialNo = "";  // 입력기로 부터 받은 시리얼 No

        private UsbHidPort usb;
        /// <summary>
        /// This class never reads the flags below; initDevice and initSetting reset some of them.
        /// </summary>
        public bool isBTfail = false;
        public bool isBTconnected = false;
        public bool isSerialConnected = false;
        public bool hasSerialNo = false;
        public bool hasModelName = false;
        public bool hasMode6 = false;
        public bool hasPulse9 = false;
        public bool hasPulse7 = false;
        public bool hasMPD = false;
        public bool isStarted = false;
        public bool isSyncReady = false;

        public DeviceModel Model;

        /// <summary>
        /// Six flags cleared together by initOkMode, which initSetting calls.
        /// </summary>
        public bool[] okMode = new bool[6];

        // system직전 상태의 상태.
        public Mode lastOpMode = Mode.NOTHING;

        // system직전 상태의 Set Time
        public string lastSetTime = "00:00:00";

        // 최대 전류, 최대 전압
        public double r_AmpYaxisMax = 0;
        public double r_VoltYaxisMax = 0;

        // 측정된 전류 값의 합
        public double r_AmpTotal = 0;

        public double r_FirstVolt = 0;
        public double r_MaxVolt = 0;
        public double r_MinVolt = 0;

        // Read Max X축값 (Real Time 그래프 x축 랩핑)
        public double r_readMaxAmp = -1;
        public double r_readMaxVolt = -1;

        // SendCmd에 사용
        private object key = new object();
        /// <summary>
        /// Serialises sends on this instance through key so packets from different threads do not
        /// interleave. With no SpecifiedDevice the text is dropped and no exception is raised. Any
        /// exception while building the buffer or in SendData is caught inside the lock and raised
        /// again as a plain Exception once the lock is released; every public command method
        /// catches it.
        /// </summary>
        private void SendText(String text)
        {
            bool ret = true;
            lock (key)
            {
                try
                {
                    // Returning here leaves ret true, so a missing device looks like a successful
                    // send.
                    if (usb.SpecifiedDevice == null) return;
                    mcsCommMsg usbMsg = new mcsCommMsg();
                    usbMsg.SetCommand(text);
                    usb.SpecifiedDevice.SendData(usbMsg.cmd, usbMsg.length);
                }
                catch
                {
                    ret = false;
                }
            }
            if (!ret) throw new Exception();
        }

        /// <summary>
        /// The port is only stored; its SpecifiedDevice is read afresh on every send, so the device
        /// may appear or change after construction.
        /// </summary>
        public McsDevice(UsbHidPort usb)
        {
            this.usb = usb;
        }

        /// <summary>
        /// Resets connection and capability flags before a new detection round. hasSerialNo is set
        /// to true rather than false, and hasPulse7 and hasMPD are left untouched.
        /// </summary>
        public void initDevice()
        {
            this.isBTfail = false;
            this.isBTconnected = false;
            this.isSerialConnected = false;
            this.hasModelName = false;
            this.hasMode6 = false;
            this.hasPulse9 = false;
            this.hasSerialNo = true; // 신TV
        }

        /// <summary>
        /// Resets run state: isStarted, isSyncReady and all six okMode entries.
        /// </summary>
        public void initSetting()
        {
            this.isStarted = false;
            this.isSyncReady = false;
            initOkMode();
        }

        public enum Mode
        {
            RESTORE = 0            // 급속
            , DISCHARGE = 1            // 방전
            , PROGRAM = 2        // 사이클
            , NOTHING = 3        // 기본대기 상태
        }

        public enum DeviceModel { Mcs1001, Mcs1005, Mcs1007F, Mcs1009, Mcs1007H };

        /// <summary>
        /// Received Delegate Function.
        /// </summary>
        public delegate void dataReceiveDele(String[] str);
        public delegate void strReceiveDele(String str);

        /// <summary>
        /// Set PC Mode.
        /// </summary>
        public void SetPcMcsMode(bool on)
        {
            // Every command method follows this pattern: send, sleep 30 ms so the next packet is
            // spaced from this one, and on a send failure show an error box with serialNo and the
            // command name. Nothing is returned or rethrown, so callers cannot tell a failure from
            // a success.
            try
            {
                if (on)
                {
                    SendText(CMD_SETPCMODE);
                }
                else
                {
                    SendText(CMD_SETMCSMODE);
                }
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : SetPcMcsMode)", "Error");
            }
        }

        /// <summary>
        /// Set Manual Value
        /// </summary>
        public void SetManualValue(float fltVolt, float fltAmp, String strTime)
        {
            // Sends three packets in order, voltage (E0), current (E1), then time (E2), each
            // followed by 100 ms. If one send fails the later ones are skipped and a single error
            // box appears.
            try
            {
                // "000.0" pads to three integer digits and one decimal: 12.5 gives "012.5", 5
                // gives "005.0", and 1234.5 keeps every digit as "1234.5".
                String strCommand = "E0," + string.Format("{0:000.0}", fltVolt) + ",";
                // The checksum covers strCommand only, trailing comma included, not "$MCS,". For
                // "E0,012.5," the character sum is 451, and 451 & 0xFF = 195, so the packet is
                // "$MCS,E0,012.5,C3\r\n".
                String strSend = "$MCS," + strCommand + CheckSum(strCommand) + "\r\n";
                SendText(strSend);
                System.Threading.Thread.Sleep(100);

                strCommand = "E1," + string.Format("{0:000.0}", fltAmp) + ",";
                strSend = "$MCS," + strCommand + CheckSum(strCommand) + "\r\n";
                SendText(strSend);
                System.Threading.Thread.Sleep(100);

                // strTime is inserted as given; no formatting or validation is applied here.
                strCommand = "E2," + strTime + ",";
                strSend = "$MCS," + strCommand + CheckSum(strCommand) + "\r\n";
                SendText(strSend);
                System.Threading.Thread.Sleep(100);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : SetManualValue)", "Error");
            }
        }

        /// <summary>
        /// Set Program Value
        /// </summary>
        public void SetProgramValue(int iMode, int iMethod, float fltVolt, float fltAmp, String strTime, int iPulse, int iEnable, int ah)
        {
            try
            {
                // Field order is mode, method, voltage and current as "000.0", time as given,
                // pulse, enable, then ah padded to four digits (12 becomes "0012"). Every field,
                // the last included, ends with a comma before the checksum is added.
                String strCommand = "E3," + iMode + "," + iMethod + ","
                                            + string.Format("{0:000.0}", fltVolt) + ","
                                            + string.Format("{0:000.0}", fltAmp) + ","
                                            + strTime + "," + iPulse + "," + iEnable + "," + ah.ToString("0000") + ",";


                String strSend = "$MCS," + strCommand + CheckSum(strCommand) + "\r\n";

                SendText(strSend);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : StartMcs)", "Error");
            }
        }

        //이때 실제 MCS 공정과는 무관합니다.
        //대입할 때마다 지금까지 누적치가 날라오는 것이므로
        //무시하셔도 됩니다. -> 이후 log파일 저장에 필요하다하여 다시 사용
        public void SetReturnReport(bool on)
        {
            try
            {
                // on sends CMD_SETRETURNREPORT and off sends CMD_CLRRETURNREPORT, both fixed
                // packets.
                if (on)
                {
                    SendText(CMD_SETRETURNREPORT);
                }
                else
                {
                    SendText(CMD_CLRRETURNREPORT);
                }
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : SetReturnReport)", "Error");
            }
        }

        /// <summary>
        /// Start Mcs.
        /// </summary>
        public void StartMcs(Mode method)
        {
            try
            {
                // Separate ifs, of which at most one can match. Mode.NOTHING matches none, so
                // nothing is sent and lastOpMode keeps its value, but the 30 ms sleep still runs.
                if (method == Mode.RESTORE)
                {
                    SendText(CMD_RESTORATION);
                    // Set only after SendText returns: a thrown failure skips it, but a missing
                    // device, which SendText treats as a silent return, still records the mode.
                    lastOpMode = Mode.RESTORE;
                }
                if (method == Mode.DISCHARGE)
                {
                    SendText(CMD_DISCHARGE);
                    lastOpMode = Mode.DISCHARGE;
                }
                if (method == Mode.PROGRAM)
                {
                    SendText(CMD_PROGRAM);
                    lastOpMode = Mode.PROGRAM;
                }
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : StartMcs)", "Error");
            }
        }

        /// <summary>
        /// Stop Mcs.
        /// </summary>
        public void StopMcs()
        {
            try
            {
                SendText(CMD_OPSTOP);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : StopMcs)", "Error");
            }
        }

        /// <summary>
        /// Pause Mcs.
        /// </summary>
        public void PauseMcs()
        {
            try
            {
                SendText(CMD_PAUSE);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : PauseMcs)", "Error");
            }
        }

        /// <summary>
        /// Resume Mcs.
        /// </summary>
        public void ResumeMcs()
        {
            try
            {
                SendText(CMD_RESUME);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : ResumeMcs)", "Error");
            }
        }

        /// <summary>
        /// Get Model Name.
        /// </summary>
        public void getModelName()
        {
            try
            {
                SendText(CMD_GETMODEL);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : getModelName)", "Error");
            }
        }

        public void getProgMode6()
        {
            try
            {
                SendText(CMD_GETPROGMODE);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : getModelName)", "Error");
            }
        }

        public void getAppVer()
        {
            try
            {
                SendText(CMD_GETAPPVER);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : getModelName)", "Error");
            }
        }

        public string IRFirmVer = "";
        public void getFirmVer()
        {
            try
            {
                SendText(CMD_GETFIRMVERSION);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : getFirmVer)", "Error");
            }
        }

        /// <summary>
        /// Get Serial No.
        /// </summary>
        public void getSerial()
        {
            try
            {
                SendText(CMD_GETSERIAL);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : getSerial)", "Error");
            }
        }

        /// <summary>
        /// Get Server Number.
        /// </summary>
        public void getServerNumber()
        {
            try
            {
                SendText(CMD_GETSRVNO);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : getServerNumber)", "Error");
            }
        }

        /// <summary>
        /// Set Server Clear.
        /// </summary>
        public void setServerClear()
        {
            try
            {
                SendText(CMD_SETSRVCLR);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : setServerClear)", "Error");
            }
        }

        /// <summary>
        /// Request Bluetooth Connection.
        /// </summary>
        public void reqBtConnection()
        {
            try
            {
                SendText(CMD_REQBTCONN);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : reqBtConnection)", "Error");
            }
        }

        /// <summary>
        /// Request Serial Connection.
        /// </summary>
        public void reqSerialConnection()
        {
            try
            {
                SendText(CMD_REQSERIALCONN);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : reqSerialConnection)", "Error");
            }
        }

        /// <summary>
        /// Set BT On.
        /// </summary>
        public void setBTon()
        {
            try
            {
                SendText(CMD_SETBTON);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : setBTon)", "Error");
            }
        }

        /// <summary>
        /// Set BT Off.
        /// </summary>
        public void setBToff()
        {
            try
            {
                SendText(CMD_SETBTOFF);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : setBToff)", "Error");
            }
        }

        public void getMpdConnection()
        {
            try
            {
                SendText(CMD_GETMPD);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : getMpdConnection)", "Error");
            }
        }

        /// <summary>
        /// okMode initialization
        /// </summary>
        public void initOkMode()
        {
            // Clears each flag; the array keeps its length of six.
            for (int i = 0; i < okMode.Length; i++)
            {
                okMode[i] = false;
            }
        }




        /// <summary>
        /// Check Sum.
        /// </summary>
        /// <param name="packet"></param>
        /// <returns></returns>
        public Boolean IsCheckSumRight(String packet)
        {
            // Line endings are stripped first so that the last two characters left are the
            // received checksum.
            packet = packet.Replace("\r", "");
            packet = packet.Replace("\n", "");

            byte MyCalculSum = 0;
            byte[] temp = Encoding.ASCII.GetBytes(packet);
            // Sums bytes from index 5, which skips a five-character "$MCS," or "$SER," prefix, up
            // to but not including the final two checksum characters. The byte accumulator wraps
            // modulo 256, matching the & 0xFF in CheckSum. For "$MCS,C4,A3" the summed part is
            // "C4,", 163 = 0xA3.
            for (int i = 5; i < temp.Length - 2; i++)
            {
                MyCalculSum += temp[i];
            }

            // Compared as uppercase two-digit hex text, so a lowercase checksum in the packet does
            // not match. A packet of fewer than two characters after stripping makes Substring
            // throw.
            return (MyCalculSum.ToString("X2") == packet.Substring(temp.Length - 2, 2));
        }
        

        /// <summary>
        /// Checksum.
        /// </summary> 
        public String CheckSum(String str)
        {
            // Builds the two-digit uppercase hex checksum the command methods append: the UTF-16
            // code values of the trimmed string are summed and only the low byte is kept. Trim
            // keeps leading and trailing whitespace out of the sum.
            String strCheckSum = null;

            String tmp = str.Trim().ToString();
            char[] byteTmp = tmp.ToCharArray();

            // 합계
            int tot = 0;
            for (int i = 0; i < byteTmp.Length; i++)
            {
                int toint = Convert.ToInt32(byteTmp[i]);
                tot += toint;
            }
            // Keeps the low eight bits: 451 becomes 195 (0xC3), and 256 becomes 0.
            tot &= 0xFF;

            // 계산된 CheckSum
            String strResult = string.Format("{0:X}", tot);
            // A value below 16 formats as one digit, such as 0x0A as "A", and is padded to "0A".
            // Since the mask caps the value at 0xFF, strResult is exactly two characters after
            // this step.
            if (strResult.Length < 2)
            {
                strResult = "0" + strResult;
            }

            // CheckSum에 들어가야 될 데이터가 2Byte이상일 때 밑에 이루어짐.
            if (strResult.Length > 2)
            {
                int shwindex = strResult.Length - 2;
                strCheckSum = strResult.ToString().Substring(shwindex, 2);
            }
            else strCheckSum = strResult.ToString().Substring(0, 2);

            return strCheckSum;
        }

        /// <summary>
        /// Make check sum(byte type with byte array).
        /// </summary>
        /// <param name="buf"></param>
        /// <returns></returns>
        private byte MakeChksum2(byte[] buf)
        {
            // Adds bytes from index 1 up to, but not including, the first 0x2A byte, wrapping
            // modulo 256. For {0x24, 0x41, 0x42, 0x2A} the result is 0x41 + 0x42 = 0x83. If no
            // 0x2A follows index 0, the loop reads past the end and throws
            // IndexOutOfRangeException.
            int chk = 1;
            byte sum;

            sum = 0;

            while (buf[chk] != 0x2A)
                sum += buf[chk++];

            return sum;
        }

        /// <summary>
        /// Check value format.
        /// </summary>
        /// <param name="tbVolt"></param>
        /// <param name="tbAmp"></param>
        /// <param name="mtbTime"></param>
        private void CheckValueFomat(ref String tbVolt, ref String tbAmp, ref String mtbTime)
        {
            // Normalises input in place. Spaces in the time become '0', so " 5:30" turns into
            // "05:30", and a time that is not exactly five characters becomes "00:00". Empty
            // voltage or current strings become "0"; other values are not checked.
            mtbTime = mtbTime.Replace(' ', '0');
            if (mtbTime.Length != 5) mtbTime = "00:00";

            if (tbVolt == "") tbVolt = "0";
            if (tbAmp == "") tbAmp = "0";
        }
    }

    /// <summary>
    /// Command side of one "$BMS" device, with the same packet shape, checksum and send path as
    /// McsDevice. It also keeps per-run flags and a per-cell voltage buffer indexed by cell number.
    /// </summary>
    public class BmsDevice
    {

        public String setId = "";
        public String chanel = "";

        /// <summary>
        /// Fixed packets include their checksum already; CMD_BMSSETID is the same text SetSetId(3)
        /// builds.
        /// </summary>
        private const string CMD_BMSGETID = "$BMS,PD,C0\r\n";
        private const string CMD_BMSSETID = "$BMS,ID,003,000,34\r\n";
        private const string CMD_BMSGETCH = "$BMS,PH,C4\r\n";
        private const string CMD_BMSSETCH = "$BMS,CH,3,34\r\n";
        private const string CMD_BMSSTART = "$BMS,PC,BF\r\n";
        private const string CMD_BMSSTOP = "$BMS,PT,D0\r\n";
        private const string CMD_BMSSCAN = "$BMS,PI,01,52\r\n";
        private const string CMD_BMSSTATUS = "$BMS,PS,CF\r\n";
        private const string CMD_BMSRESET = "$BMS,PE,C1\r\n";



        public string ReceiverSerialNo = "";  // Device로 부터 받은 시리얼 No
        public string serialNo = "";  // 입력기로 부터 받은 시리얼 No

        private UsbHidPort usb;
        public Double r_MaxVolt;
        public Double r_MinVolt;

        private Object key = new Object();
        /// <summary>
        /// Same behaviour as McsDevice.SendText, with this instance's own lock: serialised sends, a
        /// silent drop when no device is present, and failures raised again as a plain Exception.
        /// </summary>
        private void SendText(String text)
        {
            bool ret = true;
            lock (key)
            {
                try
                {
                    if (usb.SpecifiedDevice == null) return;
                    mcsCommMsg usbMsg = new mcsCommMsg();
                    usbMsg.SetCommand(text);
                    usb.SpecifiedDevice.SendData(usbMsg.cmd, usbMsg.length);
                }
                catch
                {
                    ret = false;
                }
            }
            if (!ret) throw new Exception();
        }

        public BmsDevice(UsbHidPort usb)
        {
            this.usb = usb;
        }

        // 외부에서 초기화 
        public bool isSetId = false;
        /// <summary>
        /// initSetting clears all of these flags but leaves cellCount at its current value.
        /// </summary>
        public bool isCh = false;
        public bool isReset = false;
        public bool isSetCellNo = false;
        public bool isSetCellNoFail = false;
        public int cellCount = 0;
        public bool isStartCmd = false;
        public bool isStartCmdFail = false;
        public bool isGetAllFirstData = false;
        public bool isStarted = false;

        public string IRFirmVer = "";
        
        /// <summary>
        /// Resets per-run flags, sets lastCellNo to null instead of its initial "", and empties
        /// cellNoList, so PushVoltToArr stores nothing until the list is filled again. cellCount
        /// and savedVoltArr are not touched.
        /// </summary>
        public void initSetting()
        {
            this.isSetId = false;
            this.isCh = false;
            this.isReset = false;

            this.isGetAllFirstData = false;
            this.isStartCmd = false;
            this.isStartCmdFail = false;

            this.isSetCellNo = false;
            this.isSetCellNoFail = false;
            this.lastCellNo = null;

            this.isStarted = false;

            cellNoList.Clear();
            
        }

        // BMS SetId
        public void SetSetId(int setId)
        {
            try
            {
                String strSend;
                // setId is padded to three digits: 3 gives "ID,003,000,", whose character sum 564
                // & 0xFF = 52, so the packet is "$BMS,ID,003,000,34\r\n". Values above 999 print
                // with more digits.
                String strCommand = "ID," + setId.ToString("000") + ",000,";
                strSend = "$BMS," + strCommand + CheckSum(strCommand) + "\r\n";
                SendText(strSend);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : SetSetId)", "Error");
            }
        }

        public void ReqSetId()
        {
            try
            {
                SendText(CMD_BMSGETID);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : ReqSetId)", "Error");
            }
        }

        // BMS GetCHannel
        public void ReqCH()
        {
            try
            {
                SendText(CMD_BMSGETCH);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : ReqCH)", "Error");
            }
        }

        // BMS SetChannel ( 기존 채널은 3 값을 갖지만 새로운 챔널은 2값을 갖는다)
        // 새로운 장비 : 1CH
        // 채널은 파라미터를 통해 2, 3으로 받고 있음. 무조건 2이상의 Cell 수가 필요한 것 같음.
        public void SetCH(int CH)
        {
            try
            {
                String strSend;
                // "0" prints CH without padding, so 2 gives "CH,2," and 12 gives "CH,12,".
                String strCommand = "CH," + CH.ToString("0") + ",";
                strSend = "$BMS," + strCommand + CheckSum(strCommand) + "\r\n";
                SendText(strSend);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : SetCH)", "Error");
            }
        }

        // BMS SetChannel (CH = 신모델)
        public void SetCH_new()
        {
            try
            {
                String strSend;
                // Same packet shape as SetCH, but with the fixed fields "0,1" in place of one
                // channel value; the checksum is computed on each call.
                String strCommand = "CH,0,1,";
                strSend = "$BMS," + strCommand + CheckSum(strCommand) + "\r\n";
                SendText(strSend);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : SetCH)", "Error");
            }
        }

        // BMS disable.
        public void ReqReset()
        {
            try
            {
                SendText(CMD_BMSRESET);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : ReqReset)", "Error");
            }
        }

        // BMS SetCellNo
        public void SetCellNum(int cellNum)
        {
            try
            {
                String strSend;
                // cellNum is padded to two digits: 1 gives "PI,01,", whose sum 338 & 0xFF = 0x52,
                // the same packet as CMD_BMSSCAN.
                String strCommand = "PI," + cellNum.ToString("00") + ",";
                strSend = "$BMS," + strCommand + CheckSum(strCommand) + "\r\n";
                SendText(strSend);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : SetCellNum)", "Error");
            }
        }

        // BMS Request Cell Info.
        public void ReqCellInfo()
        {
            try
            {
                SendText(CMD_BMSSTATUS);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : ReqCellInfo)", "Error");
            }
        }

        // BMS Request Stop.
        public void ReqStop()
        {
            try
            {
                SendText(CMD_BMSSTOP);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : ReqStop)", "Error");
            }
        }

        // BMS Request Start OR Scan.
        public void ReqStart()
        {
            try
            {
                SendText(CMD_BMSSTART);
                System.Threading.Thread.Sleep(30);
            }
            catch
            {
                MessageBox.Show("Serial No : " + serialNo + "\nCommunication with Device is stoped.\nNeed to reconnect the usb.\n(Fail cmd : ReqStart)", "Error");
            }
        }
        
        //Channel Info
        public String lastCellNo = "";
        /// <summary>
        /// Cell numbers whose voltages PushVoltToArr accepts and PopVoltToArr returns, in list
        /// order. Each entry also indexes savedVoltArr, so an entry outside 0..499 makes
        /// PushVoltToArr throw and reads back as 0 in PopVoltToArr.
        /// </summary>
        public List<int> cellNoList = new List<int>();

        /// <summary>
        /// BMS 
        /// </summary>
        public void CreateDataTableWithColumns()
        {
        }
        //전압 저장
        public String[] savedVoltArr = new String[500];
        /// <summary>
        /// Stores the reading as text rounded to two decimals, 3.456 becoming "3.46", and only if
        /// cellNo is in cellNoList; readings for other cells are ignored. A later push for the same
        /// cell overwrites the earlier one.
        /// </summary>
        public void PushVoltToArr(int cellNo, double volt)
        {
            //Cell NO 중 Count에 포함되는  Cell NO만 Array에 포함
            if (cellNoList.Contains(cellNo)) { savedVoltArr[cellNo] = volt.ToString("0.00"); }
        }
        /// <summary>
        /// Returns one value per cellNoList entry, in list order, read from savedVoltArr by cell
        /// number; an empty slot, unparsable text or an out-of-range cell number yields 0. Example:
        /// list {2, 5} and pushes for cell 2 (3.456) and cell 7 give {3.46, 0}. All slots are then
        /// cleared, so a push is seen by one pop only.
        /// </summary>
        public double[] PopVoltToArr()
        {
            double[] popVoltArr = new double[cellNoList.Count];
            for (int i = 0; i < cellNoList.Count; i++)
            {
                try
                {
                    // The ToString("0.00") in PushVoltToArr and double.Parse here both use the
                    // current culture, so text written by one is read back by the other.
                    string voltStr = savedVoltArr[cellNoList[i]];
                    if (voltStr == null) popVoltArr[i] = 0;
                    else popVoltArr[i] = double.Parse(voltStr);
                }
                catch
                {
                    popVoltArr[i] = 0;
                }
            }

            // Clears all 500 slots, not only the listed cells.
            for (int i = 0; i < savedVoltArr.Length; i++) savedVoltArr[i] = null;//초기화

            return popVoltArr;
        }

        /// <summary>
        /// Checksum.
        /// </summary> 
        public String CheckSum(String str)
        {
            // Same as McsDevice.CheckSum: the low byte of the character sum of the trimmed string,
            // as two uppercase hex digits.
            String strCheckSum = null;

            String tmp = str.Trim().ToString();
            char[] byteTmp = tmp.ToCharArray();

            // 합계
            int tot = 0;
            for (int i = 0; i < byteTmp.Length; i++)
            {
                int toint = Convert.ToInt32(byteTmp[i]);
                tot += toint;
            }
            tot &= 0xFF;

            // 계산된 CheckSum
            String strResult = string.Format("{0:X}", tot);
            if (strResult.Length < 2)
            {
                strResult = "0" + strResult;
            }

            // CheckSum에 들어가야 될 데이터가 2Byte이상일 때 밑에 이루어짐.
            if (strResult.Length > 2)
            {
                int shwindex = strResult.Length - 2;
                strCheckSum = strResult.ToString().Substring(shwindex, 2);
            }
            else strCheckSum = strResult.ToString().Substring(0, 2);

            return strCheckSum;
        }


    }
}

/// <summary>
/// Control that draws its Text rotated so it reads vertically, either bottom to top or top to
/// bottom, with a settable text rendering hint and alignment along the line of text.
/// </summary>
class SimpleExLabel : System.Windows.Forms.Control
{
    private string labelText;
    private System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();

    public enum DrawMode { BottomUp = 1, TopBottom = 2 }

    /// <summary>
    /// Defaults to BottomUp.
    /// </summary>
    private DrawMode _dm = DrawMode.BottomUp;
    private System.Drawing.Text.TextRenderingHint _renderMode;

    public SimpleExLabel()
    {
        // Creates the control and its handle right away instead of waiting until it is first
        // shown.
        CreateControl();
    }

    [System.ComponentModel.Description("Rendering mode.")]
    [System.ComponentModel.Category("Properties")]
    public System.Drawing.Text.TextRenderingHint RenderingMode
    {
        get { return _renderMode; }
        // No Invalidate here, so a new hint shows only at the next repaint.
        set { _renderMode = value; }
    }

    [System.ComponentModel.Description("Whether the text will be drawn from Bottom or from Top.")]
    [System.ComponentModel.Category("Properties")]
    public DrawMode TextDrawMode
    {
        get { return _dm; }
        // Changing the direction repaints at once.
        set { _dm = value; Invalidate(); }
    }

    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
        base.OnPaint(e);

        // A brush is created from ForeColor on each paint and disposed at the end of OnPaint.
        System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(base.ForeColor);
        // The rectangle is laid out in the rotated frame, so width and height swap: its width
        // comes from the control's height and its height from the control's width. A 30×200
        // control with zero padding gets a 200×30 rectangle at (0,0). Padding.Top is used as x and
        // Padding.Left as y.
        System.Drawing.Rectangle drawRect = new System.Drawing.Rectangle(Padding.Top, Padding.Left, (ClientRectangle.Height - Padding.Right), (ClientRectangle.Width - Padding.Bottom));

        // Drawing comes after base.OnPaint, and both branches apply the rendering hint before
        // drawing.
        if (TextDrawMode == DrawMode.BottomUp)
        {
            e.Graphics.TextRenderingHint = _renderMode;
            // Bottom Up Mode.
            e.Graphics.TranslateTransform(0, this.Height);
            // With the origin moved to the bottom-left corner, rotating 270 degrees points the x
            // axis up, so the text starts at the bottom and reads upward.
            e.Graphics.RotateTransform(270);
            e.Graphics.DrawString(labelText, this.Font, drawBrush, drawRect, drawFormat);
        }
        else
        {
            e.Graphics.TextRenderingHint = _renderMode;
            // Top to Bottom Mode.
            e.Graphics.TranslateTransform(this.Width, 0);
            // With the origin moved to the top-right corner, rotating 90 degrees points the x axis
            // down, so the text reads from top to bottom with the tops of the glyphs facing right.
            e.Graphics.RotateTransform(90);
            e.Graphics.DrawString(labelText, this.Font, drawBrush, drawRect, drawFormat);
        }
        drawBrush.Dispose();
    }

    public override string Text
    {
        get { return labelText; }
        // Text is kept in labelText instead of being passed to base.Text, and setting it repaints
        // the control.
        set { labelText = value; Invalidate(); }
    }

    public System.Drawing.StringAlignment Halign
    {
        get { return drawFormat.Alignment; }
        // Alignment runs along the rotated line of text, so it is vertical on screen: Near is the
        // bottom in BottomUp mode and the top in TopBottom mode.
        set { drawFormat.Alignment = value; Invalidate(); }
    }

}
