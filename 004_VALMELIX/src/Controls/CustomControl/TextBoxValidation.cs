using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.Controls.CustomControl
{
    /// <summary>
    /// Поле ввода значения параметра (число или строка) с проверкой диапазона.
    /// Верное значение записывается в ParamViewModel, смена признака верности - событие ValidChanged.
    /// Без ParamViewModel проверяется число в диапазоне [Minimum, Maximum]
    /// </summary>
    public class TextBoxValidation : TextBox
    {
        public static readonly DependencyProperty ParamViewModelProperty =
            DependencyProperty.Register(nameof(ParamViewModel), typeof(ParamViewModel), typeof(TextBoxValidation),
                new FrameworkPropertyMetadata(null, OnParamViewModelChanged));

        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register(nameof(Minimum), typeof(double), typeof(TextBoxValidation), new FrameworkPropertyMetadata(double.MinValue));

        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register(nameof(Maximum), typeof(double), typeof(TextBoxValidation), new FrameworkPropertyMetadata(double.MaxValue));

        public static readonly RoutedEvent ValidChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(ValidChanged), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TextBoxValidation));

        private bool mIsValid = true;
        private bool mIsUpdate;

        public ParamViewModel ParamViewModel
        {
            get => (ParamViewModel)GetValue(ParamViewModelProperty);
            set => SetValue(ParamViewModelProperty, value);
        }

        public double Minimum
        {
            get => (double)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        public double Maximum
        {
            get => (double)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        public event RoutedEventHandler ValidChanged
        {
            add => AddHandler(ValidChangedEvent, value);
            remove => RemoveHandler(ValidChangedEvent, value);
        }

        public bool IsValid
        {
            get => mIsValid;
            private set
            {
                if (mIsValid != value)
                {
                    mIsValid = value;
                    BorderBrush = value ? SystemColors.ControlDarkBrush : Brushes.Red;
                    if (ParamViewModel != null)
                    {
                        ParamViewModel.IsValid = value;
                    }
                    RaiseEvent(new RoutedEventArgs(ValidChangedEvent, this));
                }
            }
        }

        private static void OnParamViewModelChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var textBox = (TextBoxValidation)sender;
            if (e.OldValue is ParamViewModel oldValue)
            {
                oldValue.PropertyChanged -= textBox.ParamViewModel_PropertyChanged;
            }
            if (e.NewValue is ParamViewModel newValue)
            {
                newValue.PropertyChanged += textBox.ParamViewModel_PropertyChanged;
                if (newValue.Param is ParamString paramString)
                {
                    textBox.MaxLength = paramString.MaxLength;
                }
                textBox.UpdateText();
            }
        }

        private void ParamViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModels.Other.ParamViewModel.ValueObject) && !mIsUpdate)
            {
                UpdateText();
            }
        }

        private void UpdateText()
        {
            mIsUpdate = true;
            Text = Convert.ToString(ParamViewModel.ValueObject, CultureInfo.CurrentCulture);
            IsValid = true;
            mIsUpdate = false;
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (mIsUpdate)
            {
                return;
            }
            if (ParamViewModel == null)
            {
                IsValid = double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double number) &&
                          number >= Minimum && number <= Maximum;
                return;
            }
            object value = Parse(ParamViewModel.Param, Text);
            IsValid = value != null;
            if (value != null)
            {
                mIsUpdate = true;
                try
                {
                    ParamViewModel.ValueObject = value;
                }
                finally
                {
                    mIsUpdate = false;
                }
            }
        }

        // Значение текста в типе параметра; null - текст неверен
        private static object Parse(Param param, string text)
        {
            switch (param)
            {
                case ParamDouble paramDouble:
                    if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double valueDouble) &&
                        valueDouble >= paramDouble.ValueMin && valueDouble <= paramDouble.ValueMax)
                    {
                        return valueDouble;
                    }
                    return null;
                case ParamInt paramInt:
                    if (int.TryParse(text, out int valueInt) && valueInt >= paramInt.ValueMin && valueInt <= paramInt.ValueMax)
                    {
                        return valueInt;
                    }
                    return null;
                case ParamString paramString:
                    return text.Length <= paramString.MaxLength ? text : null;
                default:
                    return null;
            }
        }
    }
}
