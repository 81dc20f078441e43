/*
 * Pairs one ActiveSettingsGroupEnum key with its label from the shared application text. The
 * constructor fills Value once the base constructor has stored Key and the text source.
 */
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class ActiveSettingsGroupTextViewModel : KeyValueViewModelGeneric<ActiveSettingsGroupEnum>
    {
        public ActiveSettingsGroupTextViewModel(ApplicationTextViewModel appText, ActiveSettingsGroupEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case ActiveSettingsGroupEnum.A:
                    Value = mAppText.GroupAText;
                    break;
                case ActiveSettingsGroupEnum.B:
                    Value = mAppText.GroupBText;
                    break;
                // RDI takes ByInputText and NDI takes SCADAText; any key outside these four cases
                // is not assigned a Value by this method.
                case ActiveSettingsGroupEnum.RDI:
                    Value = mAppText.ByInputText;
                    break;
                case ActiveSettingsGroupEnum.NDI:
                    Value = mAppText.SCADAText;
                    break;
            }
        }
    }
}
