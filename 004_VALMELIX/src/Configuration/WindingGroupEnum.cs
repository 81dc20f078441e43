/*
 * Two winding groups plus NoSelect = 0, which is what a field left unset holds.
 */
namespace VALMELIX.Configuration
{
    public enum WindingGroupEnum
    {
        NoSelect = 0,
        Y_Y,
        Y_Yn
    }
}
