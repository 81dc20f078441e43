/*
 * Display times whose codes are ordinals, not minutes: Minute_5 is 4, not 5.
 */
namespace VALMELIX.Configuration
{
    public enum DisplayTimeEnum : int
    {
        Minute_1 = 1,
        Minute_2 = 2,
        Minute_3 = 3,
        Minute_5 = 4,
        Minute_10 = 5,
        Minute_20 = 6,
        Minute_30 = 7
    }
}
