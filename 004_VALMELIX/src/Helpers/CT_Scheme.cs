namespace VALMELIX.Helpers
{
    public enum CT_Scheme
    {
        /// <summary>
        /// 2<br />
        /// </summary>
        _2 = 0,

        /// <summary>
        /// 3<br />
        /// </summary>
        _3 = 1,
    }
}
