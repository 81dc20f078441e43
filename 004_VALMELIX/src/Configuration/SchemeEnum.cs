namespace VALMELIX.Configuration
{
    public enum SchemeEnum
    {
        /// <summary>
        /// ВЛ с ОАПВ.<br />
        /// </summary>
        Rpa1 = 1,

        /// <summary>
        /// Шины 6-35 кВ с одним источником питания<br />
        /// </summary>
        Fabt1 = 2,

        /// <summary>
        /// Шины 6-35 кВ с двумя источниками питания (секционный или шиносоединительный выключатель)<br />
        /// </summary>
        Fabt2 = 3,

        /// <summary>
        /// Шины 6-35 кВ с тремя источниками питания (секционный или шиносоединительный выключатель)<br />
        /// </summary>
        Fabt3 = 4,

        /// <summary>
        /// ВЛ с АПВ<br />
        /// </summary>
        Rpa2 = 5,

        /// <summary>
        /// ВЛ с АПВ (два привода)<br />
        /// </summary>
        Rpa3 = 6,

        /// <summary>
        /// АВР разомкнутой схемы<br />
        /// </summary>
        Rpa4 = 7,

        /// <summary>
        /// АВР с одним выключателем<br />
        /// </summary>
        Rpa5 = 8,
    }
}
