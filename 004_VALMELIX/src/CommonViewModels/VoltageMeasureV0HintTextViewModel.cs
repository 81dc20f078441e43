/*
 * Chooses one of four V0 voltage measurement hint strings from shared application text by a
 * coefficient from 0 to 3 and puts it in WindowText when constructed.
 */
namespace VALMELIX.CommonViewModels
{
    /// <summary>
    /// Модель всплывающей подсказки для характеристик терминала
    /// </summary>
    public class VoltageMeasureV0HintTextViewModel : UnitTextViewModelBase
    {
        public VoltageMeasureV0HintTextViewModel(ApplicationTextViewModel applicationText, double coefficient) : base(
            applicationText, coefficient)
        {
            // Runs in the constructor so that WindowText holds the chosen hint as soon as the
            // object exists.
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            // This is the default for unmatched coefficients: values such as 5, -1 or 1.5 hit no
            // case, so WindowText is set to an empty string.
            var tempStr = "";
            switch (Coefficient)
            {
                case 0:
                    tempStr = mApplicationText.VoltageMeasureV0HintZeroText;
                    break;
                case 1:
                    tempStr = mApplicationText.VoltageMeasureV0HintOneText;
                    break;
                case 2:
                    tempStr = mApplicationText.VoltageMeasureV0HintTwoText;
                    break;
                case 3:
                    tempStr = mApplicationText.VoltageMeasureV0HintThreeText;
                    break;
            }

            WindowText = tempStr;
        }
    }
}
