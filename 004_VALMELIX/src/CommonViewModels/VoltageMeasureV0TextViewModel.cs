/*
 * Fills a V0 voltage measurement caption and its tooltip together from shared application text,
 * picking both by a coefficient from 0 to 3 on construction.
 */
namespace VALMELIX.CommonViewModels
{
    public class VoltageMeasureV0TextViewModel : UnitTextViewModelBase
    {
        public VoltageMeasureV0TextViewModel(ApplicationTextViewModel applicationText, double coefficient) : base(
            applicationText, coefficient)
        {
            SetSupportedCulture();
        }

        /// <summary>
        /// Установка переменных для заданного языка
        /// </summary>
        protected override void SetSupportedCulture()
        {
            var tempStr = "";
            // Both strings start empty, so an unmatched coefficient such as 4 or 0.5 clears
            // WindowText and ToolTip alike.
            var tempStr1 = "";
            switch (Coefficient)
            {
                case 0:
                    // For 0 the caption and the tooltip are both the zero hint text, while cases 1
                    // to 3 pair an option caption with its matching hint.
                    tempStr = mApplicationText.VoltageMeasureV0HintZeroText;
                    tempStr1 = mApplicationText.VoltageMeasureV0HintZeroText;
                    break;
                case 1:
                    tempStr = mApplicationText.VoltageMeasureV0OptionOneText;
                    tempStr1 = mApplicationText.VoltageMeasureV0HintOneText;
                    break;
                case 2:
                    tempStr = mApplicationText.VoltageMeasureV0OptionTwoText;
                    tempStr1 = mApplicationText.VoltageMeasureV0HintTwoText;
                    break;
                case 3:
                    tempStr = mApplicationText.VoltageMeasureV0OptionThreeText;
                    tempStr1 = mApplicationText.VoltageMeasureV0HintThreeText;
                    break;
            }

            WindowText = tempStr;
            ToolTip = tempStr1;
        }
    }
}
