using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls.CustomControl
{
    /// <summary>
    /// Поле ввода числа с проверкой диапазона [Minimum, Maximum]; при смене результата проверки - событие ValidChanged
    /// </summary>
    public class TextBoxValidation : TextBox
    {
        public static readonly RoutedEvent ValidChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(ValidChanged), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TextBoxValidation));

        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register(nameof(Minimum), typeof(double), typeof(TextBoxValidation), new FrameworkPropertyMetadata(double.MinValue, OnRangeChanged));

        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register(nameof(Maximum), typeof(double), typeof(TextBoxValidation), new FrameworkPropertyMetadata(double.MaxValue, OnRangeChanged));

        public event RoutedEventHandler ValidChanged
        {
            add { AddHandler(ValidChangedEvent, value); }
            remove { RemoveHandler(ValidChangedEvent, value); }
        }

        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        public bool IsValid { get; private set; } = true;

        private static void OnRangeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as TextBoxValidation)?.Validate();
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            Validate();
        }

        private void Validate()
        {
            bool isValid = double.TryParse(Text?.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double value) &&
                           value >= Minimum && value <= Maximum;
            if (isValid != IsValid)
            {
                IsValid = isValid;
                RaiseEvent(new RoutedEventArgs(ValidChangedEvent, this));
            }
        }
    }
}
