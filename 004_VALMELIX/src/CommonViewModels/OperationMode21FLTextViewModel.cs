/*
 * Pairs an OperationMode21FLEnum key with its label from the shared application text. The
 * constructor calls SetSupportedCulture after the base constructor has stored Key, so the switch
 * sees the final key.
 */
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class OperationMode21FLTextViewModel : KeyValueViewModelGeneric<OperationMode21FLEnum>
    {
        public OperationMode21FLTextViewModel(ApplicationTextViewModel appText, OperationMode21FLEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            // Three modes have labels; any other key is not assigned a Value by this method.
            switch (Key)
            {
                case OperationMode21FLEnum.ByOperation:
                    Value = mAppText.ByOperationText;
                    break;
                case OperationMode21FLEnum.ByOperationWithSwitchControl:
                    Value = mAppText.ByOperationWithSwitchControlText;
                    break;
                case OperationMode21FLEnum.BySwitchingTheSwitch:
                    Value = mAppText.BySwitchingTheSwitchText;
                    break;
            }
        }
    }
}
