/*
 * Two targets; an unassigned value defaults to Terminal, which is 0.
 */
namespace VALMELIX.Helpers
{
    public enum TypeTarget
    {
        Terminal,
        ValmeLix
    }
}
