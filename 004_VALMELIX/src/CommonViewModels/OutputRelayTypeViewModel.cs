/*
 * Maps the numeric coefficient passed to the base class to the relay-type label taken from the
 * shared application text, and sets it as the window text.
 */
namespace VALMELIX.CommonViewModels
{
    public class OutputRelayTypeViewModel : UnitTextViewModelBase
    {
        public OutputRelayTypeViewModel(ApplicationTextViewModel appText, double coefficient) : base(appText, coefficient) { }

        protected override void SetSupportedCulture()
        {
            string wndText = "";

            if (Coefficient == 0)
            {
                wndText = mAppText.ElectromechanicalText;
            }
            else
            {
                switch (Coefficient)
                {
                    case 1d:
                        wndText = mAppText.SolidStateText;
                        break;

                    case 2d:
                        wndText = mAppText.ConfigurableText;
                        break;
                }
            }
            // Coefficients other than 0, 1 or 2, such as 3 or 0.5, match no case, so WindowText
            // becomes an empty string.
            WindowText = wndText;
        }
    }
}
