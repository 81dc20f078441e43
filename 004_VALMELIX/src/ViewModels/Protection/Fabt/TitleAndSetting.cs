using CommonControlsLibrary.Helpers;

namespace VALMELIX.ViewModels.Protection.Fabt
{
    /// <summary>
    /// Уставка блока с заголовком, допустимым диапазоном и коэффициентом пересчета в первичные величины
    /// </summary>
    public class TitleAndSetting : ViewModelBase
    {
        private double mValue;
        private bool mIsChecked;

        public string Title { get; }

        public int Bus { get; }

        public double Minimum { get; }

        public double Maximum { get; }

        /// <summary>
        /// Коэффициент пересчета (первичная / вторичная величина)
        /// </summary>
        public double Coefficient { get; }

        public bool IsChecked
        {
            get => mIsChecked;
            set => Set(ref mIsChecked, value);
        }

        public double Value
        {
            get => mValue;
            set
            {
                if (Set(ref mValue, value))
                {
                    RaisePropertyChanged(nameof(PrimaryValue));
                }
            }
        }

        public double PrimaryValue => System.Math.Round(Value * Coefficient, 2);

        public TitleAndSetting(string title, int bus, double minimum, double maximum, double coefficient, bool isChecked)
        {
            Title = title;
            Bus = bus;
            Minimum = minimum;
            Maximum = maximum;
            Coefficient = coefficient;
            mIsChecked = isChecked;
            mValue = minimum;
        }
    }
}
