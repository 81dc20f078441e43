namespace VALMELIX.Helpers
{  
    /// <summary>
    /// Secondary = 0, Angle = 1 and Primary = 2, so an unset value means Secondary.
    /// </summary>
    public enum MeasureType
    {
        Secondary = 0,
        Angle,
        Primary,
    }
}
