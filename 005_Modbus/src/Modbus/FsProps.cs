/*
 * Parses one file-system entry record from a byte buffer into attributes, size, modification time
 * and name, and formats them for display. The constructor fills every stored value. IsDir,
 * ShortName and the string forms are computed from the stored values each time they are read, so
 * they follow any later set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace APS.Modbus
{
    public class FsProps
    {
        internal FsAttribute Attributes { get; set; }

        public UInt32 Size { get; set; }

        public string Name { get; set; }

        public string ShortName { get => Path.GetFileNameWithoutExtension(Name); }

        public DateTime Modified { get; set; }

        public bool IsDir { get => Attributes.HasFlag(FsAttribute.Directory); }

        public bool IsFile { get => IsDir == false; }

        /// <summary>
        /// Record layout from offset: byte 0 is attributes, bytes 1–3 are skipped, 4–7 size, 8
        /// month, 9 day, 10 years after 2000, 11 hour, 12 minute, 13 second, 14–15 milliseconds,
        /// and the name starts at 16; multi-byte fields use BitConverter, so host byte order.
        /// </summary>
        public FsProps(byte[] buf, int offset)
        {
            Attributes = (FsAttribute)buf[offset];
            Size = BitConverter.ToUInt32(buf, offset + 4);
            byte mo = buf[offset + 8];
            byte d = buf[offset + 9];
            byte y = buf[offset + 10];
            byte h = buf[offset + 11];
            byte mi = buf[offset + 12];
            byte s = buf[offset + 13];
            UInt16 ms = BitConverter.ToUInt16(buf, offset + 14);
            // The DateTime constructor throws ArgumentOutOfRangeException on an invalid field,
            // such as month 0 or milliseconds above 999.
            Modified = new DateTime(2000 + y, mo, d, h, mi, s, ms);
            var list = new List<byte>();
            // The name ends at the first zero byte, or at the end of the buffer if there is none.
            for (int i = offset + 16; i < buf.Length; i++)
            {
                byte b = buf[i];
                if (b == (byte)'\0')
                    break;
                else list.Add(b);
            }
            // Name bytes are read as code page 1251 and converted to UTF-8 before decoding.
            byte[] data = Encoding.Convert(Encoding.GetEncoding(1251), Encoding.UTF8, list.ToArray());
            Name = Encoding.UTF8.GetString(data);
        }

        public string TypeString { get => IsDir ? "DIR" : "FILE"; }

        public string ModifiedString => string.Format("{0:G}", Modified);

        public string SizeString
        { 
            get
            {
                string str;
                // For example, 1536 bytes gives "1.5 KB"; sizes from 1048576 bytes upward are
                // shown in MB with two decimals.
                if (Size < 1024)
                    str = string.Format("{0} B", Size);
                else if (Size < 1024 * 1024)
                    str = string.Format("{0:0.0} KB", Size / 1024f);
                else 
                    str = string.Format("{0:0.00} MB", Size / 1024f / 1024f);
                return str;
            }
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}, {2}, {3}", TypeString, Name, SizeString, Modified);
        }
    }
}
