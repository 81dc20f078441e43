/*
 * Shows a numeric key as its own text and rebuilds it on each culture change.
 */
using CommonControlsLibrary.Helpers;

namespace VALMELIX.CommonViewModels
{
    public class CoefficientTextViewModel : UnitTextViewModel
    {
        #region Constructors
        public CoefficientTextViewModel(ApplicationTextViewModel appText, double key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // double.ToString() formats with the current thread culture, so 0.5 may read "0,5"
            // under a culture that uses a comma as decimal separator.
            Value = Key.ToString();
        }
        #endregion
    }
}
