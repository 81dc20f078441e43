using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Параметры аналогового входа
    /// </summary>
    public class AnalogInput
    {
        /// <summary>
        /// Номер аналогового входа
        /// </summary>
        public ParamInt Analog;

        /// <summary>
        /// Параметр инверсии (True - инверсия)
        /// </summary>
        public ParamBool Inversion;
    }
}
