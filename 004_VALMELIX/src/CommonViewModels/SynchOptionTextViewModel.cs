/*
 * Chooses the display text for a synch option from the application text source by a numeric
 * coefficient, setting it once during construction.
 */
namespace VALMELIX.CommonViewModels
{
    public class SynchOptionTextViewModel : UnitTextViewModelBase
    {
        public SynchOptionTextViewModel(ApplicationTextViewModel appText, double coefficient) : base(appText, coefficient)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            // Uses exact double comparison, so only 3, 2 and 1 get their own text; any other
            // value, such as 0 or 2.5, falls through to the option-0 text.
            WindowText = Coefficient == 3 ? mAppText.UsynchOption3Text :
                 Coefficient == 2 ? mAppText.UsynchOption2Text :
                 Coefficient == 1 ? mAppText.UsynchOption1Text :
                                    mAppText.UsynchOption0Text;
        }
    }
}
