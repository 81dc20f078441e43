/*
 * Sends Modbus PDUs to a device over USB with LibUsbDotNet. The device is located by vendor ID,
 * product ID and serial number. The constructor searches first, and Connect searches again if that
 * found nothing or if Disconnect cleared the device. Connect must succeed before PduExchange.
 * PduExchange prefixes each request with a two-byte length, writes it to endpoint 1, then reads a
 * two-byte length and that many response bytes. Read and Write open a new endpoint on each call
 * and turn USB errors into ModbusClientException.
 */
using LibUsbDotNet;
using LibUsbDotNet.Main;
using System;
using System.Collections.Generic;

namespace APS.Modbus
{
    public class ModbusClientUsb : ModbusClient
    {
        /// <summary>
        /// Null until a device is found, and again after Disconnect.
        /// </summary>
        private UsbDevice mUsbDevice;

        public ModbusClientUsb(UInt16 vid, UInt16 pid, byte[] chipId, string serialNumber)
        {
            mVID = vid;
            mPID = pid;
            mSerialNumber = serialNumber;
            UsbDeviceFinder usbFinder = new UsbDeviceFinder(mVID, mPID, mSerialNumber);
            mUsbDevice = UsbDevice.OpenUsbDevice(usbFinder);
        }

        public override string ConnectionWay => "USB";

        private readonly UInt16 mVID;
        private readonly UInt16 mPID;
        private readonly string mSerialNumber;

        private protected override byte[] PduExchange(byte[] pdu)
        {
            // Holding the lock across the write and both reads stops concurrent callers from
            // receiving each other's responses.
            lock (this.pduExchangeLock)
            {
                if (Connected)
                {
                    var buffer = CreateAdu(pdu);
                    Write(buffer);
                    // The length is decoded in host byte order, matching CreateAdu. On a
                    // little-endian host, bytes 0x05 0x00 mean five PDU bytes follow.
                    ushort len = BitConverter.ToUInt16(Read(2), 0);
                    return Read(len);
                }
                throw new ModbusClientException("Client disconnected.");
            }
        }

        /// <summary>
        /// Largest block that one file read may request over this link.
        /// </summary>
        protected internal override ushort MaxReadFileBlock => 4096;

        public override void Connect()
        {
            try
            {
                if (mUsbDevice == null)
                {
                    UsbDeviceFinder usbFinder = new UsbDeviceFinder(mVID, mPID, mSerialNumber);
                    mUsbDevice = UsbDevice.OpenUsbDevice(usbFinder);
                };
                if (mUsbDevice == null) throw new ModbusClientException("USB device not found.");
                mUsbDevice.Open();
                IUsbDevice wholeUsbDevice = mUsbDevice as IUsbDevice;
                // Configuration 1 and interface 0 are set only when the handle is an IUsbDevice;
                // other handles skip this step.
                if (!ReferenceEquals(wholeUsbDevice, null))
                {
                    wholeUsbDevice.SetConfiguration(1);
                    wholeUsbDevice.ClaimInterface(0);
                }
                Connected = true;
            }
            catch(Exception ex)
            {
                // Any failure, including a missing device, leaves Connected false and is rethrown
                // with the original message appended.
                Connected = false;
                throw new ModbusClientException("Failed to connect to the terminal via USB." + "\n" + ex.Message);
            }
        }

        public override void Disconnect()
        {
            // Clearing Connected first makes PduExchange refuse new calls. Nulling the device
            // makes the next Connect search again.
            Connected = false;
            mUsbDevice?.Close();
            mUsbDevice = null;
        }

        private byte[] CreateAdu(byte[] pdu)
        {
            List<byte> list = new List<byte>();
            // A 5-byte PDU becomes 7 bytes: the length as a ushort in host byte order, then the
            // PDU.
            byte[] c = BitConverter.GetBytes((ushort)pdu.Length);
            list.AddRange(c);
            list.AddRange(pdu);
            return list.ToArray();
        }

        private byte[] Read(int count)
        {
            if (mUsbDevice != null)
            {
                if (mUsbDevice.IsOpen)
                {
                    byte[] buffer = new byte[count];
                    using (var reader = mUsbDevice.OpenEndpointReader(ReadEndpointID.Ep01))
                    {
                        ErrorCode ec = reader.Read(buffer, Timeout, out int read);
                        if (ec != ErrorCode.None) throw new ModbusClientException(string.Format("USB device reading error: {0}", ec));
                        // A short read is an error because the length prefix and the body are each
                        // read at an exact size.
                        if (read != count) throw new ModbusClientException(string.Format("USB device error, expected length {0}, real {1}.", count, read));
                        return buffer;
                    }
                }
                throw new ModbusClientException("USB device isn't opened.");
            }
            throw new NullReferenceException();
        }

        private void Write(byte[] buffer)
        {
            if (mUsbDevice != null)
            {
                if (mUsbDevice.IsOpen)
                {
                    using (var writer = mUsbDevice.OpenEndpointWriter(WriteEndpointID.Ep01))
                    {
                        // Timeout comes from the base client and limits how long the transfer may
                        // take.
                        ErrorCode ec = writer.Write(buffer, Timeout, out _);
                        if (ec != ErrorCode.None) throw new ModbusClientException(string.Format("USB device writing error: {0}", ec));
                    }
                }
                else throw new ModbusClientException("USB device isn't opened.");
            }
            else throw new NullReferenceException();
        }
    }
}
