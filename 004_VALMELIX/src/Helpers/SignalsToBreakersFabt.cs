/*
 * Holds per-column breaker-signal settings as bindable properties: an enable flag, a title, three
 * double times and three caption strings. The constructor formats OffTimeDelayBB once with a
 * one-based column number. SetTitlesOther must be called with the scheme type to fill
 * ReturnTimeOnNEText and TimeDelayOnNEText, which stay null until then. SetIsEnabled is a method
 * form of the IsEnabled setter.
 */
using VALMELIX.Configuration;
using VALMELIX.CommonViewModels;

namespace VALMELIX.Helpers
{
    public class SignalsToBreakersFabt : ApplicationViewModelBase
    {
        private int mColumnIndex;
        private bool mIsEnabled = true;
        private string mTitle;
        private string mOffTimeDelayBB;

        private double mTimeDelayBB;
        private double mTimeReturnCB;
        private double mTimeDelayCB;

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
        public string Title
        {
            get => mTitle;
            set => this.Set(ref mTitle, value);
        }
        public string OffTimeDelayBB
        {
            get => mOffTimeDelayBB;
            set => this.Set(ref mOffTimeDelayBB, value);
        }
        public double TimeDelayBB
        {
            get => mTimeDelayBB;
            set => this.Set(ref mTimeDelayBB, value);
        }
        public double TimeReturnCB
        {
            get => mTimeReturnCB;
            set => this.Set(ref mTimeReturnCB, value);
        }
        public double TimeDelayCB
        {
            get => mTimeDelayCB;
            set => this.Set(ref mTimeDelayCB, value);
        }

        private string mReturnTimeOnNEText;
        public string ReturnTimeOnNEText
        {
            get => mReturnTimeOnNEText;
            set => this.Set(ref mReturnTimeOnNEText, value);
        }

        private string mTimeDelayOnNEText;
        public string TimeDelayOnNEText
        {
            get => mTimeDelayOnNEText;
            set => this.Set(ref mTimeDelayOnNEText, value);
        }

        public SignalsToBreakersFabt(int columnIndex) : base(null)
        {
            ColumnIndex = columnIndex;
            // Column numbers in captions are one-based, so index 0 is shown as 1 and index 1 as 2.
            OffTimeDelayBB = string.Format(ApplicationText.OffTimeDelayBBText, columnIndex + 1);
        }
        
        /// <summary>
        /// Does nothing, so OffTimeDelayBB keeps the text that was formatted in the constructor.
        /// </summary>
        protected override void SetSupportedCulture() { }

        /// <summary>
        /// Under SCHEME_TYPE_2_NUM_BB both captions are formatted with a column number chosen by
        /// the test mColumnIndex + 1 == 1. Index 0 gives 2, and any other index gives 1, so with
        /// columns 0 and 1 each caption names the other column. For any other scheme, the plain
        /// captions are used without a number.
        /// </summary>
        public void SetTitlesOther(SchemeTypeEnum schemeType)
        {
            ReturnTimeOnNEText = schemeType == SchemeTypeEnum.SCHEME_TYPE_2_NUM_BB ? string.Format(mApplicationText.ReturnTimeOnyBBText, mColumnIndex + 1 == 1 ? 2 : 1) : mApplicationText.ReturnTimeOnNEText;
            TimeDelayOnNEText = schemeType == SchemeTypeEnum.SCHEME_TYPE_2_NUM_BB ? string.Format(mApplicationText.TimeDelayOnyBBText, mColumnIndex + 1 == 1 ? 2 : 1) : mApplicationText.TimeDelayOnNEText;
        }

        public void SetIsEnabled(bool isEnabled)
        {
            IsEnabled = isEnabled;
        }
    }
}
