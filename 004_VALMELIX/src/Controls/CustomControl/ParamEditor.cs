using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.Controls.CustomControl
{
    /// <summary>
    /// Подпись и поле параметра: флажок для логического, список для параметра с ItemsSource или перечисления, поле ввода для остальных
    /// </summary>
    public class ParamEditor : ContentControl
    {
        public static readonly DependencyProperty ParamViewModelProperty =
            DependencyProperty.Register(nameof(ParamViewModel), typeof(ParamViewModel), typeof(ParamEditor),
                new FrameworkPropertyMetadata(null, OnParamViewModelChanged));

        public ParamViewModel ParamViewModel
        {
            get => (ParamViewModel)GetValue(ParamViewModelProperty);
            set => SetValue(ParamViewModelProperty, value);
        }

        private static void OnParamViewModelChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var editor = (ParamEditor)sender;
            var param = e.NewValue as ParamViewModel;
            editor.Content = param == null ? null : editor.CreateContent(param);
        }

        private FrameworkElement CreateContent(ParamViewModel param)
        {
            var panel = new DockPanel { Margin = new Thickness(2), DataContext = param };
            panel.SetBinding(IsEnabledProperty, nameof(ParamViewModel.IsEnabled));
            panel.SetBinding(VisibilityProperty, new Binding(nameof(ParamViewModel.IsVisible)) { Converter = new BooleanToVisibilityConverter() });
            panel.SetBinding(ToolTipProperty, nameof(ParamViewModel.ToolTip));

            var title = new TextBlock { Width = 220, VerticalAlignment = VerticalAlignment.Center, TextWrapping = TextWrapping.Wrap };
            // Заголовок модели представления, иначе - из конфигурации (как ParamTitleConverter)
            title.SetBinding(TextBlock.TextProperty, new Binding(nameof(ParamViewModel.Title)) { TargetNullValue = param.Param.Title });
            panel.Children.Add(title);

            FrameworkElement field;
            if (param.Param is ParamBool)
            {
                var checkBox = new CheckBox { VerticalAlignment = VerticalAlignment.Center };
                checkBox.SetBinding(ToggleButtonIsCheckedProperty, nameof(ParamViewModel.ValueObject));
                field = checkBox;
            }
            else if (param.ItemsSource != null)
            {
                var comboBox = new ComboBox { MinWidth = 120, SelectedValuePath = "Key" };
                comboBox.DisplayMemberPath = DisplayPath(param.ItemsSource);
                comboBox.SetBinding(ItemsControl.ItemsSourceProperty, nameof(ParamViewModel.ItemsSource));
                var valueBinding = new Binding(nameof(ParamViewModel.ValueObject));
                if (param.Param is ParamInt)
                {
                    valueBinding.Converter = new IntKeyConverter(KeyType(param.ItemsSource));
                }
                comboBox.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedValueProperty, valueBinding);
                field = comboBox;
            }
            else if (param.ValueObject is Enum value)
            {
                var comboBox = new ComboBox { MinWidth = 120, ItemsSource = Enum.GetValues(value.GetType()) };
                comboBox.SetBinding(System.Windows.Controls.Primitives.Selector.SelectedItemProperty, nameof(ParamViewModel.ValueObject));
                field = comboBox;
            }
            else
            {
                field = new TextBoxValidation { MinWidth = 120, ParamViewModel = param };
            }
            panel.Children.Add(field);
            return panel;
        }

        private static readonly DependencyProperty ToggleButtonIsCheckedProperty = System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty;

        // Элементы списков - KeyValue (Key/Value) или RadioButtonItemViewModel (Key/Text)
        private static string DisplayPath(IEnumerable itemsSource)
        {
            object item = itemsSource.Cast<object>().FirstOrDefault();
            return item != null && item.GetType().GetProperty("Value") != null ? "Value" : "Text";
        }

        private static Type KeyType(IEnumerable itemsSource)
        {
            return itemsSource.Cast<object>().FirstOrDefault()?.GetType().GetProperty("Key")?.PropertyType;
        }

        /// <summary>
        /// Целый параметр со списком, ключи которого - перечисление (DisplayTimeEnum у времени дисплея): число в ключ и обратно
        /// </summary>
        private class IntKeyConverter : IValueConverter
        {
            private readonly Type mKeyType;

            public IntKeyConverter(Type keyType)
            {
                mKeyType = keyType;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return value is int number && mKeyType != null && mKeyType.IsEnum ? Enum.ToObject(mKeyType, number) : value;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return value is Enum key ? System.Convert.ToInt32(key) : value;
            }
        }
    }
}
