/*
 * Lists bus coupler arrangements as int codes 0 to 3, starting with Breaker.
 */
namespace VALMELIX.Configuration
{
    public enum BusCouplerTypeEnum : int
    {
        Breaker = 0,
        Bypass = 1,
        BCBC = 2,
        Cross = 3
    }
}
