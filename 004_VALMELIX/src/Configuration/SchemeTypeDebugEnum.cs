namespace VALMELIX.Configuration
{
	/// <summary>
	/// Типы схем для отладки настроек
	/// </summary>
	public enum SchemeTypeDebugEnum
	{
		/// <summary>
		/// Не определенная схема
		/// </summary>
		Undefined = 0,

		/// <summary>
		/// Схема РА1
		/// </summary>
		Rpa1 = 1,

		/// <summary>
		/// Схема ФАБТ1
		/// </summary>
		Fabt1 = 2,

		/// <summary>
		/// Схема ФАБТ2
		/// </summary>
		Fabt2 = 3,

		/// <summary>
		/// Схема ФАБТ3
		/// </summary>
		Fabt3 = 4,

		/// <summary>
		/// Схема РА2
		/// </summary>
		Rpa2 = 5,

		/// <summary>
		/// Схема РА3
		/// </summary>
		Rpa3 = 6,

		/// <summary>
		/// Схема РА4
		/// </summary>
		Rpa4 = 7,

		/// <summary>
		/// Схема РА5
		/// </summary>
		Rpa5 = 8,
	}
}
