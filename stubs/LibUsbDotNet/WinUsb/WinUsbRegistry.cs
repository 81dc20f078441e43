// Stand-in for LibUsbDotNet (the package is not served here): only the members that 006 calls.
namespace LibUsbDotNet.WinUsb
{
    public abstract class WinUsbRegistry
    {
        public abstract int Vid { get; }

        public abstract int Pid { get; }

        public abstract UsbDevice Device { get; }
    }
}
