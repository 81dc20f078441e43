/*
 * Four modes with explicit values 0 to 3, so reordering keeps numbers.
 */
namespace VALMELIX.Helpers
{
    public enum TestModeEnum : int
    {
        TEST_MODE_OFF = 0,
        TEST_MODE_DISCRETE = 1,
        TEST_MODE_LED = 2,
        TEST_MODE_DISCRETE_VIRTUAL = 3
    }
}
