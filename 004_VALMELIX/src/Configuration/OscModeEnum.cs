/*
 * Osc modes as codes: Off is 0, then Rise, Fall, RiseFall and Signal.
 */
namespace VALMELIX.Configuration
{
    public enum OscModeEnum : int
    {
        Off = 0,
        Rise = 1,
        Fall = 2,
        RiseFall = 3,
        Signal = 4
    }
}
