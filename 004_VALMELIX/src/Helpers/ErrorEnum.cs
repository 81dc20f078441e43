namespace VALMELIX.Helpers
{
    /// <summary>
    /// Код ошибки в списке ошибок файла конфигурации.
    /// </summary>
    public enum ErrorEnum : int
    {
        /// <summary>
        /// Значение не удовлетворяет условию (зависимости от других настроек)
        /// </summary>
        Condition = 72
    }
}
