/*
 * Builds Modbus request PDUs for coil, input and register reads, for single and multiple writes,
 * and for a set of file-system sub-functions, and sends each one through the abstract PduExchange.
 * Every reply is checked the same way. Bit 7 of the first byte is masked off and the rest must
 * match the request's function code; if bit 7 is set, the exception code in byte 1 becomes a
 * thrown exception. File-system replies also echo the sub-function in byte 1, with its own error
 * bit, and that status comes back as an FsResult rather than being thrown. ModbusClientTcp
 * supplies the transport: it wraps each PDU in a seven-byte header, writes it to a TCP stream,
 * then reads a reply header followed by the body length that header gives. Connect must succeed
 * first, because PduExchange refuses to run while Connected is false, and a shared lock serialises
 * every exchange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// Represents the abstract Modbus client.
    /// </summary>
    public abstract class ModbusClient
    {
        /// <summary>
        /// Defines the minimum number of registers that can be written in a single transaction.
        /// </summary>
        public const int MinWriteRegQuantity = 1;

        /// <summary>
        /// Defines the maximum number of registers that can be written in a single transaction.
        /// </summary>
        public const int MaxWriteRegQuantity = 123;

        /// <summary>
        /// Defines the minimum number of registers that can be read by a single transaction.
        /// </summary>
        public const int MinReadRegQuantity = 1;

        /// <summary>
        /// Defines the maximum number of registers that can be read by a single transaction.
        /// </summary>
        public const int MaxReadRegQuantity = 125;

        /// <summary>
        /// Defines the minimum number of bits that can be written in a single transaction.
        /// </summary>
        public const int MinWriteBitQuantity = 1;

        /// <summary>
        /// Defines the maximum number of bits that can be written in a single transaction.
        /// </summary>
        public const int MaxWriteBitQuantity = 1968;

        /// <summary>
        /// Defines the minimum number of bits that can be read by a single transaction.
        /// </summary>
        public const int MinReadBitQuantity = 1;

        /// <summary>
        /// Defines the maximum number of bits that can be read by a single transaction.
        /// </summary>
        public const int MaxReadBitQuantity = 2000;

        /// <summary>
        /// Defines the timeout for receiving and transmitting data in milliseconds.<br />
        /// This property is used by all Modbus client implementations.
        /// </summary>
        public int Timeout { get; set; } = 1000;

        /// <summary>
        /// Specifies the Modbus device availability in the communication network, waiting up to the given timeout in milliseconds.
        /// </summary>
        public abstract bool Available(int timeout);

        /// <summary>
        /// Opens the connection.
        /// </summary>
        public abstract void Connect();

        /// <summary>
        /// Closes the connection.<br />
        /// This method may be overriden in derived classes.
        /// </summary>
        public abstract void Disconnect();

        /// <summary>
        /// Gets the connection status.
        /// </summary>
        public bool Connected { get; private protected set; }

        /// <summary>
        /// Gets the connection way type.
        /// </summary>
        public abstract string ConnectionWay { get; }

        /// <summary>
        /// Combines two 16-bit registers to a floating-point number.
        /// </summary>
        /// <param name="regLow">Low register</param>
        /// <param name="regHigh">High register</param>
        public static float ConvertRegistersToFloat(int regLow, int regHigh)
        {
            // BitConverter uses the host byte order; on a little-endian host index 0 is the least
            // significant byte, so only the lower 16 bits of each argument are used. Example:
            // regLow 0x0000 and regHigh 0x3F80 give the bytes 00 00 80 3F, which read as 1.0f on
            // such a host.
            var highBytes = BitConverter.GetBytes(regHigh);
            var lowBytes = BitConverter.GetBytes(regLow);

            var floatBits = new byte[]
            {
                lowBytes[0],
                lowBytes[1],
                highBytes[0],
                highBytes[1]
            };
            return BitConverter.ToSingle(floatBits, 0);
        }

        /// <summary>
        /// Split a floating-point number to two 16-bit registers.<br />
        /// The low register is the first element of the array and the high register is the second element.
        /// </summary>
        /// <param name="value">Floating-point number to split</param>
        public static int[] ConvertFloatToRegisters(float value)
        {
            // This is the inverse of ConvertRegistersToFloat: on a little-endian host, 1.0f gives
            // the bytes 00 00 80 3F, so the low register is 0 and the high register is 0x3F80.
            // ToInt16 is signed, so a half with its top bit set comes back negative, e.g. -1.0f
            // gives a high register of 0xBF80, returned as -16512. Passing it back still
            // round-trips, because only the low 16 bits are read.
            var bits = BitConverter.GetBytes(value);
            var loBits = new byte[] { bits[0], bits[1] };
            var hiBits = new byte[] { bits[2], bits[3] };
            var loRegister = BitConverter.ToInt16(loBits, 0);
            var hiRegister = BitConverter.ToInt16(hiBits, 0);
            return new int[] { loRegister, hiRegister };
        }

        /// <summary>
        /// Protects the single thread access to the PDU exchange.
        /// </summary>
        private protected readonly object pduExchangeLock = new object();
        /// <summary>
        /// Modbus PDU proceesing routine.
        /// </summary>
        private protected abstract byte[] PduExchange(byte[] pdu);

        /// <summary>
        /// Gets max file read block size, depeds on device.
        /// </summary>
        protected internal abstract ushort MaxReadFileBlock { get; }

        /// <summary>
        /// Reads from 1 to 2000 contiguous status of coils.
        /// </summary>
        /// <param name="address">Address of first coil</param>
        /// <param name="quantity">Quantity of coils</param>
        public bool[] ReadCoils(int address, int quantity)
        {
            // ReadBits does the range check and the unpacking; coils and discrete inputs differ
            // only in the function code sent.
            return ReadBits(address, quantity, FunctionCode.ReadCoils);
        }

        /// <summary>
        /// Reads from 1 to 2000 contiguous status of discrete inputs.
        /// </summary>
        /// <param name="address">Address of first discrete input</param>
        /// <param name="quantity">Quantity of discrete inputs</param>
        public bool[] ReadDiscreteInputs(int address, int quantity)
        {
            return ReadBits(address, quantity, FunctionCode.ReadDiscreteInputs);
        }

        /// <summary>
        /// Reads from 1 to 125 contiguous 16-bit registers from a remote device and puts them 
        /// into the array of signed integers.
        /// </summary>
        /// <param name="address">Address of first holding register</param>
        /// <param name="quantity">Quatity of holding registers</param>
        public int[] ReadHoldingRegisters(int address, int quantity)
        {
            // Each element is an unsigned 16-bit value from 0 to 65535, not sign-extended, because
            // ReadRegisters decodes every register with UshortBE.
            return ReadRegisters(address, quantity, FunctionCode.ReadHoldingRegisters);
        }

        /// <summary>
        /// Reads from 1 to 125 contiguous 16-bit registers from a remote device and puts them 
        /// into the array of signed integers.
        /// </summary>
        /// <param name="address">Address of first input register</param>
        /// <param name="quantity">Quatity of input registers</param>
        public int[] ReadInputRegisters(int address, int quantity)
        {
            return ReadRegisters(address, quantity, FunctionCode.ReadInputRegisters);
        }

        /// <summary>
        /// Writes a single coil to remote device.
        /// </summary>
        /// <param name="address">Coil address</param>
        /// <param name="value">Coil value (false = off, true = on)</param>
        public void WriteSingleCoil(int address, bool value)
        {
            // The PDU is five bytes: the function code, the big-endian address, then 0xFF 0x00 for
            // on or 0x00 0x00 for off. Example: address 0x0102 with true gives [code, 01, 02, FF,
            // 00].
            var functionCode = FunctionCode.WriteSingleCoil;
            var pdu = new byte[]
            {
                (byte)functionCode,
                (byte)((address >> 8) & 0xFF),
                (byte)((address >> 0) & 0xFF),
                (byte)(value == true ? 0xFF : 0x00),
                0x00
            };

            // The same reply checks below recur in every write and file-system method.
            byte[] response = PduExchange(pdu);

            // The function-code test comes first, with bit 7 masked. An exception reply for this
            // same function therefore passes it and is caught by the next branch, which takes the
            // exception code from byte 1.
            if ((FunctionCode)(byte)(response[0] & 0x7F) != functionCode)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} function code but received 0x{1:X2}.", (byte)functionCode, (byte)(response[0] & 0x7F)));
            }
            else if ((response[0] & 0x80) != 0)
            {
                throw GetModbusException((FunctionCode)(byte)(response[0] & 0x7F), response[1]);
            }

            var respAddr = UshortBE(response, 1);
            var respValue = UshortBE(response, 3);
        }

        /// <summary>
        /// Writes a single 16-bit register to remote device.
        /// </summary>
        /// <param name="address">Register address</param>
        /// <param name="value">Register value</param>
        public void WriteSingleRegister(int address, int value)
        {
            // Only the low 16 bits of value are sent, big-endian. Example: -1 goes out as FF FF,
            // and 70000 (0x11170) goes out as 11 70.
            var functionCode = FunctionCode.WriteSingleRegister;
            var pdu = new byte[]
            {
                (byte)functionCode,
                (byte)((address >> 8) & 0xFF),
                (byte)((address >> 0) & 0xFF),
                (byte)((value >> 8) & 0xFF),
                (byte)((value >> 0) & 0xFF)
            };

            byte[] response = PduExchange(pdu);

            if ((FunctionCode)(byte)(response[0] & 0x7F) != functionCode)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} function code but received 0x{1:X2}.", (byte)functionCode, (byte)(response[0] & 0x7F)));
            }
            else if ((response[0] & 0x80) != 0)
            {
                throw GetModbusException((FunctionCode)(byte)(response[0] & 0x7F), response[1]);
            }

            var respAddr = UshortBE(response, 1);
            var respValue = UshortBE(response, 3);
        }

        /// <summary>
        /// Writes a sequence of 16-bit registers to remote device.
        /// </summary>
        public void WriteMultipleRegisters(int address, params int[] values)
        {
            var functionCode = FunctionCode.WriteMultipleRegisters;

            // With a params array, values is null only when a caller passes null explicitly;
            // calling with no values gives an empty array, which the range check below rejects.
            if (values == null)
            {
                throw new ArgumentNullException("values");
            }
            else if (values.Length < MinWriteRegQuantity || values.Length > MaxWriteRegQuantity)
            {
                throw new ModbusClientException(string.Format("Function \"{0}\" can write from {1} to {2} registers per call.", functionCode, MinWriteRegQuantity, MaxWriteRegQuantity));
            }

            // The header holds the function code, the big-endian start address, the big-endian
            // quantity and a one-byte byte count. Example: address 10 with values {1, 2} builds
            // [code, 00, 0A, 00, 02, 04, 00, 01, 00, 02].
            var pdu = new List<byte>()
            {
                (byte)functionCode,
                (byte)((address >> 8) & 0xFF),
                (byte)((address >> 0) & 0xFF),
                (byte)((values.Length >> 8) & 0xFF),
                (byte)((values.Length >> 0) & 0xFF),
                (byte)((values.Length * 2) & 0xFF)
            };

            // Each value contributes its low 16 bits in big-endian order, in the same order as the
            // array.
            for (int i = 0; i < values.Length; i++)
            {
                var currentValue = new byte[]
                {
                    (byte)((values[i] >> 8) & 0xFF),
                    (byte)((values[i] >> 0) & 0xFF)
                };
                pdu.AddRange(currentValue);
            }

            byte[] response = PduExchange(pdu.ToArray());

            if ((FunctionCode)(byte)(response[0] & 0x7F) != functionCode)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} function code but received 0x{1:X2}.", (byte)functionCode, (byte)(response[0] & 0x7F)));
            }
            else if ((response[0] & 0x80) != 0)
            {
                throw GetModbusException((FunctionCode)(byte)(response[0] & 0x7F), response[1]);
            }

            var respAddr = UshortBE(response, 1);
            var respQuantity = UshortBE(response, 3);
        }

        /// <summary>
        /// Opens the directory for reading.<br />
        /// To explore the directory after use <method cref="DirRead">DirRead</method> and close <method cref="DirClose">DirClose</method>
        /// </summary>
        /// <param name="dirPath">Path to directory. Format Windows-1251</param>
        internal FsResult DirOpen(string dirPath = "")
        {
            var functionCode = FunctionCode.FileSystemAccess;
            var subFunction = FsFunction.DirOpen;
            // The path is encoded in code page 1251 and a NUL terminator is appended. An empty
            // dirPath sends just the terminator.
            var pduData = Encoding.GetEncoding(1251).GetBytes(dirPath + "\0");
            var pdu = new List<byte>() {
                (byte)functionCode,
                (byte)subFunction,
                (byte)dirPath.Length
            };
            pdu.AddRange(pduData);

            byte[] response = PduExchange(pdu.ToArray());

            if ((FunctionCode)(byte)(response[0] & 0x7F) != functionCode)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} function code but received 0x{1:X2}.", (byte)functionCode, (byte)(response[0] & 0x7F)));
            }
            else if ((response[0] & 0x80) != 0)
            {
                throw GetModbusException((FunctionCode)(byte)(response[0] & 0x7F), response[1]);
            }
            // Byte 1 of a file-system reply echoes the sub-function, with bit 7 as its error flag.
            // A different sub-function throws; a set flag returns byte 2 as the FsResult; a clear
            // flag means OK. DirRead, DirClose, FileOpen, FileRead, WriteFile and FileClose repeat
            // this pattern.
            var sfr = (FsFunction)(byte)(response[1] & 0x7F);
            if(sfr != subFunction)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} sub function code but received 0x{1:X2}.", (byte)subFunction, (byte)sfr));
            }
            if ((response[1] & 0x80) != 0) 
            {
                return (FsResult)response[2];
            }
            return FsResult.OK;
        }

        /// <summary>
        /// Identify the next object in the opened directory.
        /// </summary>
        /// <param name="fp">Output object properties</param>
        internal FsResult DirRead(out FsProps fp)
        {
            var functionCode = FunctionCode.FileSystemAccess;
            var subFunction = FsFunction.DirRead;
            // fp is assigned before the exchange so the out parameter has a value on every return
            // path. It stays null unless the reply reports success.
            fp = null;
            var pdu = new byte[] {
                (byte)functionCode,
                (byte)subFunction,
                6,
            };

            byte[] response = PduExchange(pdu);

            if ((FunctionCode)(byte)(response[0] & 0x7F) != functionCode)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} function code but received 0x{1:X2}.", (byte)functionCode, (byte)(response[0] & 0x7F)));
            }
            else if ((response[0] & 0x80) != 0)
            {
                throw GetModbusException((FunctionCode)(byte)(response[0] & 0x7F), response[1]);
            }
            var sfr = (FsFunction)(byte)(response[1] & 0x7F);
            if (sfr != subFunction)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} sub function code but received 0x{1:X2}.", (byte)subFunction, (byte)sfr));
            }
            if ((response[1] & 0x80) != 0)
            {
                return (FsResult)response[2];
            }
            // On success, FsProps is built from the reply starting at byte 2. Callers must check
            // for FsResult.OK before using fp, because it is null on every error status.
            fp = new FsProps(response, 2);
            return FsResult.OK;
        }

        /// <summary>
        /// Sends only the function and sub-function codes, ending the directory listing that
        /// DirOpen started and DirRead walked.
        /// </summary>
        internal FsResult DirClose()
        {
            var functionCode = FunctionCode.FileSystemAccess;
            var subFunction = FsFunction.DirClose;
            var pdu = new byte[] {
                (byte)functionCode,
                (byte)subFunction,
            };

            byte[] response = PduExchange(pdu);

            if ((FunctionCode)(byte)(response[0] & 0x7F) != functionCode)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} function code but received 0x{1:X2}.", (byte)functionCode, (byte)(response[0] & 0x7F)));
            }
            else if ((response[0] & 0x80) != 0)
            {
                throw GetModbusException((FunctionCode)(byte)(response[0] & 0x7F), response[1]);
            }
            var sfr = (FsFunction)(byte)(response[1] & 0x7F);
            if (sfr != subFunction)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} sub function code but received 0x{1:X2}.", (byte)subFunction, (byte)sfr));
            }
            if ((response[1] & 0x80) != 0)
            {
                return (FsResult)response[2];
            }
            return FsResult.OK;
        }

        /// <summary>
        /// Opens or creates a file for reading or writing. Please close the file before working with the next file.
        /// </summary>
        /// <param name="filePath">Path to file. Format Windows-1251</param>
        /// <param name="mode">Open mode. Can be combined</param>
        /// <param name="fileSize">Length of file in bytes</param>
        internal FsResult FileOpen(string filePath, FsFileMode mode, out uint fileSize)
        {
            // The path is normalised to forward slashes with a leading slash. Example:
            // "logs\a.txt" becomes "/logs/a.txt" before it is encoded.
            filePath = filePath.Replace('\\', '/');
            if (!filePath.StartsWith("/")) filePath = "/" + filePath;
            var functionCode = FunctionCode.FileSystemAccess;
            var subFunction = FsFunction.FileOpen;
            var pduData = Encoding.GetEncoding(1251).GetBytes(filePath + "\0");
            // The request holds the function code, the sub-function, the mode flags byte, a
            // one-byte character count of the normalised path, and then the NUL-terminated path in
            // code page 1251.
            var pdu = new List<byte>() {
                (byte)functionCode,
                (byte)subFunction,
                (byte)mode,
                (byte)filePath.Length
            };
            pdu.AddRange(pduData);

            byte[] response = PduExchange(pdu.ToArray());
            // fileSize is set to 0 up front so the out parameter is assigned even when a status
            // code is returned instead of OK.
            fileSize = 0;
            if ((FunctionCode)(byte)(response[0] & 0x7F) != functionCode)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} function code but received 0x{1:X2}.", (byte)functionCode, (byte)(response[0] & 0x7F)));
            }
            else if ((response[0] & 0x80) != 0)
            {
                throw GetModbusException((FunctionCode)(byte)(response[0] & 0x7F), response[1]);
            }
            var sfr = (FsFunction)(byte)(response[1] & 0x7F);
            var result = (response[1] & 0x80) == 0;
            if (sfr != subFunction)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} sub function code but received 0x{1:X2}.", (byte)subFunction, (byte)sfr));
            }
            if (result)
            {
                // Unlike the standard Modbus fields, which are assembled big-endian by hand, the
                // file-system fields go through BitConverter and so use the host byte order,
                // little-endian on common hosts. The size occupies bytes 2 to 5.
                fileSize = BitConverter.ToUInt32(response, 2);
                return FsResult.OK;
            }
            return (FsResult)response[2];
        }

        /// <summary>
        /// Reads one block at a file offset within the file opened by FileOpen. MaxReadFileBlock
        /// reports the block size for the transport (1024 for TCP).
        /// </summary>
        internal FsResult FileRead(uint offset, ushort length, out byte[] data)
        {
            var functionCode = FunctionCode.FileSystemAccess;
            var subFunction = FsFunction.FileRead;
            var pdu = new List<byte>() {
                (byte)functionCode,
                (byte)subFunction,
            };
            // The offset is sent as 4 bytes and the length as 2 bytes, both in host byte order via
            // BitConverter.
            pdu.AddRange(BitConverter.GetBytes(offset));
            pdu.AddRange(BitConverter.GetBytes(length));
            

            byte[] response = PduExchange(pdu.ToArray());
            // data stays null unless the reply reports success.
            data = null;
            if ((FunctionCode)(byte)(response[0] & 0x7F) != functionCode)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} function code but received 0x{1:X2}.", (byte)functionCode, (byte)(response[0] & 0x7F)));
            }
            else if ((response[0] & 0x80) != 0)
            {
                throw GetModbusException((FunctionCode)(byte)(response[0] & 0x7F), response[1]);
            }
            var sfr = (FsFunction)(byte)(response[1] & 0x7F);
            var result = (response[1] & 0x80) == 0;
            if (sfr != subFunction)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} sub function code but received 0x{1:X2}.", (byte)subFunction, (byte)sfr));
            }
            if (result)
            {
                // The reply layout is the offset in bytes 2 to 5, the data length in bytes 6 and
                // 7, and the data from byte 8. The returned array is sized by the length in the
                // reply, not by the length requested.
                var off = BitConverter.ToInt32(response, 2);
                var datal = (int)BitConverter.ToUInt16(response, 6);
                data = new byte[datal];
                Array.Copy(response, 8, data, 0, datal);
                return FsResult.OK;
            }
            return (FsResult)response[2];
        }

        /// <summary>
        /// Writes one block at the given offset into the file opened by FileOpen, using the same
        /// field layout as FileRead.
        /// </summary>
        internal FsResult WriteFile(byte[] block, uint offset)
        {
            var functionCode = FunctionCode.FileSystemAccess;
            var subFunction = FsFunction.FileWrite;
            var pdu = new List<byte>() {
                (byte)functionCode,
                (byte)subFunction,
            };
            // The request holds the function code, the sub-function, a 4-byte offset and a 2-byte
            // block length, both in host byte order, followed by the block bytes.
            pdu.AddRange(BitConverter.GetBytes(offset));
            ushort dateLength = (ushort)block.Length;
            pdu.AddRange(BitConverter.GetBytes(dateLength));
            pdu.AddRange(block);

            byte[] response = PduExchange(pdu.ToArray());

            if ((FunctionCode)(byte)(response[0] & 0x7F) != functionCode)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} function code but received 0x{1:X2}.", (byte)functionCode, (byte)(response[0] & 0x7F)));
            }
            else if ((response[0] & 0x80) != 0)
            {
                throw GetModbusException((FunctionCode)(byte)(response[0] & 0x7F), response[1]);
            }
            var sfr = (FsFunction)(byte)(response[1] & 0x7F);
            if (sfr != subFunction)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} sub function code but received 0x{1:X2}.", (byte)subFunction, (byte)sfr));
            }
            if ((response[1] & 0x80) != 0)
            {
                return (FsResult)response[2];
            }
            return FsResult.OK;
        }

        /// <summary>
        /// Closes the file opened by FileOpen; the next file should only be opened after this call.
        /// </summary>
        internal FsResult FileClose()
        {
            var functionCode = FunctionCode.FileSystemAccess;
            var subFunction = FsFunction.FileClose;
            var pdu = new byte[] {
                (byte)functionCode,
                (byte)subFunction,
            };

            byte[] response = PduExchange(pdu);

            if ((FunctionCode)(byte)(response[0] & 0x7F) != functionCode)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} function code but received 0x{1:X2}.", (byte)functionCode, (byte)(response[0] & 0x7F)));
            }
            else if ((response[0] & 0x80) != 0)
            {
                throw GetModbusException((FunctionCode)(byte)(response[0] & 0x7F), response[1]);
            }
            var sfr = (FsFunction)(byte)(response[1] & 0x7F);
            if (sfr != subFunction)
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} sub function code but received 0x{1:X2}.", (byte)subFunction, (byte)sfr));
            }
            if ((response[1] & 0x80) != 0)
            {
                return (FsResult)response[2];
            }
            return FsResult.OK;
        }

        /// <summary>
        /// Maps the standard Modbus exception codes 1 to 8 to exceptions. Code 1 gets its own
        /// exception type carrying the function code, so callers can catch an unsupported function
        /// separately. Codes 2 to 8 become ModbusClientException with a fixed message, and any
        /// other code falls to the generic message.
        /// </summary>
        private static Exception GetModbusException(FunctionCode functionCode, byte errCode)
        {
            switch (errCode)
            {
                case 0x01:
                    return new IllegalModbusFunctionException(functionCode);
                case 0x02:
                    return new ModbusClientException("Illegal data address.");
                case 0x03:
                    return new ModbusClientException("Illegal data value.");
                case 0x04:
                    return new ModbusClientException("Server device failure.");
                case 0x05:
                    return new ModbusClientException("Acknowledge.");
                case 0x06:
                    return new ModbusClientException("Server device busy.");
                case 0x07:
                    return new ModbusClientException("Negative acknowledge.");
                case 0x08:
                    return new ModbusClientException("Memory parity error.");
                default:
                    return new ModbusClientException("Unknown Modbus error");
            }
        }

        /// <summary>
        /// Combines two bytes as a big-endian unsigned value. Example: bytes 0x12 0x34 at offset
        /// give 0x1234 (4660). The index fails if offset + 1 lies past the end of buf.
        /// </summary>
        private protected static ushort UshortBE(byte[] buf, int offset = 0)
        {
            return (ushort)(buf[offset] << 8 | buf[offset + 1]);
        }

        private bool[] ReadBits(int address, int quantity, FunctionCode funcCode)
        {
            const int min = MinReadBitQuantity;
            const int max = MaxReadBitQuantity;

            // quantity must be between 1 and 2000, matching the MinReadBitQuantity and
            // MaxReadBitQuantity bounds; the address is not range-checked, and only its low 16
            // bits are sent.
            if (quantity < min || quantity > max)
            {
                throw new ModbusClientException(string.Format("Function \"{0}\" can read from {1} to {2} bits per call.", funcCode, min, max));
            }
            var pdu = new byte[]
            {
                (byte)(funcCode),
                (byte)((address >> 8) & 0xFF),
                (byte)((address >> 0) & 0xFF),
                (byte)((quantity >> 8) & 0xFF),
                (byte)((quantity >> 0) & 0xFF)
            };

            byte[] response = PduExchange(pdu);

            if ((FunctionCode)(byte)(response[0] & 0x7F) == funcCode)
            {
                if ((response[0] & 0x80) == 0)
                {
                    // Bits are packed least significant first, so bit j of reply byte i belongs to
                    // address + (i - 2) * 8 + j. Example: quantity 10 with bytes 0x05 0x02 gives
                    // true, false, true, then six false, then true.
                    byte byteCount = response[1];
                    var bits = new List<bool>();

                    for (int i = 2; i < 2 + byteCount; i++)
                    {
                        byte currentByte = response[i];

                        for (int j = 0; j < 8; j++)
                        {
                            bits.Add((((currentByte >> j) & 1) == 1));

                            // Returning as soon as quantity bits are collected discards the
                            // padding bits in the last byte.
                            if (bits.Count == quantity)
                            {
                                return bits.ToArray();
                            }
                        }
                    }
                }
                else
                {
                    throw GetModbusException((FunctionCode)(byte)(response[0] & 0x7F), response[1]);
                }
            }
            else
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} function code but received 0x{1:X2}.", (byte)funcCode, (byte)(response[0] & 0x7F)));
            }

            // This is reached only when the reply's byte count covers fewer than quantity bits,
            // and the caller then receives null.
            return null;
        }

        private int[] ReadRegisters(int address, int quantity, FunctionCode funcCode)
        {
            const int min = MinReadRegQuantity;
            const int max = MaxReadRegQuantity;

            if (quantity < min || quantity > max)
            {
                throw new ModbusClientException(string.Format("Function \"{0}\" can read from {1} to {2} registers per call.", funcCode, min, max));
            }
            var pdu = new byte[]
            {
                (byte)funcCode,
                (byte)((address >> 8) & 0xFF),
                (byte)((address >> 0) & 0xFF),
                (byte)((quantity >> 8) & 0xFF),
                (byte)((quantity >> 0) & 0xFF)
            };

            byte[] response = PduExchange(pdu);

            if ((FunctionCode)(byte)(response[0] & 0x7F) == funcCode)
            {
                if ((response[0] & 0x80) == 0)
                {
                    // The register count comes from the reply's byte count, two bytes per
                    // register, so the array length follows the reply rather than quantity.
                    // Example: byte count 4 with 00 0A FF FF gives {10, 65535}.
                    var byteCount = response[1];
                    var values = new List<int>();

                    for (int i = 2; i < 2 + byteCount; i += 2)
                    {
                        var value = UshortBE(response, i);
                        values.Add(value);
                    }
                    return values.ToArray();
                }
                else
                {
                    throw GetModbusException((FunctionCode)(byte)(response[0] & 0x7F), response[1]);
                }
            }
            else
            {
                throw new ModbusClientException(string.Format("Expected 0x{0:X2} function code but received 0x{1:X2}.", (byte)funcCode, (byte)(response[0] & 0x7F)));
            }
        }
    }

    /// <summary>
    /// Represents the Modbus/TCP client.
    /// </summary>
    public class ModbusClientTcp : ModbusClient
    {
        /// <summary>
        /// Creates a new instance represents the Modbus/TCP client.
        /// </summary>
        public ModbusClientTcp(string ip, int port)
        {
            // Only the endpoint is stored here; no socket exists until Connect is called.
            this.mTcpHost = ip;
            this.mTcpPort = port;
        }

        /// <summary>
        /// Does nothing if the endpoint is unchanged. Otherwise it drops any open connection so the
        /// next Connect uses the new endpoint; it does not reconnect by itself.
        /// </summary>
        public void EditHost(string ip, int port)
        {
            if(mTcpHost == ip && mTcpPort == port)
            {
                return;
            }
            if (Connected) Disconnect();
            this.mTcpHost = ip;
            this.mTcpPort = port;
        }

        public override string ConnectionWay
        {
            get { return "Ethernet"; }
        }

        /// <summary>
        /// A null mTcpDevice means no connection attempt is active. Connect creates the client and
        /// stream, and Disconnect releases both and sets them back to null.
        /// </summary>
        private TcpClient mTcpDevice;
        private NetworkStream mTcpStream;
        private string mTcpHost;
        private int mTcpPort;

        private protected override byte[] PduExchange(byte[] pdu)
        {
            lock (pduExchangeLock)
            {
                // Connected is read inside the lock, so a whole request and reply runs as one unit
                // with respect to other callers of this client.
                if (Connected)
                {
                    var request = CreateAdu(pdu);
                    this.Write(request);
                    // The reply header is 7 bytes: transaction id, protocol id, a big-endian
                    // length at offset 4, and the unit id. The body is then read using that
                    // length, and its first byte is treated as the function code by the callers.
                    byte[] header = Read(7);
                    ushort length = UshortBE(header, 4);
                    return Read(length);
                }
                throw new ModbusClientException("Client disconnected.");
            }
        }

        protected internal override ushort MaxReadFileBlock
        {
            // This is the block size this TCP transport reports for file reads.
            get { return 1024; }
        }

        /// <summary>
        /// Sends an ICMP echo to the host with a 32-byte payload. A successful reply shows only
        /// that the host answers ping, not that the Modbus port accepts connections.
        /// </summary>
        public override bool Available(int timeout)
        {
            Ping pingSender = new Ping();
            string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
            byte[] bufferSend = Encoding.ASCII.GetBytes(data);

            int TimeOut = timeout;

            PingReply reply = pingSender.Send(mTcpHost, TimeOut, bufferSend);
            if (reply.Status == IPStatus.Success)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens the connection.
        /// </summary>
        public override void Connect()
        {
            try
            {
                // A new TcpClient is created only when none exists. If one already exists, this
                // call just fetches its stream again and reapplies Timeout.
                if (mTcpDevice == null)
                {
                    mTcpDevice = new TcpClient();

                    // BeginConnect with a wait bounded by Timeout limits how long the connection
                    // attempt can block; when the wait expires, the catch below tears everything
                    // down.
                    IAsyncResult dummy = mTcpDevice.BeginConnect(mTcpHost, mTcpPort, null, null);
                    if (!dummy.AsyncWaitHandle.WaitOne(Timeout))
                    {
                        throw new ModbusClientException("TCP connection timed out");
                    }
                    if (mTcpDevice == null) return;
                    mTcpDevice.EndConnect(dummy);
                    Connected = true;
                }
                if (mTcpDevice == null) return;
                mTcpStream = mTcpDevice.GetStream();
                // ReadTimeout makes a blocked stream read fail after Timeout milliseconds, and
                // that failure surfaces from PduExchange as an IOException from the stream.
                mTcpStream.ReadTimeout = Timeout;
            }
            catch (Exception e)
            {
                // Disconnect resets the fields and Connected before rethrowing, so a failed
                // Connect leaves the client ready for a fresh attempt. Only the original message
                // is carried into the new exception.
                Disconnect();
                throw new ModbusClientException(e.Message);
            }
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public override void Disconnect()
        {
            // Null-conditional calls let Disconnect run repeatedly and on a never-connected
            // client. Setting the fields to null makes the next Connect build a fresh TcpClient.
            mTcpStream?.Dispose();
            mTcpDevice?.Dispose();

            mTcpStream?.Close();
            mTcpDevice?.Close();
            mTcpStream = null;
            mTcpDevice = null;
            Connected = false;
        }

        /// <summary>
        /// Builds the TCP header: transaction id 0, protocol id 0, a length equal to the PDU plus
        /// the one unit-id byte, and unit id 1. Example: a 5-byte read PDU gets the header 00 00 00
        /// 00 00 06 01.
        /// </summary>
        private byte[] CreateAdu(byte[] pdu)
        {
            ushort transctId = 0;
            ushort protocolId = 0;
            ushort length = (ushort)(pdu.Length + 1);
            byte unitId = 0x01;

            var adu = new List<byte>()
            {
                (byte)(transctId >> 8),
                (byte)(transctId),
                (byte)(protocolId >> 8),
                (byte)(protocolId),
                (byte)(length >> 8),
                (byte)(length),
                (byte)unitId
            };

            adu.AddRange(pdu);
            return adu.ToArray();
        }

        private byte[] Read(int count)
        {
            if(mTcpDevice != null)
            {
                if (mTcpDevice.Connected)
                {
                    var buf = new byte[count];
                    int offset = 0;
                    // NetworkStream.Read may return fewer bytes than asked for, so the loop
                    // repeats until count bytes arrive. A return of 0 means the peer closed the
                    // connection.
                    while (offset < buf.Length)
                    {
                        int received = mTcpStream.Read(buf, offset, buf.Length - offset);
                        if (received == 0)
                        {
                            throw new ModbusClientException("TCP connection closed by remote host.");
                        }
                        offset += received;
                    }
                    return buf;
                }
                throw new ModbusClientException("TCP socket isn't connected.");
            }
            throw new NullReferenceException();
        }

        /// <summary>
        /// Sends the whole buffer in one call. When there is no client or it is not connected,
        /// nothing is written and the Read that follows in PduExchange throws instead.
        /// </summary>
        private void Write(byte[] buffer)
        {
            if (mTcpDevice != null)
            {
                if (mTcpDevice.Connected)
                {
                    mTcpStream.Write(buffer, 0, buffer.Length);
                }
            }
        }
    }
}
