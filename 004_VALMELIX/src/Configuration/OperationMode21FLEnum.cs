/*
 * Lists operation modes for 21FL as int codes 0 to 2.
 */
namespace VALMELIX.Configuration
{
    public enum OperationMode21FLEnum : int
    {
        ByOperation = 0,
        ByOperationWithSwitchControl = 1,
        BySwitchingTheSwitch = 2
    }
}
