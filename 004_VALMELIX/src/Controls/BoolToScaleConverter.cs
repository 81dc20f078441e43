/*
 * Binding converter that turns a bool into a scale factor: true gives -1 and false gives 1;
 * converting back returns no value.
 */
using System;
using System.Windows.Data;

namespace VALMELIX.Controls
{
    public class BoolToScaleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns a boxed int, not a double, and the value must be a bool.
            return (bool)value ? -1 : 1;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return System.Windows.DependencyProperty.UnsetValue;
        }
    }
}
