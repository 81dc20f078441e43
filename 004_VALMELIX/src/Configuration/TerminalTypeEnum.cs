/*
 * Type100 is 0 and the default; there is no undefined member, unlike TerminalTypeDebugEnum.
 */
namespace VALMELIX.Configuration
{
    public enum TerminalTypeEnum : int
    {
        Type100 = 0,
        Type200,
        Type50,
        Type300,
        Type04,
    }
}
