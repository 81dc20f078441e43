using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class VoltageV0TextViewModel : KeyValueViewModelGeneric<VoltageV0Enum>
    {
        #region Constructors

        public VoltageV0TextViewModel(ApplicationTextViewModel appText, VoltageV0Enum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case VoltageV0Enum.None:
                    Value = mAppText.VoltageMeasureV0NoneText;
                    break;
                case VoltageV0Enum.Meas3:
                    Value = mAppText.VoltageMeasureV0Meas3Text;
                    break;
                case VoltageV0Enum.Calc:
                    Value = mAppText.VoltageMeasureV0CalcText;
                    break;
                case VoltageV0Enum.MeasV3:
                    Value = mAppText.VoltageMeasureV0MeasV3Text;
                    break;
            }
        }
        #endregion
    }
}
