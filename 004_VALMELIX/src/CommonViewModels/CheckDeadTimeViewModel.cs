/*
 * Pairs a CheckDeadTimeEnum key with its label from the shared application text; Value is set
 * during construction, once the base has stored Key.
 */
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class CheckDeadTimeViewModel : KeyValueViewModelGeneric<CheckDeadTimeEnum>
    {
        public CheckDeadTimeViewModel(ApplicationTextViewModel appText, CheckDeadTimeEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case CheckDeadTimeEnum.Missing:
                    Value = mAppText.MissingText;
                    break;
                // MinTime maps to MinimalTimeText; an unlisted key is not assigned a Value here.
                case CheckDeadTimeEnum.MinTime:
                    Value = mAppText.MinimalTimeText;
                    break;
                case CheckDeadTimeEnum.FixedTime:
                    Value = mAppText.FixedTimeText;
                    break;
            }
        }
    }
}
