using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class CtTypeTextViewModel : KeyValueViewModelGeneric<CtTypeEnum>
    {
        #region Constructors

        public CtTypeTextViewModel(ApplicationTextViewModel appText, CtTypeEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case CtTypeEnum.CT:
                    Value = mAppText.CtTypeCTText;
                    break;
                case CtTypeEnum.RC:
                    Value = mAppText.CtTypeRCText;
                    break;
                case CtTypeEnum.CT_IPM:
                    Value = mAppText.CtTypeCT_IPMText;
                    break;
                case CtTypeEnum.RC_IPM:
                    Value = mAppText.CtTypeRC_IPMText;
                    break;
            }
        }
        #endregion
    }
}
