/*
 * Three options with implicit int values: Use 0, NoUse 1, UseDefault 2.
 */
using System.Windows;

namespace VALMELIX.Helpers
{
    public enum SolidColorUseEnum : int
    {
        Use,
        NoUse,
        UseDefault,
    }
}
