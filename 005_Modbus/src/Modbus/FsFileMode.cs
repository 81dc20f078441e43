/*
 * Bit flags for how a file is opened; each mode is one bit, so several combine in one byte.
 */
using System;

namespace APS.Modbus
{
    [Flags]
    internal enum FsFileMode : byte
    {
        Read = 0x01,
        Write = 0x02,
        Create = 0x04,
        Trunc = 0x08,
        CreateNew = 0x10,
        CreateAlways = 0x20,
        OpenAlways = 0x40,
        OpenAppend = 0x80
    }
}
