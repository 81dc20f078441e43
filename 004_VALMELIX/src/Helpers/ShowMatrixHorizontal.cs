/*
 * Names three options with implicit int values 0, 1 and 2.
 */
namespace VALMELIX.Helpers
{
    public enum ShowMatrixHorizontal : int
    {
        DiscreteOut,
        Led,
        Event
    }
}
