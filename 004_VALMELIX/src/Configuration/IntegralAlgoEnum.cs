/*
 * Lists integration algorithms as int codes, Rectangle being 0.
 */
namespace VALMELIX.Configuration
{
    public enum IntegralAlgoEnum : int
    {
        Rectangle = 0,
        Trap = 1,
        WindowTrap = 2,
        Vector = 3
    }
}
