namespace VALMELIX.Helpers.ModbusAddressUnloader
{
	/// <summary>
	/// Типы запрашиваемых зон данных устройства
	/// </summary>
	public enum ZoneCode
	{
		/// <summary>
		/// Соединение с устройством
		/// </summary>
		Connect = 0,

		/// <summary>
		/// Зона синхронизации времени устройства
		/// </summary>
		SyncZone = 1,

		/// <summary>
		/// Зона иденфикаиции данных устройства
		/// </summary>
		IdZone = 2,

		/// <summary>
		/// Статистика времени работы устройства
		/// </summary>
		RuntimeStatistics = 6,

		/// <summary>
		/// Состояния дискретных входов
		/// </summary>
		DiscreteIn = 7,

		/// <summary>
		/// Состояния дискретных выходов
		/// </summary>
		DiscreteOut = 8,

		/// <summary>
		/// Состояния работы устройства
		/// </summary>
		Status = 9,

		/// <summary>
		/// МИП (модуль индикации и панели управления)
		/// </summary>
		HMI = 10,

		/// <summary>
		/// Регистратор дискретных сигналов
		/// </summary>
		RDI = 11,

		/// <summary>
		/// Датчики ненадежного функционирования устройства
		/// </summary>
		NDI = 12,

		/// <summary>
		/// Индикаторы
		/// </summary>
		LED = 13,

		/// <summary>
		/// Последние значения лог. переменных
		/// </summary>
		VL = 14,

		/// <summary>
		/// ЗдИ
		/// </summary>
		VE = 15,

		/// <summary>
		/// НС
		/// </summary>
		VI = 16,

		/// <summary>
		/// Значения логических сигналов, битмаска
		/// </summary>
		V = 17,

		/// <summary>
		/// Необработанные значения аналоговых входов
		/// </summary>
		AnalogIn = 62,

		/// <summary>
		/// Мгновенные значения обработанных каналов
		/// </summary>
		AnalogEq = 63,

		/// <summary>
		/// Коэффициенты для коррекции каналов
		/// </summary>
		Kf = 64,

		/// <summary>
		/// Зона энергонезависимой памяти
		/// </summary>
		EnergyZone = 65,

		/// <summary>
		/// ТРО
		/// </summary>
		Twcb = 66
	}
}
