/*
 * Lists feeder types as int codes, with 0 reserved for Undefined.
 */
namespace VALMELIX.Configuration
{
    public enum FeederTypeEnum : int
    {
        Undefined = 0,
        IncomingFeeder = 1,
        Feeder = 2,
        Coupler = 3
    }
}
