namespace VALMELIX.Helpers
{
    public enum VT_Scheme
    {
        /// <summary>
        /// Трехфазная<br />
        /// </summary>
        Scheme_3Uph = 0,

        /// <summary>
        /// Трехлинейная<br />
        /// </summary>
        Scheme_3Ul = 1,

        /// <summary>
        /// Двухлинейная<br />
        /// </summary>
        Scheme_2Ul = 2,

        /// <summary>
        /// Однолинейная<br />
        /// </summary>
        Scheme_Ul = 3,
    }
}
