/*
 * Reads an installation-location string from a binary stream and writes it back in the server's
 * id-and-length-prefixed form, using Windows-1251 text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace VALMELIX.TerminalFinder
{
    class InstallLocationField : TFField
    {
        internal const char IdFromDevice = 'l';
        internal const byte IdFromServer = 9;
        internal readonly string Value;
        internal InstallLocationField(BinaryReader reader, bool fromDevice)
            : base()
        {
            // Device data carries a fixed 65-byte block, while server data starts with a one-byte
            // length.
            int num = fromDevice ? 65 : reader.ReadByte();
            byte[] b = reader.ReadBytes(num);
            Value = Encoding.GetEncoding(1251).GetString(b).TrimEnd(new char[]{ '\0' });
        }
        internal override IEnumerable<byte> Raw
        {
            get
            {
                // Code page 1251 is single-byte, so the character count equals the byte count.
                List<byte> bytes = new List<byte>(){ IdFromServer, (byte)Value.Length };
                bytes.AddRange(Encoding.GetEncoding(1251).GetBytes(Value));
                return bytes;
            }
        }
        public override string ToString()
        {
            return "Installation location: " + Value;
        }
    }
}
