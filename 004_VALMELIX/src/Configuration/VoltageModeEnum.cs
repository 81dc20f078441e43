/*
 * Three modes numbered 0 to 2, so a field left unset reads as Phase.
 */
namespace VALMELIX.Configuration
{
    public enum VoltageModeEnum
    {
        Phase = 0,
        Interphase,
        PositiveSeq
    }
}
