/*
 * Two sources, BBVT = 0 and CLVT = 1, so a default value means BBVT.
 */
namespace VALMELIX.Configuration
{
    public enum VoltageSourceEnum
    {
        BBVT = 0,
        CLVT
    }
}
