/*
 * Maps bound values to display text from the shared application text model, with the converter
 * parameter choosing the mapping. "terminal" and "scheme" use an int as a list index, and "status"
 * picks busy or free text from a bool. Any other parameter or value type, or an index past the
 * list end, gives an empty string.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using System;
using System.Globalization;
using System.Windows.Data;

namespace VALMELIX.Converters
{
    public class TerminalInfoConverter : IValueConverter
    {
        /// <summary>
        /// The text model is read once, when the converter instance is created.
        /// </summary>
        private readonly ApplicationTextViewModel mAppText = Singleton.Instance.AppText;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter is string info)
            {
                if (value is int enu)
                {
                    if (info == "terminal")
                    {
                        var TerminalTypeItemsSource = mAppText.CommonData.TerminalTypeItemsSource;
                        if (enu < TerminalTypeItemsSource.Count)
                        {
                            return TerminalTypeItemsSource[enu].Value;
                        }
                    }
                    else if (info == "scheme")
                    {
                        var SchemeTypeItemsSource = mAppText.CommonData.SchemeTypeItemsSource;
                        if (enu < SchemeTypeItemsSource.Count)
                        {
                            // The scheme text gets its application type name as a prefix. The int
                            // is cast to SchemeTypeEnum and mapped to an application type, and
                            // that type's int value indexes ApplicationTypeItemsSource.
                            var type = (int)ConfigurationUtils.GetApplicationType((SchemeTypeEnum)enu);
                            return mAppText.CommonData.ApplicationTypeItemsSource[type].Value + " " + SchemeTypeItemsSource[enu].Value;
                        }
                    }
                }
                else if (value is bool b)
                {
                    if (info == "status")
                    {
                        if (b) return mAppText.BusyText;
                        else return mAppText.FreeText;
                    }
                }
            }
            return string.Empty;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // UnsetValue tells the binding that no value was produced, so nothing is written back
            // to the source.
            return System.Windows.DependencyProperty.UnsetValue;
        }
    }
}
