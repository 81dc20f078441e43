/*
 * Three int-backed options valued 0 to 2; WithText is the default.
 */
namespace VALMELIX.Helpers
{
    public enum UnitTypeEnum : int
    {
        WithText,
        WithComboBox,
        WithCustomText
    }
}
