/*
 * Four options numbered 0 to 3, so a field left unset reads as None.
 */
namespace VALMELIX.Configuration
{
    public enum VoltageV0Enum
    { 
        None = 0, 
        Meas3,
        Calc,
        MeasV3
    }
}
