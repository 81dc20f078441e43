using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.Controls.CustomControl
{
    /// <summary>
    /// Выбор элемента для параметра: список - ComboBoxParam, флаг - CheckBox, иначе - TextBoxParam
    /// </summary>
    public class ParamTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ComboBoxTemplate { get; set; }
        public DataTemplate CheckBoxTemplate { get; set; }
        public DataTemplate TextBoxTemplate { get; set; }

        /// <summary>
        /// Параметр, показанный отдельным элементом (не выводится в списке)
        /// </summary>
        public string HiddenFieldName { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is ParamViewModel param)
            {
                if (param.Param.FieldName == HiddenFieldName)
                {
                    return EmptyTemplate;
                }
                if (param.ItemsSource != null)
                {
                    return ComboBoxTemplate;
                }
                return param.Param is ParamBool ? CheckBoxTemplate : TextBoxTemplate;
            }
            return base.SelectTemplate(item, container);
        }

        private static readonly DataTemplate EmptyTemplate = new DataTemplate();
    }

    /// <summary>
    /// Заголовок параметра: заданный в модели представления или из конфигурации
    /// </summary>
    public class ParamTitleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is ParamViewModel param ? param.Title ?? param.Param.Title : null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
