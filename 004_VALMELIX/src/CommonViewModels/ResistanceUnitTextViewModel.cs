/*
 * Picks the resistance unit label for a scale factor and refreshes it on each culture change.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.Helpers;
using System.Windows.Media.Effects;

namespace VALMELIX.CommonViewModels
{
    public class ResistanceUnitTextViewModel : UnitTextViewModel
    {
        #region Constructors
        public ResistanceUnitTextViewModel(ApplicationTextViewModel appText, double key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // This is an exact double comparison, so only a key of exactly 1000 takes the kilo
            // label; any other value, such as 1 or 1000.5, takes the plain label.
            Value = Key == 1000 ? mAppText.ResistanceKiloUnitText : mAppText.ResistanceUnitText;
        }
        #endregion
    }
}
