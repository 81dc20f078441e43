namespace VALMELIX.Helpers
{
    public enum EnumTypeUnit
    {
        /// <summary>
        /// Текст<br />
        /// </summary>
        WithText = 0,

        /// <summary>
        /// ComboBox<br />
        /// </summary>
        WithComboBox = 1,
    }
}
