/*
 * Maps each LED mode to its localized label and refreshes it on each culture change.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class LedModeTextViewModel : KeyValueViewModelGeneric<LedModeEnum>
    {
        #region Constructors
        public LedModeTextViewModel(ApplicationTextViewModel appText, LedModeEnum key) : base(appText, key) 
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // Values outside the four cases leave Value unchanged.
            switch(Key)
            { 
                // Off maps to an empty string in every culture, so no label text is shown for it.
                case LedModeEnum.Off:
                    Value = "";
                    break;
                case LedModeEnum.Checked:
                    Value = mAppText.LedModeCheckedText;
                    break;
                case LedModeEnum.Latch:
                    Value = mAppText.LedModeLatchText;
                    break;
                case LedModeEnum.Pulse:
                    Value = mAppText.LedModePulseText;
                    break;
            }
        }
        #endregion
    }
}
