using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class VoltageSourceTextViewModel : KeyValueViewModelGeneric<VoltageSourceEnum>
    {
        #region Constructors

        public VoltageSourceTextViewModel(ApplicationTextViewModel appText, VoltageSourceEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case VoltageSourceEnum.BBVT:
                    Value = mAppText.VoltageSourceBBVTText;
                    break;
                case VoltageSourceEnum.CLVT:
                    Value = mAppText.VoltageSourceCLVTText;
                    break;
            }
        }
        #endregion
    }
}
