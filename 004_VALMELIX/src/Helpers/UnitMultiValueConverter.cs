/*
 * Picks one of two bound strings from a flag: when values[0] is a bool, true returns values[1] and
 * false returns values[2]. A non-bool first value yields null, and converting back is not
 * supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace VALMELIX.Helpers
{
    public class UnitMultiValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(values[0] is bool))
            {
                return null;
            }

            bool isClickAllowed = (bool)values[0];
            // Non-string values in these slots throw InvalidCastException; null passes through.
            string left = (string)values[1];
            string right = (string)values[2];

            if (!isClickAllowed)
            {
                return right;
            }
            else
            {
                return left;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
