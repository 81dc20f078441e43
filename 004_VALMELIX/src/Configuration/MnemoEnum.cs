namespace VALMELIX.Configuration
{
	/// <summary>
	/// Единички из которых можно линии собирать
	/// </summary>
	public enum MnemoEnum
    {
        /// <summary>
        /// Соединение
		/// </summary>
		Line = 0,

        /// <summary>
        /// Трансформатор напряжения
        /// </summary>
        VT = 1,

        /// <summary>
        /// Трансформатор тока
        /// </summary>
        CT = 2,

        /// <summary>
        /// Трансформатор тока нулевой последовательности
        /// </summary>
        ZSCT = 3,

        /// <summary>
        /// Ключ - разъединитель, выключатель нагрузки
        /// </summary>
        Key = 4,

        /// <summary>
        /// Заземлитель
        /// </summary>
        Gnd = 5,

        /// <summary>
        /// Тележка
        /// </summary>
        Trolley = 6,

        /// <summary>
        /// Выключатель
        /// </summary>
        Breaker = 7,

        /// <summary>
        /// Электродвигатель
        /// </summary>
        EM = 8,

        /// <summary>
        /// Контрольно-измерительный преобразователь
        /// </summary>
        PT = 9,

        /// <summary>
        /// Нагрузка
        /// </summary>
        Load = 10,

        /// <summary>
        /// Текст
        /// </summary>
        Text = 11,

        /// <summary>
        /// Измерения
        /// </summary>
        Measure = 12,

        /// <summary>
        /// Соединение шины
        /// </summary>
        Junction = 13,

        /// <summary>
        /// Lamp
        /// </summary>
        Lamp = 14
	}
}
