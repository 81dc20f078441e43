namespace VALMELIX.ViewModels.Measuring
{
    /// <summary>
    /// Характер нагрузки, который терминал передаёт в угловом значении cos φ (зона AnalogEq)
    /// </summary>
    public enum CosFiType
    {
        L = 1,
        C = 2,
    }
}
