/*
 * Pairs a Conformation50NEnum key with a confirmation option label from the shared application
 * text, set in the constructor.
 */
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class Type50NTextViewModel : KeyValueViewModelGeneric<Conformation50NEnum>
    {
        public Type50NTextViewModel(ApplicationTextViewModel appText, Conformation50NEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case Conformation50NEnum.None:
                    Value = mAppText.ConfirmationOption0Text;
                    break;
                // Protection_59N uses the option 4 text; None uses the same option 0 text as
                // Type50NFTextViewModel.
                case Conformation50NEnum.Protection_59N:
                    Value = mAppText.ConfirmationOption4Text;
                    break;
            }
        }
    }
}
