/*
 * Lists cell types as int codes, with 0 reserved for Undefined.
 */
namespace VALMELIX.Configuration
{
    public enum CellTypeEnum : int
    {
        Undefined = 0,
        WithTrolley = 1,
        WithBusDisconnector = 2
    }
}
