/*
 * Lists Comtrade modes; Adaptive is 0, so it is the enum's default value.
 */
namespace VALMELIX.Configuration
{
    public enum ComtradeModeEnum : int
    {
        Adaptive = 0,
        Limited = 1,
        Unlimited = 2
    }
}
