/*
 * Undefined is 0 and the default; codes follow declaration order, so Rpa2 is 5.
 */
namespace VALMELIX.Configuration
{
    public enum SchemeTypeEnum: int
    {
        Undefined = 0,
        Rpa1,
        Fabt1,
        Fabt2,
        Fabt3,
        Rpa2,
        Rpa3,
        Rpa4,
        Rpa5,
        Abt1,
        Abt2,
        Abt3,
    }
}
