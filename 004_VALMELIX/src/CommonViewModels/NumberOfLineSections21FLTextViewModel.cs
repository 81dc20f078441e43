/*
 * Turns a NumberOfLineSectionsEnum key into the section count shown to the user. Unlike the other
 * label view models, the text is a fixed digit rather than text from the application text.
 */
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class NumberOfLineSections21FLTextViewModel : KeyValueViewModelGeneric<NumberOfLineSectionsEnum>
    {
        public NumberOfLineSections21FLTextViewModel(ApplicationTextViewModel appText, NumberOfLineSectionsEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                // OneSection shows "1" and ThreeSections shows "3"; other keys get no Value from
                // this switch.
                case NumberOfLineSectionsEnum.OneSection:
                    Value = "1";
                    break;
                case NumberOfLineSectionsEnum.TwoSections:
                    Value = "2";
                    break;
                case NumberOfLineSectionsEnum.ThreeSections:
                    Value = "3";
                    break;
            }
        }
    }
}
