/*
 * Adds a UsbDevice extension that reads a block of vendor data through a device-to-host control
 * transfer, reporting success only when the full requested length arrives.
 */
using LibUsbDotNet;

namespace VALMELIX.TerminalFinder
{
    internal static class UsbDeviceExtension
    {
        public static bool VendorRequestIn(this UsbDevice dev, out byte[] response, ushort offset, ushort len)
        {
            var setupPacket = new LibUsbDotNet.Main.UsbSetupPacket(
                bRequestType: 0xc0, bRequest: 0x00, wValue: 0, wIndex: offset, wLength: len);

            response = new byte[len];

            if (dev != null && dev.ControlTransfer(ref setupPacket, response, response.Length, out int lengthTransferred) && len == lengthTransferred)
                return true;

            // A null device, a failed transfer or a short read all return null.
            response = null;
            return false;
        }
    }
}
