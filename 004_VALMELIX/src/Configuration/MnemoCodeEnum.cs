/*
 * Element codes run from Line (0) to Lamp (14); each member has a distinct, contiguous value.
 */
namespace VALMELIX.Configuration
{
    public enum MnemoCodeEnum : int
    {
        Line = 0,
        VT = 1,
        CT = 2,
        ZSCT = 3,
        Key = 4,
        Gnd = 5,
        Trolley = 6,
        Breaker = 7,
        EM = 8,
        PT = 9,
        Load = 10,
        Text = 11,
        Measure = 12,
        Junction = 13,
        Lamp = 14
    }
}
