namespace VALMELIX.Configuration
{
    /// <summary>
    /// Тип тактовой частоты
    /// </summary>
    public enum FrequencyType
    {
        Frequency50Hz,
        Frequency60Hz,
    }
}
