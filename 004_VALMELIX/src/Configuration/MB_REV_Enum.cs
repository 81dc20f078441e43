/*
 * Revision levels where UNDEFINED has value 0 and _1 through _5 have values 1 to 5.
 */
namespace VALMELIX.Configuration
{
    public enum MB_REV_Enum
    {
        UNDEFINED,
        _1,
        _2,
        _3,
        _4,
        _5
    }
}
