/*
 * Six vector kinds, numbered by position from CT = 0 up to Diff = 5.
 */
namespace VALMELIX.Configuration
{   
    public enum VectorType
    {
        CT = 0,
        ZSCT,
        BBVT,
        CLVT,
        Resistance,
        Diff,
    }
}
