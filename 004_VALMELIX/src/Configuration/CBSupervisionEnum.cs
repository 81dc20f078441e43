/*
 * Supervision modes as int codes: 0 unsupervised, 1 with latch, 2 without.
 */
namespace VALMELIX.Configuration
{
    public enum CBSupervisionEnum : int
    {
        NotSupervised = 0,
        WithLatch = 1,
        WithoutLatch = 2
    }
}
