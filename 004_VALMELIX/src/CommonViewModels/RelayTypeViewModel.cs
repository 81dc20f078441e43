using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class RelayTypeViewModel : KeyValueViewModelGeneric<RelayTypeEnum>
    {
        #region Constructors

        public RelayTypeViewModel(ApplicationTextViewModel appText, RelayTypeEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case RelayTypeEnum.Electromechanical:
                    Value = mAppText.ElectromechanicalText;
                    break;
                case RelayTypeEnum.SolidState:
                    Value = mAppText.SolidStateText;
                    break;
                case RelayTypeEnum.Configurable:
                    Value = mAppText.ConfigurableText;
                    break;
                case RelayTypeEnum.PowerSolidState:
                    Value = mAppText.PowerSolidStateText;
                    break;
            }
        }
        #endregion
    }
}
