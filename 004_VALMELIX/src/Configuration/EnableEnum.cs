namespace VALMELIX.Configuration
{
    /// <summary>
    /// Использование функции.
    /// </summary>
    public enum EnableEnum : int
    {
        NotUse = 0,
        Use = 1
    }
}
