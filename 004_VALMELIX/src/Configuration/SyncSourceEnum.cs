/*
 * Codes alternate BBVT and CLVT per B number; B index is code/2+1, e.g. CLVT_B3 5 gives 3.
 */
namespace VALMELIX.Configuration
{
    public enum SyncSourceEnum: int
    {
        BBVT_B1 = 0,
        CLVT_B1,
        BBVT_B2,
        CLVT_B2,
        BBVT_B3,
        CLVT_B3,
        BBVT_B4,
        CLVT_B4
    }
}
