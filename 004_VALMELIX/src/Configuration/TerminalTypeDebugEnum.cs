/*
 * Undefined takes 0, so each type code is one higher than in TerminalTypeEnum, e.g. Type50 is 3.
 */
namespace VALMELIX.Configuration
{
    public enum TerminalTypeDebugEnum : int
    {
        Undefined = 0,
        Type100,
        Type200,
        Type50,
        Type300,
        Type04,
    }
}
