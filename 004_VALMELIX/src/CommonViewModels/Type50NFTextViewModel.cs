/*
 * Pairs a Confirmation50NFEnum key with a confirmation option label from the shared application
 * text, set in the constructor.
 */
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class Type50NFTextViewModel : KeyValueViewModelGeneric<Confirmation50NFEnum>
    {
        public Type50NFTextViewModel(ApplicationTextViewModel appText, Confirmation50NFEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case Confirmation50NFEnum.None:
                    Value = mAppText.ConfirmationOption0Text;
                    break;
                // Protection_59NF uses the option 5 text, while None shares the option 0 text with
                // Type50NTextViewModel.
                case Confirmation50NFEnum.Protection_59NF:
                    Value = mAppText.ConfirmationOption5Text;
                    break;
            }
        }
    }
}
