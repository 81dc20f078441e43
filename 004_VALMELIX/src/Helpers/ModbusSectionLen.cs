namespace VALMELIX.Helpers
{
  public enum ModbusSectionLen
  {
    Connect             = 1, // Соединение
    SyncZone            = 4, // Зона синхронизации
    IdZone              = 30, // Зона идентификации
  }
}
