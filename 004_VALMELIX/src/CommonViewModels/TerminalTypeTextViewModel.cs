/*
 * Labels each terminal type with the localized MirText followed by a fixed model number. Only the
 * MirText part changes on a culture change.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class TerminalTypeTextViewModel : KeyValueViewModelGeneric<TerminalTypeEnum>
    {
        #region Constructors

        public TerminalTypeTextViewModel(ApplicationTextViewModel appText, TerminalTypeEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // The number suffix is literal text with a leading space, so Type200 gives MirText
            // plus " 200". Enum values without a case leave Value unchanged.
            switch(Key)
            {
                case TerminalTypeEnum.Type50:
                    Value = mAppText.MirText + " 50";
                    break;
                case TerminalTypeEnum.Type100:
                    Value = mAppText.MirText + " 100";
                    break;
                case TerminalTypeEnum.Type200:
                    Value = mAppText.MirText + " 200";
                    break;
                case TerminalTypeEnum.Type300:
                    Value = mAppText.MirText + " 300";
                    break;
                // Type04 keeps its leading zero because the suffix is a string, giving " 04".
                case TerminalTypeEnum.Type04:
                    Value = mAppText.MirText + " 04";
                    break;
            }
        }
        #endregion
    }
}
