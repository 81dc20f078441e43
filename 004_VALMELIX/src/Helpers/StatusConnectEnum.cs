/*
 * Four states numbered by declaration order, from Offline 0 to Connecting 3.
 */
namespace VALMELIX.Helpers
{
    public enum StatusConnectEnum
    {
        Offline,
        NoConnect,
        Connect,
        Connecting
    };
}
