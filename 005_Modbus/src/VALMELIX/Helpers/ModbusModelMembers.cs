/*
 * Holds the byte codes for a file-system protocol, with function codes, result codes, open-mode
 * flags and attribute flags, plus FsProps, which parses one directory entry from a reply buffer.
 * The entry layout at offset is as follows: byte 0 holds attributes, bytes 4–7 the size, bytes
 * 8–13 the month, day, year, hour, minute and second, bytes 14–15 the milliseconds, and the name
 * starts at byte 16, ending at a zero byte and encoded in windows-1251. The remaining FsProps
 * members format those parsed values for display.
 */
using System;
using System.IO;
using System.Text;

namespace VALMELIX.Helpers
{
    internal enum FsFunction : byte
    {
        None = 0x00,
        Error = 0x01,
        DirOpen = 0x02,
        DirRead = 0x03,
        DirClose = 0x04,
        FileOpen = 0x05,
        FileRead = 0x06,
        FileWrite = 0x07,
        FileClose = 0x08,
    }

    public enum FsResult : byte
    {
        OK,
        SD_BUSY,
        PATH_INVALID,
        DIR_NOT_EXIST,
        DIR_OPENED,
        DIR_CLOSED,
        DIR_ERROR,
        DIR_END,
        FILE_NOT_EXIST,
        FILE_OPENED,
        FILE_CLOSED,
        FILE_OFFSET_ERROR,
        FILE_END,
        FILE_READ_ERROR,
        FILE_WRITE_ERROR,
        LENGTH_ERROR,
        MODE_ERROR,
    }

    /// <summary>
    /// Modes are single-byte bit flags meant to be ORed together, for example Read | Write |
    /// Create.
    /// </summary>
    [Flags]
    internal enum FsFileMode : byte
    {
        Read = (1 << 0),
        Write = (1 << 1),
        Create = (1 << 2),
        Trunc = (1 << 3),
        CreateNew = (1 << 4),
        CreateAlways = (1 << 5),
        OpenAlways = (1 << 6),
        OpenAppend = (1 << 7),
    }

    [Flags]
    internal enum FsAttribute : byte
    {
        ReadOnly = (1 << 0),
        Hidden = (1 << 1),
        System = (1 << 2),
        /// <summary>
        /// Bit 3 has no member here.
        /// </summary>
        Directory = (1 << 4),
        Archive = (1 << 5),
    }

    public class FsProps
    {
        internal FsAttribute Attributes { get; set; }

        public uint Size { get; set; }
        public string Name { get; set; }
        public string ShortName => Path.GetFileNameWithoutExtension(Name);
        public DateTime Modified { get; set; }

        public bool IsDir => Attributes.HasFlag(FsAttribute.Directory);
        public bool IsFile => !IsDir;

        public FsProps(byte[] buf, int offset)
        {
            Attributes = (FsAttribute)buf[offset];
            // Bytes 1 to 3 of the entry are skipped.
            Size = BitConverter.ToUInt32(buf, offset + 4);

            byte month = buf[offset + 8];
            byte day = buf[offset + 9];
            byte year = buf[offset + 10];
            byte hour = buf[offset + 11];
            byte minute = buf[offset + 12];
            byte second = buf[offset + 13];
            ushort millisecond = BitConverter.ToUInt16(buf, offset + 14);

            // The year byte is an offset from 2000, so 24 gives 2024. A zero month or day, or
            // milliseconds above 999, makes the DateTime constructor throw.
            Modified = new DateTime(2000 + year, month, day, hour, minute, second, millisecond);

            var list = new System.Collections.Generic.List<byte>();

            // The name runs to the first zero byte or to the end of the buffer, whichever comes
            // first.
            for (int i = (offset + 16); i < buf.Length; i++)
            {
                byte bt = buf[i];
                if (bt == 0x00) break;

                list.Add(bt);
            }

            byte[] encoded = Encoding.Convert(Encoding.GetEncoding("windows-1251"), Encoding.UTF8, list.ToArray());

            Name = Encoding.UTF8.GetString(encoded);
        }

        public string TypeString => IsFile ? "FILE" : "DIR";

        public string ModifiedString => $"{Modified:G}";

        public string SizeString
        {
            get
            {
                string sizeText;

                // For example, 1536 gives "1.5 KB" and 3145728 gives "3.00 MB", using the current
                // culture's decimal separator.
                if (Size < 1024)
                {
                    sizeText = $"{Size} B";
                }
                else if (Size < (1024 * 1024))
                {
                    sizeText = $"{(float)Size / 1024:0.0} KB";
                }
                else
                {
                    sizeText = $"{(float)Size / 1024 / 1024:0.00} MB";
                }

                return sizeText;
            }
        }

        public override string ToString() => $"{TypeString}: {Name}, {SizeString}, {Modified}";
    }
}
