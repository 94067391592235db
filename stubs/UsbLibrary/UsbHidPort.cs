// Stand-in for the HID USB library "UsbLibrary" (UsbHidPort, SpecifiedDevice, HIDDevice): only the
// members IntegratedMonitor calls. Its one device is the simulated receiver of StandInReceiver.cs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace UsbLibrary
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);
    public delegate void DataSendEventHandler(object sender, DataSendEventArgs args);

    /// <summary>One 65-byte input report: byte 0 report id, byte 1 count of text bytes, text from byte 2.</summary>
    public class DataRecievedEventArgs : EventArgs
    {
        public readonly byte[] data;
        public DataRecievedEventArgs(byte[] data) { this.data = data; }
    }

    public class DataSendEventArgs : EventArgs
    {
        public readonly byte[] data;
        public DataSendEventArgs(byte[] data) { this.data = data; }
    }

    public class HIDDevice : IDisposable
    {
        public event EventHandler OnDeviceRemoved;
        internal void RaiseRemoved() { OnDeviceRemoved?.Invoke(this, EventArgs.Empty); }
        public virtual void Dispose() { }
    }

    /// <summary>
    /// The opened receiver. Sends are queued to the receiver's own thread, which raises DataSend
    /// and later DataRecieved for each input report, like a HID read thread.
    /// </summary>
    public class SpecifiedDevice : HIDDevice
    {
        public event DataRecievedEventHandler DataRecieved;
        public event DataSendEventHandler DataSend;
        internal readonly UsbHidPort port;
        private readonly StandInReceiver receiver;

        internal SpecifiedDevice(UsbHidPort port)
        {
            this.port = port;
            receiver = new StandInReceiver(this);
        }

        public void SendData(byte[] data, int length)
        {
            if (!receiver.IsPlugged) throw new InvalidOperationException("The device was removed");
            byte[] sent = new byte[length];
            Array.Copy(data, sent, length);
            receiver.Write(sent);
        }

        internal void Sent(byte[] data) { DataSend?.Invoke(this, new DataSendEventArgs(data)); }
        internal void Received(byte[] report) { DataRecieved?.Invoke(this, new DataRecievedEventArgs(report)); }
        public override void Dispose() { receiver.Stop(); }
    }

    public class UsbHidPort : Component
    {
        public int VendorId { get; set; }
        public int ProductId { get; set; }
        public SpecifiedDevice SpecifiedDevice { get; private set; }
        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnSpecifiedDeviceRemoved;

        public UsbHidPort(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        // The stand-in receiver does not arrive or leave through window messages (ConnectDevice and
        // StandInReceiver.Unplug raise those events), so there is nothing to register or parse.
        public void RegisterHandle(IntPtr Handle) { }
        public void ParseMessages(ref Message m) { }

        /// <summary>Device path -> serial number of every receiver with these ids.</summary>
        public static Dictionary<string, string> FindDevices(int vendorId, int productId)
        {
            var found = new Dictionary<string, string>();
            if (vendorId == StandInReceiver.VendorId && productId == StandInReceiver.ProductId)
                found.Add(StandInReceiver.DevicePath, StandInReceiver.SerialNumber);
            return found;
        }

        /// <summary>Opens the receiver at devicePath (a path FindDevices gave) with a fresh receiver of its own.</summary>
        public void ConnectDevice(string devicePath)
        {
            if (devicePath != StandInReceiver.DevicePath) throw new ArgumentException("No HID device at " + devicePath);
            if (SpecifiedDevice != null) SpecifiedDevice.Dispose();
            SpecifiedDevice = new SpecifiedDevice(this);
            OnSpecifiedDeviceArrived?.Invoke(this, EventArgs.Empty);
        }

        internal void Unplugged(SpecifiedDevice device)
        {
            if (SpecifiedDevice == device) SpecifiedDevice = null;
            device.RaiseRemoved();
            OnSpecifiedDeviceRemoved?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && SpecifiedDevice != null) SpecifiedDevice.Dispose();
            base.Dispose(disposing);
        }
    }
}
