/*
 * Builds a cycle count label from a fixed number and a localized word.
 */
using CommonControlsLibrary.Helpers;

namespace VALMELIX.CommonViewModels
{
    public class CycleCountTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public CycleCountTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // Key 1 yields "2 " plus the plural text. Every other key, including 0, yields "1 "
            // plus the singular text.
            Value = Key == 1 ? "2 " + mAppText.CyclesText : "1 " + mAppText.CycleText;
        }
        #endregion
    }
}
