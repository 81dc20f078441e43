/*
 * Stored code differs from the sample count: _32 is 0, _24 is 1, _20 is 2.
 */
namespace VALMELIX.Configuration
{
    public enum SampleCountEnum: int
    {
        _32 = 0,
        _24,
        _20
    }
}
