/*
 * Checks McsDevice and BmsDevice: the frames their commands send through a UsbHidPort, the
 * checksum they append and verify, and how BmsDevice keeps cell voltages between push and pop.
 */
using System.Collections.Concurrent;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using IntegRecvForUsb;
using UsbLibrary;
using Xunit;

public class UsbDeviceTests
{
    /// <summary>
    /// Fixes the culture so that numbers format with a decimal point, e.g. 12.5 as "012.5" rather
    /// than "012,5".
    /// </summary>
    public UsbDeviceTests() { Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US"); }

    [Fact]
    public void CommandsGoOnTheWireAsCheckedFrames()
    {
        var wire = new BlockingCollection<string>();
        using (var usb = new UsbHidPort(null))
        {
            usb.ConnectDevice(UsbHidPort.FindDevices(StandInReceiver.VendorId, StandInReceiver.ProductId).Keys.First());
            // Queues each payload sent as ASCII text, in the order it goes out.
            usb.SpecifiedDevice.DataSend += (s, e) => wire.Add(Encoding.ASCII.GetString(e.data));
            var mcs = new McsDevice(usb);
            var bms = new BmsDevice(usb);
            mcs.SetManualValue(12.5f, 3.14f, "01:30");
            mcs.SetProgramValue(2, 1, 12.5f, 10f, "00:30", 3, 1, 25);
            bms.SetSetId(3);
            bms.SetCH(2);
            bms.SetCellNum(1);
            // SetManualValue gives three frames. 3.14 is sent as "003.1" and 25 as "0025".
            foreach (var frame in new[] { "$MCS,E0,012.5,C3\r\n", "$MCS,E1,003.1,C0\r\n", "$MCS,E2,01:30,CD\r\n",
                "$MCS,E3,2,1,012.5,010.0,00:30,3,1,0025,74\r\n", "$BMS,ID,003,000,34\r\n", "$BMS,CH,2,15\r\n", "$BMS,PI,01,52\r\n" })
            {
                // Allows up to 3 s for each frame.
                Assert.True(wire.TryTake(out string sent, 3000));
                Assert.Equal(frame, sent);
            }
        }
    }

    [Fact]
    public void CheckSumRules()
    {
        var mcs = new McsDevice(null);
        // The expected values fit a byte sum modulo 256 of the trimmed text, written as two
        // uppercase hex digits: "B3," is 0x42 + 0x33 + 0x2C = 0xA1.
        Assert.Equal("A1", mcs.CheckSum(" B3, "));
        // "XXZ" sums to 0x10A, so only the low byte is kept, zero padded to "0A".
        Assert.Equal("0A", mcs.CheckSum("XXZ"));
        Assert.Equal("15", new BmsDevice(null).CheckSum("CH,2,"));
        Assert.True(mcs.IsCheckSumRight("$MCS,B3,A1\r\n"));
        Assert.False(mcs.IsCheckSumRight("$MCS,B3,A2\r\n"));
        // The comparison is case sensitive: SetManualValue sends this frame with "C3", but "c3" is
        // rejected.
        Assert.False(mcs.IsCheckSumRight("$MCS,E0,012.5,c3\r\n"));
    }

    [Fact]
    public void VoltsKeptPerListedCellUntilPopped()
    {
        var bms = new BmsDevice(null);
        bms.cellNoList.AddRange(new[] { 1, 3, 3, 4 });
        // Cell 1 takes slot 0, and the value is kept to two decimals, so 3.456 becomes 3.46.
        bms.PushVoltToArr(1, 3.456);
        // Cell 2 is not in cellNoList, so its value is ignored.
        bms.PushVoltToArr(2, 9);
        bms.PushVoltToArr(3, 1);
        // Both slots listed for cell 3 take the last value pushed. Cell 4 gets none and stays 0.
        bms.PushVoltToArr(3, 2.1);
        Assert.Equal(new[] { 3.46, 2.1, 2.1, 0 }, bms.PopVoltToArr());
        // Popping clears the slots.
        Assert.Equal(new double[4], bms.PopVoltToArr());
    }
}
