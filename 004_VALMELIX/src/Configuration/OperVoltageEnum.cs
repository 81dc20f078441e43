/*
 * Voltage kind codes: 0 selects DC and 1 selects AC.
 */
namespace VALMELIX.Configuration
{
    public enum OperVoltageEnum : int
    {
        DC = 0,
        AC = 1
    }
}
