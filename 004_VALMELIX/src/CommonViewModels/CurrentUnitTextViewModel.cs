/*
 * Picks the ampere unit label for a scale factor and refreshes it on each culture change.
 */
using CommonControlsLibrary.Helpers;

namespace VALMELIX.CommonViewModels
{
    public class CurrentUnitTextViewModel : UnitTextViewModel
    {
        #region Constructors
        public CurrentUnitTextViewModel(ApplicationTextViewModel appText, double key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // This is an exact double comparison, so only a key of exactly 1000 gets the kilo
            // label; 1 or 999.9 gets the plain label.
            Value = Key == 1000 ? mAppText.AmpereKiloUnitText : mAppText.AmpereUnitText;
        }
        #endregion
    }
}
