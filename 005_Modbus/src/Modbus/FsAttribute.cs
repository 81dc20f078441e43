/*
 * Bit flags for a file-system entry's attributes; FsProps reads them from one byte.
 */
using System;

namespace APS.Modbus
{
    [Flags]
    internal enum FsAttribute : byte
    {
        ReadOnly = 0x01,
        Hidden = 0x02,
        System = 0x04,
        Directory = 0x10,
        Archive = 0x20
    }
}
