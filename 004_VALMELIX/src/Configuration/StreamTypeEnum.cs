/*
 * NotUsed is 0 and so the default value, not the member named Default, which is 1.
 */
namespace VALMELIX.Configuration
{
    public enum StreamTypeEnum: int
    {
        NotUsed = 0,
        Default,
        IPM
    }
}
