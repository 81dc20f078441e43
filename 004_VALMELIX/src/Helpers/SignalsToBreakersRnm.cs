/*
 * Holds per-column settings as bindable properties: three double times, each with its own caption
 * string. The constructor does not set the captions. SetTitlesOther builds all three from the
 * scheme type, and they stay null until it is called. Every setter stores its value through the
 * inherited Set helper.
 */
using VALMELIX.Configuration;
using VALMELIX.CommonViewModels;

namespace VALMELIX.Helpers
{
    public class SignalsToBreakersRnm : ApplicationViewModelBase
    {
        private int mColumnIndex;
        public int ColumnIndex
        {
            get => mColumnIndex;
            set => this.Set(ref mColumnIndex, value);
        }
        private string mTitle;
        public string Title
        {
            get => mTitle;
            set => this.Set(ref mTitle, value);
        }
        private string mOffTimeDelayCBText;
        public string OffTimeDelayCBText
        {
            get => mOffTimeDelayCBText;
            set => this.Set(ref mOffTimeDelayCBText, value);
        }
        private string mReturnTimeOffCBText;
        public string ReturnTimeOffCBText
        {
            get => mReturnTimeOffCBText;
            set => this.Set(ref mReturnTimeOffCBText, value);
        }

        private string mReturnTimeOnBBText;
        public string ReturnTimeOnBBText
        {
            get => mReturnTimeOnBBText;
            set => this.Set(ref mReturnTimeOnBBText, value);
        }
        private double mOffTimeDelayCB;
        public double OffTimeDelayCB
        {
            get => mOffTimeDelayCB;
            set => this.Set(ref mOffTimeDelayCB, value);
        }

        private double mReturnTimeOffCB;
        public double ReturnTimeOffCB
        {
            get => mReturnTimeOffCB;
            set => this.Set(ref mReturnTimeOffCB, value);
        }
        private double mReturnTimeOnBB;
        public double ReturnTimeOnBB
        {
            get => mReturnTimeOnBB;
            set => this.Set(ref mReturnTimeOnBB, value);
        }
        /// <summary>
        /// Under SCHEME_TYPE_2_NUM_BB, the first two captions use the BB texts numbered with the
        /// other column (index 0 gives 2, any other index gives 1). The third caption uses
        /// TimeDelayOnyBBText numbered with this column. Under any other scheme, the first two use
        /// the CB texts with no number, and the third uses ReturnTimeOnBBText with this column's
        /// number. Example: index 1 under the two-BB scheme gives the numbers 1, 1 and 2.
        /// </summary>
        public void SetTitlesOther(SchemeTypeEnum schemeType)
        {
            OffTimeDelayCBText = schemeType == SchemeTypeEnum.SCHEME_TYPE_2_NUM_BB ? string.Format(mApplicationText.OffTimeDelayBBText, mColumnIndex + 1 == 1 ? 2 : 1) : mApplicationText.OffTimeDelayCBText;
            ReturnTimeOffCBText = schemeType == SchemeTypeEnum.SCHEME_TYPE_2_NUM_BB ? string.Format(mApplicationText.ReturnTimeOffBBText, mColumnIndex + 1 == 1 ? 2 : 1) : mApplicationText.ReturnTimeOffCBText;
            ReturnTimeOnBBText = schemeType == SchemeTypeEnum.SCHEME_TYPE_2_NUM_BB ? string.Format(mApplicationText.TimeDelayOnyBBText, mColumnIndex + 1) : string.Format(mApplicationText.ReturnTimeOnBBText, mColumnIndex + 1);
        }
        public SignalsToBreakersRnm(int columnIndex) : base(null)
        {
            ColumnIndex = columnIndex;
        }
        
        /// <summary>
        /// Does nothing, so the captions change only when SetTitlesOther is called again.
        /// </summary>
        protected override void SetSupportedCulture() { }
    }
}
