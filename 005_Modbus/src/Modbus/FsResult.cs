/*
 * Status codes stored as signed bytes: -1 for failure and 0 for success, with the rest numbered
 * upward from 1, so SD_BUSY is 1 and PATH_INVALID is 2.
 */
namespace APS.Modbus
{
    public enum FsResult : sbyte
    {
        FAILURE_ERROR = -1,
        OK = 0,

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
}
