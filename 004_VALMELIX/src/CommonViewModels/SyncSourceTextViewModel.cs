/*
 * Labels each sync source with a localized template filled with a number from 1 to 4. BBVT keys
 * use one template and CLVT keys use the other. The label is rebuilt whenever the culture changes.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class SyncSourceTextViewModel : KeyValueViewModelGeneric<SyncSourceEnum>
    {
        #region Constructors

        public SyncSourceTextViewModel(ApplicationTextViewModel appText, SyncSourceEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // Both templates must be present, because string.Format throws on a null format. While
            // either one is null, no case runs and Value keeps its earlier content.
            if(mAppText.SyncSourceBBVTText != null && mAppText.SyncSourceCLVTText != null)
            {
                // In each case, {0} receives the number from the key's B suffix and {1} receives
                // an empty string. So BBVT_B3 yields the BBVT template with 3 in place of {0}, and
                // anything at {1} renders as nothing.
                switch(Key)
                {
                    case SyncSourceEnum.BBVT_B1:
                        Value = string.Format(mAppText.SyncSourceBBVTText, 1, "");
                        break;
                    case SyncSourceEnum.CLVT_B1:
                        Value = string.Format(mAppText.SyncSourceCLVTText, 1, "");
                        break;
                    case SyncSourceEnum.BBVT_B2:
                        Value = string.Format(mAppText.SyncSourceBBVTText, 2, "");
                        break;
                    case SyncSourceEnum.CLVT_B2:
                        Value = string.Format(mAppText.SyncSourceCLVTText, 2, "");
                        break;
                    case SyncSourceEnum.BBVT_B3:
                        Value = string.Format(mAppText.SyncSourceBBVTText, 3, "");
                        break;
                    case SyncSourceEnum.CLVT_B3:
                        Value = string.Format(mAppText.SyncSourceCLVTText, 3, "");
                        break;
                    case SyncSourceEnum.BBVT_B4:
                        Value = string.Format(mAppText.SyncSourceBBVTText, 4, "");
                        break;
                    case SyncSourceEnum.CLVT_B4:
                        Value = string.Format(mAppText.SyncSourceCLVTText, 4, "");
                        break;
                }
            }
        }
        #endregion
    }
}
