/*
 * Chooses what confirms 50NF: nothing (0) or protection 59NF (1).
 */
namespace VALMELIX.Configuration
{
    public enum Confirmation50NFEnum : int
    {
        None = 0,
        Protection_59NF = 1
    }
}
