/*
 * Byte codes naming file-system operations, with None as zero and Error as one.
 */
namespace APS.Modbus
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
}
