/*
 * PPS is 0, so an unset field reads as PPS, not None.
 */
namespace VALMELIX.Configuration
{
    public enum SyncModeEnum: int
    {
        PPS = 0,
        None
    }
}
