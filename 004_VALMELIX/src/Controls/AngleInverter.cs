/*
 * Binding converter that negates a double angle, so 30 becomes -30; converting back returns no
 * value.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace VALMELIX.Controls
{
    public class AngleInverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The bound value must be a boxed double, or the cast throws.
            return -(double)(value);
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }
}
