/*
 * Decodes and encodes the typed fields that describe a discovered device. Device messages name
 * each field by an ASCII letter and may hold fixed-size values. Server messages use numeric IDs 0
 * to 10 and put a length byte before values of variable size. Both parsers read a count byte and
 * then that many fields, stopping early at an unknown ID because its size cannot be known.
 * Serialize writes the server format, which GetFieldsFromServer reads back, and TFClient uses that
 * reader on each device record it receives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace VALMELIX.TerminalFinder
{
    abstract class TFField
    {
        /// <summary>
        /// Server-format bytes of the field: its numeric ID followed by its value, as concatenated
        /// by Serialize.
        /// </summary>
        internal abstract IEnumerable<Byte> Raw { get; }

        /// <summary>
        /// Десериализует данные с терминала
        /// </summary>
        /// <param name="data">Данные</param>
        /// <param name="offset">Смещение</param>
        /// <returns>Поля</returns>
        internal static List<TFField> GetFieldsFromDevice(Byte[] data, Int32 offset = 0)
        {
            var fields = new List<TFField>();
            // The stream starts at offset, so the count byte is the first byte after it.
            using (var stream = new MemoryStream(data, offset, data.Length - offset))
            {
                using (var reader = new BinaryReader(stream))
                {
                    // A message shorter than its count claims makes BinaryReader throw
                    // EndOfStreamException on a later single-byte or two-byte read.
                    var count = reader.ReadByte();
                    for (var i = 0; i < count; i++)
                    {
                        // Device IDs are single ASCII letters, compared as chars.
                        var fieldId = (char)reader.ReadByte();
                        switch (fieldId)
                        {
                            case SerialNumberField.IdFromDevice:
                                fields.Add(new SerialNumberField(reader));
                                break;
                            case PortField.IdFromDevice:
                                fields.Add(new PortField(reader));
                                break;
                            case TerminalTypeField.IdFromDevice:
                                fields.Add(new TerminalTypeField(reader));
                                break;
                            case SchemeTypeField.IdFromDevice:
                                fields.Add(new SchemeTypeField(reader));
                                break;
                            case BusyField.IdFromDevice:
                                fields.Add(new BusyField(reader));
                                break;
                            case ChipIdField.IdFromDevice:
                                fields.Add(new ChipIdField(reader));
                                break;
                            case LocationField.IdFromDevice:
                                // true selects the device layout: a fixed 65-byte block with no
                                // length prefix.
                                fields.Add(new LocationField(reader, true));
                                break;
                            case DeviceTypeField.IdFromDevice:
                                fields.Add(new DeviceTypeField(reader));
                                break;
                            // An unknown ID ends parsing and returns the fields read so far, since
                            // the size of its value cannot be known and later fields cannot be
                            // found.
                            default:
                                return fields;
                        }
                    }
                }
            }

            return fields;
        }

        /// <summary>
        /// Десериализует данные с сервера
        /// </summary>
        internal static List<TFField> GetFieldsFromServer(Byte[] data)
        {
            var fields = new List<TFField>();
            using (var stream = new MemoryStream(data))
            {
                using (var reader = new BinaryReader(stream))
                {
                    var count = reader.ReadByte();
                    for (var i = 0; i < count; i++)
                    {
                        var fieldId = reader.ReadByte();
                        switch (fieldId)
                        {
                            // Server IDs are bytes; 0 (connection way), 6 (IP) and 8 (VID/PID)
                            // exist only in this format.
                            case ConnectionWayField.IdFromServer:
                                fields.Add(new ConnectionWayField(reader));
                                break;
                            case SerialNumberField.IdFromServer:
                                fields.Add(new SerialNumberField(reader));
                                break;
                            case TerminalTypeField.IdFromServer:
                                fields.Add(new TerminalTypeField(reader));
                                break;
                            case SchemeTypeField.IdFromServer:
                                fields.Add(new SchemeTypeField(reader));
                                break;
                            case BusyField.IdFromServer:
                                fields.Add(new BusyField(reader));
                                break;
                            case ChipIdField.IdFromServer:
                                fields.Add(new ChipIdField(reader));
                                break;
                            case IPAddressField.IdFromServer:
                                fields.Add(new IPAddressField(reader));
                                break;
                            case PortField.IdFromServer:
                                fields.Add(new PortField(reader));
                                break;
                            case VidPidField.IdFromServer:
                                fields.Add(new VidPidField(reader));
                                break;
                            case LocationField.IdFromServer:
                                fields.Add(new LocationField(reader, false));
                                break;
                            case DeviceTypeField.IdFromServer:
                                fields.Add(new DeviceTypeField(reader));
                                break;
                            // Same early stop as in the device parser.
                            default:
                                return fields;
                        }
                    }
                }
            }

            return fields;
        }

        /// <summary>
        /// Serialized fields to data
        /// </summary>
        /// <param name="fields">Fields to serialize</param>
        /// <returns>Serialized data</returns>
        internal static Byte[] Serialize(List<TFField> fields)
        {
            // The count is a single byte, so only the low eight bits of a longer list's count are
            // written; e.g. a list holding one port field of 502 gives 01 07 F6 01 on a
            // little-endian machine.
            List<Byte> data = new List<Byte> { (Byte)fields.Count };
            foreach (var field in fields)
                data.AddRange(field.Raw);
            return data.ToArray();
        }
    }

    class ConnectionWayField : TFField
    {
        /// <summary>
        /// Found only in the server format; any byte value is accepted by the cast to
        /// ConnectionWay.
        /// </summary>
        internal const Byte IdFromServer = 0;

        internal readonly ConnectionWay ConnectionWay;

        internal ConnectionWayField(BinaryReader reader)
        {
            ConnectionWay = (ConnectionWay)reader.ReadByte();
        }

        internal ConnectionWayField(ConnectionWay way)
        {
            ConnectionWay = way;
        }

        /// <summary>
        /// ID 0, then the enum value as one byte.
        /// </summary>
        internal override IEnumerable<Byte> Raw => new List<Byte> { IdFromServer, (Byte)ConnectionWay };

        public override string ToString()
        {
            return $"Connection: {ConnectionWay}";
        }
    }

    class SerialNumberField : TFField
    {
        /// <summary>
        /// In both formats the value is a length byte followed by that many ASCII bytes.
        /// </summary>
        internal const Char IdFromDevice = 'i';
        internal const Byte IdFromServer = 1;

        internal readonly String Value;
        internal SerialNumberField(BinaryReader reader)
        {
            var length = reader.ReadByte();
            var data = reader.ReadBytes(length);
            Value = Encoding.ASCII.GetString(data);
        }

        internal override IEnumerable<Byte> Raw
        {
            get
            {
                // The length byte is the character count, which equals the ASCII byte count.
                var data = new List<Byte> { IdFromServer, (Byte)Value.Length };
                data.AddRange(Encoding.ASCII.GetBytes(Value));
                return data;
            }
        }

        public override string ToString()
        {
            return $"Serial number: {Value}";
        }
    }

    class TerminalTypeField : TFField
    {
        internal const Char IdFromDevice = 't';
        internal const Byte IdFromServer = 2;

        internal readonly byte Value;

        /// <summary>
        /// One raw byte, stored without interpretation.
        /// </summary>
        internal TerminalTypeField(BinaryReader reader)
        {
            Value = reader.ReadByte();
        }

        internal override IEnumerable<Byte> Raw => new List<Byte> { IdFromServer, Value };

        public override string ToString()
        {
            return $"Terminal type: {Value}";
        }
    }

    class SchemeTypeField : TFField
    {
        internal const Char IdFromDevice = 's';
        internal const Byte IdFromServer = 3;

        internal readonly byte Value;

        internal SchemeTypeField(BinaryReader reader)
        {
            Value = reader.ReadByte();
        }

        internal override IEnumerable<Byte> Raw => new List<Byte> { IdFromServer, Value };

        public override string ToString()
        {
            return $"Scheme type: {Value}";
        }
    }

    class BusyField : TFField
    {
        internal const Char IdFromDevice = 'u';
        internal const Byte IdFromServer = 4;

        internal readonly Boolean Value;

        internal BusyField(BinaryReader reader)
        {
            // Any nonzero byte reads as busy; it is written back as 1 or 0.
            Value = reader.ReadByte() != 0;
        }

        internal override IEnumerable<Byte> Raw => new List<Byte> { IdFromServer, Value ? (Byte)1 : (Byte)0 };

        public override string ToString()
        {
            return $"Busy: {Value}";
        }
    }

    class ChipIdField : TFField
    {
        internal const Char IdFromDevice = 'c';
        internal const Byte IdFromServer = 5;

        internal readonly Byte[] Value;

        internal ChipIdField(BinaryReader reader)
        {
            // A fixed 12 bytes with no length prefix in both formats.
            Value = reader.ReadBytes(12);
        }

        internal override IEnumerable<Byte> Raw
        {
            get
            {
                var data = new List<Byte> { IdFromServer };
                // ID 5, then the 12 value bytes with no length byte.
                data.AddRange(Value);
                return data;
            }
        }

        public override string ToString()
        {
            var ret = "Chip ID:";
            foreach (var octet in Value)
                ret += $" {octet:X2}";
            return ret;
        }
    }

    class IPAddressField : TFField
    {
        internal const Byte IdFromServer = 6;

        internal readonly IPAddress Value;

        internal IPAddressField(BinaryReader reader)
        {
            // A length byte, then the address bytes; IPAddress accepts 4 bytes for IPv4 or 16 for
            // IPv6 and throws on any other length.
            var ipLen = reader.ReadByte();
            var data = reader.ReadBytes(ipLen);
            Value = new IPAddress(data);
        }

        internal IPAddressField(IPAddress ip)
        {
            Value = ip;
        }

        internal override IEnumerable<Byte> Raw
        {
            get
            {
                var data = Value.GetAddressBytes();
                var retData = new List<Byte> { IdFromServer, (Byte)data.Length };
                retData.AddRange(data);
                return retData;
            }
        }

        public override string ToString()
        {
            return $"IP: {Value}";
        }
    }

    class PortField : TFField
    {
        internal const Char IdFromDevice = 'p';
        internal const Byte IdFromServer = 7;

        internal readonly UInt16 Value;
        internal PortField(BinaryReader reader)
        {
            // BinaryReader reads the two bytes little-endian, e.g. F6 01 gives 502.
            Value = reader.ReadUInt16();
        }

        internal override IEnumerable<Byte> Raw
        {
            get
            {
                var data = new List<Byte> { IdFromServer };
                // BitConverter writes the two bytes in the machine's byte order.
                data.AddRange(BitConverter.GetBytes(Value));
                return data;
            }
        }

        public override string ToString()
        {
            return $"Port: {Value}";
        }
    }

    class VidPidField : TFField
    {
        internal const Byte IdFromServer = 8;

        internal readonly UInt16 VID;
        internal readonly UInt16 PID;

        internal VidPidField(Int32 vid, Int32 pid)
        {
            // Takes int values and stores them as 16-bit IDs.
            VID = (UInt16)vid;
            PID = (UInt16)pid;
        }

        internal VidPidField(BinaryReader reader)
        {
            // VID, then PID, each read as two little-endian bytes.
            VID = reader.ReadUInt16();
            PID = reader.ReadUInt16();
        }

        internal override IEnumerable<Byte> Raw
        {
            get
            {
                var data = new List<Byte> { IdFromServer };
                data.AddRange(BitConverter.GetBytes(VID));
                data.AddRange(BitConverter.GetBytes(PID));
                return data;
            }
        }

        public override string ToString()
        {
            // Each ID is shown as four hex digits, e.g. a VID of 4660 appears as 0x1234.
            return $"VID: 0x{VID:X4}, PID: 0x{PID:X4}";
        }
    }

    class LocationField : TFField
    {
        internal const Char IdFromDevice = 'l';
        internal const Byte IdFromServer = 9;

        internal readonly String Value;

        /// <summary>
        /// The static constructor runs before any instance is built, so code page 1251 is
        /// registered before the constructor and Raw ask for it.
        /// </summary>
        static LocationField()
        {
            // .NET 10: кодовая страница 1251 доступна только через этот провайдер
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        internal LocationField(BinaryReader reader, Boolean fromDevice)
        {
            // From a device the value is a fixed 65-byte block; from the server a length byte
            // comes first. Trailing NUL padding is trimmed, e.g. a 65-byte block holding 5
            // characters and 60 zero bytes decodes to those 5 characters.
            var length = fromDevice ? 65 : reader.ReadByte();
            var data = reader.ReadBytes(length);
            Value = Encoding.GetEncoding(1251).GetString(data).TrimEnd('\0');
        }

        internal override IEnumerable<Byte> Raw
        {
            get
            {
                // Code page 1251 is single-byte, so the character count written here matches the
                // number of encoded bytes that follow.
                var data = new List<Byte> { IdFromServer, (Byte)Value.Length };
                data.AddRange(Encoding.GetEncoding(1251).GetBytes(Value));
                return data;
            }
        }

        public override string ToString()
        {
            return $"Installation location: {Value}";
        }
    }

    class DeviceTypeField : TFField
    {
        internal const Char IdFromDevice = 'd';
        internal const Byte IdFromServer = 10;

        internal readonly Byte Value;

        internal DeviceTypeField(BinaryReader reader)
        {
            Value = reader.ReadByte();
        }

        /// <summary>
        /// ID 10, then the raw type byte.
        /// </summary>
        internal override IEnumerable<Byte> Raw => new List<Byte> { IdFromServer, Value };

        public override string ToString()
        {
            return $"Device type: {Value}";
        }
    }
}
