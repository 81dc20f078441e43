/*
 * Maps a coefficient from 0 to 3 onto one of four TN scheme option strings from shared application
 * text and stores it as the window caption, filled once on construction.
 */
namespace VALMELIX.CommonViewModels
{
    public class TNSchemeOptionTextViewModel : UnitTextViewModelBase
    {
        public TNSchemeOptionTextViewModel(ApplicationTextViewModel applicationText, double coefficient) : base(
            applicationText, coefficient)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            // This stays empty when the coefficient matches no case, such as 4 or 2.5, so
            // WindowText becomes an empty string.
            var tempStr = "";
            switch (Coefficient)
            {
                case 0:
                    tempStr = mApplicationText.TNSchemeOptionZeroText;
                    break;
                case 1:
                    tempStr = mApplicationText.TNSchemeOptionOneText;
                    break;
                case 2:
                    tempStr = mApplicationText.TNSchemeOptionTwoText;
                    break;
                case 3:
                    tempStr = mApplicationText.TNSchemeOptionThreeText;
                    break;
            }

            WindowText = tempStr;
        }
    }
}
