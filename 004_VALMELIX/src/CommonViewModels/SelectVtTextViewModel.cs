/*
 * Sets a VT selection caption from shared application text, choosing between two strings by the
 * coefficient when the object is constructed.
 */
namespace VALMELIX.CommonViewModels
{
    public class SelectVtTextViewModel : UnitTextViewModelBase
    {
        public SelectVtTextViewModel(ApplicationTextViewModel applicationText, double coefficient) : base(
            applicationText, coefficient)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            // Only a coefficient of exactly 1 gives SelectVtTwoText; values such as 0, 2 or 1.5
            // give SelectVtOneText.
            WindowText = Coefficient == 1 ? mApplicationText.SelectVtTwoText : mApplicationText.SelectVtOneText; 
        }
    }
}
