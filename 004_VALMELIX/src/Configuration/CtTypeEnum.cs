/*
 * Lists Ct types as int codes 0 to 3, CT being the default.
 */
namespace VALMELIX.Configuration
{
    public enum CtTypeEnum : int
    {
        CT = 0,
        RC = 1,
        CT_IPM = 2,
        RC_IPM = 3
    }
}
