/*
 * Labels each display time choice with a fixed minute count plus the localized minute unit. Value
 * is set in the constructor and rebuilt on each culture change, when only the unit word changes.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class DisplayTimeTextViewModel : KeyValueViewModelGeneric<DisplayTimeEnum>
    {
        #region Constructors

        public DisplayTimeTextViewModel(ApplicationTextViewModel appText, DisplayTimeEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // The number prefix is fixed text, so Minute_20 gives "20 " followed by
            // MinuteUnitText. The same unit word is used for 1 minute and for 30 minutes.
            switch(Key)
            {
                case DisplayTimeEnum.Minute_1: 
                    Value = "1 " + mAppText.MinuteUnitText;
                    break;
                case DisplayTimeEnum.Minute_2:
                    Value = "2 " + mAppText.MinuteUnitText;
                    break;
                case DisplayTimeEnum.Minute_3:
                    Value = "3 " + mAppText.MinuteUnitText;
                    break;
                case DisplayTimeEnum.Minute_5:
                    Value = "5 " + mAppText.MinuteUnitText;
                    break;
                case DisplayTimeEnum.Minute_10:
                    Value = "10 " + mAppText.MinuteUnitText;
                    break;
                case DisplayTimeEnum.Minute_20:
                    Value = "20 " + mAppText.MinuteUnitText;
                    break;
                // Minute_30 is the last mapped choice. Any enum value without a case leaves Value
                // as it was.
                case DisplayTimeEnum.Minute_30:
                    Value = "30 " + mAppText.MinuteUnitText;
                    break;
            }
        }
        #endregion
    }
}
