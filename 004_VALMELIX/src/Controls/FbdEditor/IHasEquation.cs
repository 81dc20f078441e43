namespace VALMELIX.Controls.FbdEditor
{    
    /// <summary>
    /// Exposes a read-only equation string that any implementer can report.
    /// </summary>
    public interface IHasEquation
    {
        string Equation { get; }
    }
}
