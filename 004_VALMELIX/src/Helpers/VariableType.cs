/*
 * Three kinds valued 0 to 2; the default value is Input.
 */
namespace VALMELIX.Helpers
{
    public enum VariableType
    {
        Input,
        Output,
        Local,
    }
}
