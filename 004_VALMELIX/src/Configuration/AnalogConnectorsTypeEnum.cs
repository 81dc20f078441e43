namespace VALMELIX.Configuration
{
	public enum AnalogConnectorsTypeEnum
	{
		/// <summary>
		/// Нет
		/// </summary>
		No = 0,

		/// <summary>
		/// Цанговый
		/// </summary>
		Clamping = 1,

		/// <summary>
		/// Винтовой
		/// </summary>
		Screw = 2,
	}
}
