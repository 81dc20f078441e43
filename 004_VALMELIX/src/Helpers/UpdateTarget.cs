/*
 * Five int-backed targets, valued 0 to 4 in declaration order.
 */
namespace VALMELIX.Helpers
{
    public enum UpdateTarget : int
    {
        VALMELIX,
        VALMELIX_Lite,
        VALMELIX_Debug,
        APScilloscope_Pro,
        APScilloscope_Lite
    }
}
