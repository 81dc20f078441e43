using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class VoltageModeTextViewModel : KeyValueViewModelGeneric<VoltageModeEnum>
    {
        #region Constructors

        public VoltageModeTextViewModel(ApplicationTextViewModel appText, VoltageModeEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case VoltageModeEnum.Phase:
                    Value = mAppText.VoltageModePhaseText;
                    break;
                case VoltageModeEnum.Interphase:
                    Value = mAppText.VoltageModeInterphaseText;
                    break;
                case VoltageModeEnum.PositiveSeq:
                    Value = mAppText.VoltageModePositiveSeqText;
                    break;
            }
        }
        #endregion
    }
}
