namespace VALMELIX.Helpers
{
    public enum ConnectionOfTransformerWindings
    {
        /// <summary>
        /// Не выбрано<br />
        /// </summary>
        NoSelect = 0,

        /// <summary>
        /// Схема звезда<br />
        /// </summary>
        Phase = 1,

        /// <summary>
        /// Схема загон<br />
        /// </summary>
        Line = 2,
    }
}
