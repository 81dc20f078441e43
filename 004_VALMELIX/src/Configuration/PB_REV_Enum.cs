/*
 * Revision levels where UNDEFINED is the default 0 and _1 through _5 follow as 1 to 5.
 */
namespace VALMELIX.Configuration
{
    public enum PB_REV_Enum
    {
        UNDEFINED,
        _1,
        _2,
        _3,
        _4,
        _5
    }
}
