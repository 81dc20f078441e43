using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class VtTypeTextViewModel : KeyValueViewModelGeneric<VtTypeEnum>
    {
        #region Constructors

        public VtTypeTextViewModel(ApplicationTextViewModel appText, VtTypeEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case VtTypeEnum.VT:
                    Value = mAppText.VtTypeVTText;
                    break;
                case VtTypeEnum.CD:
                    Value = mAppText.VtTypeCDText;
                    break;
                case VtTypeEnum.CC_RR_IPM:
                    Value = mAppText.VtTypeCC_RR_IPMText;
                    break;
                case VtTypeEnum.CR_IPM:
                    Value = mAppText.VtTypeCR_IPMText;
                    break;
                case VtTypeEnum.Network:
                    Value = mAppText.VtTypeNetwork;
                    break;
            }
        }
        #endregion
    }
}
