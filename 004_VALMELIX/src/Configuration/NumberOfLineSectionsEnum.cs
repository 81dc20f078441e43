/*
 * Codes are one less than the count: TwoSections is 1.
 */
namespace VALMELIX.Configuration
{
    public enum NumberOfLineSectionsEnum : int
    {
        OneSection = 0,
        TwoSections = 1,
        ThreeSections = 2
    }
}
