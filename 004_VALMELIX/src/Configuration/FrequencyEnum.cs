/*
 * Frequency codes: 0 selects 50 Hz and 1 selects 60 Hz.
 */
namespace VALMELIX.Configuration
{
    public enum FrequencyEnum : int
    {
        _50Hz = 0,
        _60Hz = 1
    }
}
