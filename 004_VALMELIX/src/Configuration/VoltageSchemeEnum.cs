/*
 * Four voltage schemes numbered by position, from _3Uph = 0 to _Ul = 3.
 */
namespace VALMELIX.Configuration
{
    public enum VoltageSchemeEnum
    {
        _3Uph = 0,
        _3Ul,
        _2Ul,
        _Ul
    }
}
