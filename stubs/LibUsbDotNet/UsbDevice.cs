// Stand-in for LibUsbDotNet (the package is not served here): only the members that 005 and 006 call.
// It has no USB driver behind it, so it finds no device.
using System;
using System.Collections.Generic;
using LibUsbDotNet.Main;
using LibUsbDotNet.WinUsb;

namespace LibUsbDotNet
{
    public abstract class UsbDevice
    {
        /// <summary>
        /// Устройства в системе: у заглушки нет драйвера USB, поэтому список пуст
        /// </summary>
        public static IReadOnlyList<WinUsbRegistry> AllDevices { get; } = new List<WinUsbRegistry>();

        public static UsbDevice OpenUsbDevice(UsbDeviceFinder finder)
        {
            foreach (WinUsbRegistry reg in AllDevices)
            {
                if (reg.Vid == finder.Vid && reg.Pid == finder.Pid)
                {
                    return reg.Device;
                }
            }
            return null;
        }

        public abstract bool IsOpen { get; }

        public abstract bool Open();

        public abstract bool Close();

        public abstract UsbEndpointReader OpenEndpointReader(ReadEndpointID readEndpointID);

        public abstract UsbEndpointWriter OpenEndpointWriter(WriteEndpointID writeEndpointID);

        public abstract bool ControlTransfer(ref UsbSetupPacket setupPacket, byte[] buffer, int bufferLength, out int lengthTransferred);
    }

    public interface IUsbDevice
    {
        bool SetConfiguration(byte config);

        bool ClaimInterface(int interfaceID);
    }

    public abstract class UsbEndpointReader : IDisposable
    {
        public abstract ErrorCode Read(byte[] buffer, int timeout, out int transferLength);

        public abstract void Dispose();
    }

    public abstract class UsbEndpointWriter : IDisposable
    {
        public abstract ErrorCode Write(byte[] buffer, int timeout, out int transferLength);

        public abstract void Dispose();
    }
}
