/*
 * Eighteen kinds numbered 0 to 17 in order. None is 0, so an unassigned value reads as None, and
 * CosFi is 17.
 */
namespace VALMELIX.Helpers
{
    public enum UnitEnum
    {
        None,
        Current,
        Voltage,
        Degree,
        Time,
        Frequency,
        FrequencySecond,
        ActivePower,
        ReactivePower,
        FullPower,
        Percent,
        ActiveEnergy,
        ReactiveEnergy,
        Resistance,
        PerUnit,
        CurrentFactor,
        VoltageFactor,
        CosFi,
    }
}
