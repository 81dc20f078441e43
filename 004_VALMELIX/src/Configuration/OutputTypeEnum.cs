/*
 * Lists output types as int codes, Source being 0 and default.
 */
namespace VALMELIX.Configuration
{
    public enum OutputTypeEnum : int
    {
        Source = 0,
        Pulse = 1,
        Latch = 2,
        PulseWithInterruption = 3
    }
}
