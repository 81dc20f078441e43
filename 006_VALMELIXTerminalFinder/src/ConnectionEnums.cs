/*
 * Two enums that classify a discovered device and its connection type.
 */
namespace VALMELIX.TerminalFinder
{
    public enum ConnectionWay
    {
        Ethernet,
        USB,
        COM,
    }

    public enum DeviceType
    {
        Terminal,
        SCM,
    }
}
