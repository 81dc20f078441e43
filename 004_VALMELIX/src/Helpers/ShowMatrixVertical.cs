/*
 * Four options valued 0 to 3; inserting one renumbers later members.
 */
namespace VALMELIX.Helpers
{
    public enum ShowMatrixVertical : int
    {
        Protection,
        Function,
        DiscreteIn,
        LogicVar
    }
}
