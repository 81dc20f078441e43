/*
 * Holds the settings of one column as bindable properties: an enable flag, a column index, a
 * title, double values for start tuning, start delay and time delay, and a flag that enables the
 * start delay. Every setter stores its value through the inherited Set helper. The constructor
 * sets only ColumnIndex, and IsEnabled starts true from its field initializer, while the other
 * values keep their defaults until assigned.
 */
using VALMELIX.CommonViewModels;

namespace VALMELIX.Helpers
{
    public class LaunchFabt : ApplicationViewModelBase
    {
        private int mColumnIndex;
        public bool IsEnabled
        {
            get => mIsEnabled;
            set => this.Set(ref mIsEnabled, value);
        }
        public int ColumnIndex
        {
            get => mColumnIndex;
            set => this.Set(ref mColumnIndex, value);
        }
        /// <summary>
        /// The initializer runs before the constructor, so every new instance starts enabled.
        /// </summary>
        private bool mIsEnabled = true;
        private string mTitle;
        public string Title
        {
            get => mTitle;
            set => this.Set(ref mTitle, value);
        }

        private double mStartTuning;
        public double StartTuning
        {
            get => mStartTuning;
            set => this.Set(ref mStartTuning, value);
        }

        private double mStartDelay;
        public double StartDelay
        {
            get => mStartDelay;
            set => this.Set(ref mStartDelay, value);
        }

        private bool mIsEnabledStartDelay;
        public bool IsEnabledStartDelay
        {
            get => mIsEnabledStartDelay;
            set => this.Set(ref mIsEnabledStartDelay, value);
        }
        private double mTimeDelay;
        public double TimeDelay
        {
            get => mTimeDelay;
            set => this.Set(ref mTimeDelay, value);
        }
        public LaunchFabt(int columnIndex) : base(null)
        {
            ColumnIndex = columnIndex;
        }
       
        protected override void SetSupportedCulture() { }
    }
}
