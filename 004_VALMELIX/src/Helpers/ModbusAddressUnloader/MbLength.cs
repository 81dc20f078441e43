namespace VALMELIX.Helpers.ModbusAddressUnloader
{
    public enum MbLength
    {
        Connect = 1,
        SyncZone = 4,
        IdZone = 30,
        Status = 16,
        AnalogCalc = 8, // длины зоны нет в проекте: четыре 32-битных счётчика, которые читает 48/51LR
    }
}
