/*
 * Lists parity settings, None being 0 and so the default.
 */
namespace VALMELIX.Configuration
{
    public enum ParityEnum : int
    {
        None = 0,
        Odd = 1,
        Even = 2
    }
}
