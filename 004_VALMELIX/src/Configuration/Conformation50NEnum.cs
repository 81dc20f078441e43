/*
 * Chooses what confirms 50N: nothing (0) or protection 59N (1).
 */
namespace VALMELIX.Configuration
{
    public enum Conformation50NEnum : int
    {
        None = 0,
        Protection_59N = 1
    }
}
