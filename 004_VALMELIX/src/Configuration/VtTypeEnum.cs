/*
 * Five types numbered 0 to 4, so VT = 0 is the default value.
 */
namespace VALMELIX.Configuration
{
    public enum VtTypeEnum
    { 
        VT = 0, 
        CD, 
        CC_RR_IPM,
        CR_IPM,
        Network
    }
}
