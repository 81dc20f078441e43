/*
 * Lists relay kinds as int codes counting up from zero: Electromechanical 0 through
 * PowerSolidState 3.
 */
namespace VALMELIX.Configuration
{
    public enum RelayTypeEnum: int
    {
        Electromechanical = 0,
        SolidState,
        Configurable,
        PowerSolidState,
    }
}
