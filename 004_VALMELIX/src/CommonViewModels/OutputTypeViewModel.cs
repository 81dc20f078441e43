using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class OutputTypeViewModel : KeyValueViewModelGeneric<OutputTypeEnum>
    {
        #region Constructors

        public OutputTypeViewModel(ApplicationTextViewModel appText, OutputTypeEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case OutputTypeEnum.Source:
                    Value = mAppText.SourceText;
                    break;
                case OutputTypeEnum.Pulse:
                    Value = mAppText.PulseText;
                    break;
                case OutputTypeEnum.Latch:
                    Value = mAppText.LatchText;
                    break;
                case OutputTypeEnum.PulseWithInterruption:
                    Value = mAppText.PulseWithInterruptionText;
                    break;
            }
        }
        #endregion
    }
}
