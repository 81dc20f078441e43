/*
 * Lists four value encodings, numbered 0 to 3 by declaration order.
 */
namespace VALMELIX.Helpers.ModbusAddressUnloader
{
    public enum FormatEnum
    {
        UINT32,
        UINT16,
        FLOAT32,
        CP56Time2a,
    }
}
