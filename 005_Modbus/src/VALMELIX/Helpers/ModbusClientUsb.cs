/*
 * Carries Modbus PDUs over a USB bulk endpoint pair (endpoint 1 in each direction) using
 * LibUsbDotNet. Each PDU is framed with a 2-byte length prefix and written, then the 2-byte length
 * of the reply is read, then exactly that many reply bytes are read. Connect opens the device,
 * looking it up again by VID, PID and serial if Disconnect cleared it. Available polls the device
 * with a vendor control request and disconnects when that fails. PduExchange holds
 * pduExchangeLock, so one caller's write and its two reads never interleave with another caller's.
 */
using System;
using System.Collections.Generic;
using LibUsbDotNet;
using LibUsbDotNet.Main;

namespace VALMELIX.Helpers
{
    public class ModbusClientUsb : ModbusClient
    {
        private const ReadEndpointID ReadID = ReadEndpointID.Ep01;
        private const WriteEndpointID WriteID = WriteEndpointID.Ep01;

        private UsbDevice mUsbDevice;
        private readonly ushort mVID;
        private readonly ushort mPID;
        private readonly string mSerialNumber;

        public ModbusClientUsb(ushort vid, ushort pid, byte[] chipId, string serialNumber)
        {
            mVID = vid;
            mPID = pid;
            mSerialNumber = serialNumber;

            UsbDeviceFinder finder = new UsbDeviceFinder(mVID, mPID, mSerialNumber);
            // The device is looked up at construction, but if it is not found mUsbDevice stays
            // null and Connect searches again before failing.
            mUsbDevice = UsbDevice.OpenUsbDevice(finder);
        }

        public override string ConnectionWay => "USB";

        private protected override byte[] PduExchange(byte[] pdu)
        {
            lock (pduExchangeLock)
            {
                if (Connected)
                {
                    byte[] adu = CreateAdu(pdu);

                    Write(adu);

                    // BitConverter uses host byte order, so the reply's length prefix is decoded
                    // the same way CreateAdu encodes the request prefix.
                    ushort length = BitConverter.ToUInt16(Read(2), 0);

                    // Read demands the whole reply in one transfer of exactly this size and throws
                    // on any shorter result.
                    return Read(length);
                }

                throw new ModbusClientException("Client disconnected.");
            }
        }

        internal protected override ushort MaxReadFileBlock => 4096;

        public override bool Available(int timeout)
        {
            UsbSetupPacket packet = new UsbSetupPacket
            {
                RequestType = (byte)(UsbCtrlFlags.Direction_In | UsbCtrlFlags.RequestType_Vendor | UsbCtrlFlags.Recipient_Device),
                Request = 0,
            };

            byte[] buffer = new byte[2];
            // Only the success of the control transfer counts; the two bytes returned are ignored.
            if (mUsbDevice != null && mUsbDevice.ControlTransfer(ref packet, buffer, buffer.Length, out _))
            {
                return true;
            }

            Disconnect();
            return false;
        }

        public override void Connect()
        {
            try
            {
                if (mUsbDevice == null)
                {
                    var finder = new UsbDeviceFinder(mVID, mPID, mSerialNumber);
                    mUsbDevice = UsbDevice.OpenUsbDevice(finder);
                }

                if (mUsbDevice == null)
                {
                    throw new ModbusClientException("USB device not found.");
                }

                mUsbDevice.Open();

                // Configuration and interface selection are applied only when the opened device
                // exposes IUsbDevice; other devices skip this step.
                if (mUsbDevice is IUsbDevice wholeUsbDevice)
                {
                    wholeUsbDevice.SetConfiguration(1);
                    wholeUsbDevice.ClaimInterface(0);
                }

                Connected = true;
            }
            catch (Exception ex)
            {
                // Any failure, including the device not being found, is rethrown as
                // ModbusClientException carrying the inner message.
                Connected = false;

                throw new ModbusClientException($"Failed to connect to the terminal via USB.\n{ex.Message}");
            }
        }

        public override void Disconnect()
        {
            Connected = false;

            mUsbDevice?.Close();
            // Clearing the reference makes the next Connect perform a fresh device lookup.
            mUsbDevice = null;
        }

        private byte[] CreateAdu(byte[] pdu)
        {
            List<byte> adu = new List<byte>();

            // The length is cast to ushort, so a PDU of 5 bytes gets the prefix 05 00 on a
            // little-endian host, and lengths above 65535 wrap.
            byte[] length = BitConverter.GetBytes((ushort)pdu.Length);

            adu.AddRange(length);
            adu.AddRange(pdu);

            return adu.ToArray();
        }

        private byte[] Read(int count)
        {
            if (mUsbDevice != null)
            {
                if (mUsbDevice.IsOpen)
                {
                    byte[] buffer = new byte[count];
                    // A new endpoint reader is opened and disposed on every call, and it uses the
                    // inherited Timeout.
                    using (UsbEndpointReader reader = mUsbDevice.OpenEndpointReader(ReadID))
                    {
                        ErrorCode ecRd = reader.Read(buffer, Timeout, out int length);
                        if (ecRd != ErrorCode.None)
                        {
                            throw new ModbusClientException($"USB device reading error: {ecRd}");
                        }

                        // A transfer that succeeds but returns fewer bytes than requested is still
                        // treated as an error.
                        if (length != count)
                        {
                            throw new ModbusClientException($"USB device error, expected length {count}, real {length}.");
                        }

                        return buffer;
                    }
                }

                throw new ModbusClientException($"USB device isn't opened.");
            }

            // A null device surfaces as NullReferenceException rather than ModbusClientException.
            throw new NullReferenceException();
        }

        private void Write(byte[] buffer)
        {
            if (mUsbDevice != null)
            {
                if (mUsbDevice.IsOpen)
                {
                    using (UsbEndpointWriter writer = mUsbDevice.OpenEndpointWriter(WriteID))
                    {
                        ErrorCode ecWr = writer.Write(buffer, Timeout, out _);
                        if (ecWr != ErrorCode.None)
                        {
                            throw new ModbusClientException($"USB device writing error: {ecWr}");
                        }
                    }

                    return;
                }

                throw new ModbusClientException($"USB device isn't opened.");
            }

            throw new NullReferenceException();
        }
    }
}
