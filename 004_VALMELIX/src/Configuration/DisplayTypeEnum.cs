namespace VALMELIX.Configuration
{
	public enum DisplayTypeEnum
	{
		/// <summary>
		/// Нет
		/// </summary>
		No = 0,

		/// <summary>
		/// Стандартный
		/// </summary>
		Standard = 1,

		/// <summary>
		/// Внешний
		/// </summary>
		External = 2,
	}
}
