/*
 * Pairs a ResetBlockEnum key with its label from the shared application text, setting Value during
 * construction.
 */
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class ResetBlockViewModel : KeyValueViewModelGeneric<ResetBlockEnum>
    {
        public ResetBlockViewModel(ApplicationTextViewModel appText, ResetBlockEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case ResetBlockEnum.Manual:
                    Value = mAppText.ManualText;
                    break;
                case ResetBlockEnum.ByTime:
                    Value = mAppText.ByTimeText;
                    break;
                // ManualOrByTime has its own text rather than a combination of the two labels
                // above; unlisted keys get no Value.
                case ResetBlockEnum.ManualOrByTime:
                    Value = mAppText.ManualOrByTimeText;
                    break;
            }
        }
    }
}
