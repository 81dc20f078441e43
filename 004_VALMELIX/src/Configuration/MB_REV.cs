/*
 * Revision codes: RESET is -1, UNDEFINED 0, and _04_1 and _50_1 jump to 41 and 51.
 */
namespace VALMELIX.Configuration
{
    public enum MB_REV : int
    {
        RESET = -1,
        UNDEFINED = 0,
        _1 = 1,
        _2 = 2,
        _3 = 3,
        _4 = 4,
        _5 = 5,
        _6 = 6,
        _7 = 7,
        _8 = 8,
        _9 = 9,
        _04_1 = 41,
        _50_1 = 51
    }
}
