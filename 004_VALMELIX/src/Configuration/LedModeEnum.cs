/*
 * Lists LED modes; Off is 0, so default-valued fields mean off.
 */
namespace VALMELIX.Configuration
{
    public enum LedModeEnum : int
    {
        Off = 0,
        Checked = 1,
        Latch = 2,
        Pulse = 3
    }
}
