// Stand-in for LibUsbDotNet (the package is not served here): only the members that 005 and 006 call.
namespace LibUsbDotNet.Main
{
    public class UsbDeviceFinder
    {
        public int Vid { get; }
        public int Pid { get; }

        public UsbDeviceFinder(int vid, int pid, string serialNumber)
        {
            Vid = vid;
            Pid = pid;
        }
    }

    public struct UsbSetupPacket
    {
        public byte RequestType;
        public byte Request;
        public short Value;
        public short Index;
        public short Length;

        public UsbSetupPacket(byte bRequestType, byte bRequest, int wValue, int wIndex, int wLength)
        {
            RequestType = bRequestType;
            Request = bRequest;
            Value = (short)wValue;
            Index = (short)wIndex;
            Length = (short)wLength;
        }
    }

    public enum ReadEndpointID : byte
    {
        Ep01 = 0x81,
    }

    public enum WriteEndpointID : byte
    {
        Ep01 = 0x01,
    }

    public enum ErrorCode
    {
        None = 0,
    }
}
