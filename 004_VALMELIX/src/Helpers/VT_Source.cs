/*
 * Declares an enum with two values, BBVT and CLVT, naming sources.
 */
namespace VALMELIX.Helpers
{
    public enum VT_Source { BBVT, CLVT }

}
