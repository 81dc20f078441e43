/*
 * Lists reset modes; ManualOrByTime is its own value 2, not a bitwise combination.
 */
namespace VALMELIX.Configuration
{
    public enum ResetBlockEnum: int
    {
        Manual = 0,
        ByTime,
        ManualOrByTime
    }
}
