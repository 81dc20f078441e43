/*
 * Lists dead-time check modes; 0 means the check is missing.
 */
namespace VALMELIX.Configuration
{
    public enum CheckDeadTimeEnum : int
    {
        Missing = 0,
        MinTime = 1,
        FixedTime = 2
    }
}
