/*
 * Lists Ct schemes; the leading underscore is needed because identifiers cannot start with a
 * digit.
 */
namespace VALMELIX.Configuration
{
    public enum CtSchemeEnum : int
    {
        _2_AC = 0,
        _3 = 1,
        _2_AB = 2,
        _2_BC = 3
    }
}
