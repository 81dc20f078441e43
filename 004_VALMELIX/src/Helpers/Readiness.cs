/*
 * Holds the settings of one column as bindable properties: an enable flag, a title and two double
 * delays, TimeDelay and TimeDelayMax. Every setter stores its value through the inherited Set
 * helper.
 */
using VALMELIX.CommonViewModels;

namespace VALMELIX.Helpers
{
    public class Readiness : ApplicationViewModelBase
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
        private bool mIsEnabled = true;
        private string mTitle;
        public string Title
        {
            get => mTitle;
            set => this.Set(ref mTitle, value);
        }

        private double mTimeDelay;
        public double TimeDelay
        {
            get => mTimeDelay;
            set => this.Set(ref mTimeDelay, value);
        }

        private double mTimeDelayMax;
        public double TimeDelayMax
        {
            get => mTimeDelayMax;
            set => this.Set(ref mTimeDelayMax, value);
        }
        /// <summary>
        /// isEnabled defaults to true, matching the field initializer, so a caller only needs to
        /// pass false to create a disabled column. The assignment goes through the property and
        /// overrides the initializer.
        /// </summary>
        public Readiness(int columnIndex, bool isEnabled = true) : base(null)
        {
            ColumnIndex = columnIndex;
            IsEnabled = isEnabled;
        }
        
        protected override void SetSupportedCulture() { }
    }
}
