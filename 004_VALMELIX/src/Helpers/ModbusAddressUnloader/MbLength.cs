namespace VALMELIX.Helpers.ModbusAddressUnloader
{
    public enum MbLength
    {
        Connect = 1,
        SyncZone = 4,
        IdZone = 30,
        Status = 16,
    }
}
