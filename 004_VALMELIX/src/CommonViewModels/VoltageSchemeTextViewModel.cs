using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class VoltageSchemeTextViewModel : KeyValueViewModelGeneric<VoltageSchemeEnum>
    {
        #region Constructors

        public VoltageSchemeTextViewModel(ApplicationTextViewModel appText, VoltageSchemeEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case VoltageSchemeEnum._3Uph:
                    Value = mAppText.VoltageScheme3UphText;
                    break;
                case VoltageSchemeEnum._3Ul:
                    Value = mAppText.VoltageScheme3UlText;
                    break;
                case VoltageSchemeEnum._2Ul:
                    Value = mAppText.VoltageScheme2UlText;
                    break;
                case VoltageSchemeEnum._Ul:
                    Value = mAppText.VoltageSchemeUlText;
                    break;
            }
        }
        #endregion
    }
}
