/*
 * Two states: the default value 0 is Assigned, and WasRead is 1.
 */
namespace VALMELIX.Helpers
{
    public enum VariableState
    {
        Assigned,
        WasRead,
    }
}
