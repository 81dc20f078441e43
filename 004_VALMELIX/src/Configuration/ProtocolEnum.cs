/*
 * Lists communication protocols as int codes, ModbusRTU being 0.
 */
namespace VALMELIX.Configuration
{
    public enum ProtocolEnum : int
    {
        ModbusRTU = 0,
        ModbusTCP = 1,
        SNTP = 2,
        USB = 3
    }
}
