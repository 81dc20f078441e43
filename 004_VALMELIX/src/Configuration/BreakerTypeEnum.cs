/*
 * Lists breaker types as int codes; Undefined takes the last code, 3, rather than 0.
 */
namespace VALMELIX.Configuration
{
    public enum BreakerTypeEnum : int
    {
        SF6 = 0,
        VacuumMS = 1,
        VacuumEM = 2,
        Undefined = 3
    }
}
