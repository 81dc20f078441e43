/*
 * Names the four selectable settings groups as int codes 0 to 3.
 */
namespace VALMELIX.Configuration
{
    public enum ActiveSettingsGroupEnum : int
    {
        A = 0,
        B = 1,
        RDI = 2,
        NDI = 3
    }
}
