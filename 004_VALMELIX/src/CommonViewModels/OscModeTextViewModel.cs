using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class OscModeTextViewModel : KeyValueViewModelGeneric<OscModeEnum>
    {
        #region Constructors

        public OscModeTextViewModel(ApplicationTextViewModel appText, OscModeEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case OscModeEnum.Off:
                    Value = "";
                    break;
                case OscModeEnum.Rise:
                    Value = mAppText.OscModeRiseText;
                    break;
                case OscModeEnum.Fall:
                    Value = mAppText.OscModeFallText;
                    break;
                case OscModeEnum.RiseFall:
                    Value = mAppText.OscModeRiseFallText;
                    break;
                case OscModeEnum.Signal:
                    Value = mAppText.OscModeSignalText;
                    break;
            }
        }
        #endregion
    }
}
