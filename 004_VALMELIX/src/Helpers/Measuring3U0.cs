namespace VALMELIX.Helpers
{
    public enum Measuring3U0
    {
        /// <summary>
        /// The 3U0 is not measured<br />
        /// </summary>
        None = 0,

        /// <summary>
        /// The 3U0 is measured as an external 3U0<br />
        /// </summary>
        Meas3 = 1,

        /// <summary>
        /// The 3U0 is measured as the sum of calculated voltages<br />
        /// </summary>
        Calc = 2,

        /// <summary>
        /// The 3U0 is measured in the 10th slot (UN8.5)<br />
        /// </summary>
        MeasV3 = 3,
    }
}
