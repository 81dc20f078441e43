/*
 * Lists application types as int codes, with 0 reserved for Undefined.
 */
namespace VALMELIX.Configuration
{
    public enum ApplicationTypeEnum : int
    {
        Undefined = 0,
        Fabt = 1,
        Rpa = 2,
        Abt = 3
    }
}
