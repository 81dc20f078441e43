/*
 * Maps a confirmation option number to its localized label. The label is set in the constructor
 * and again on each culture change.
 */
using CommonControlsLibrary.Helpers;

namespace VALMELIX.CommonViewModels
{
    public class ConfirmationOptionTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public ConfirmationOptionTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // Only keys 0 to 3 have text. Any other key, for example 4, assigns nothing and leaves
            // Value as it was.
            switch (Key)
            {
                case 0:
                    Value = mAppText.ConfirmationOption0Text;
                    break;
                case 1:
                    Value = mAppText.ConfirmationOption1Text;
                    break;
                case 2:
                    Value = mAppText.ConfirmationOption2Text;
                    break;
                case 3:
                    Value = mAppText.ConfirmationOption3Text;
                    break;
            }
        }
        #endregion
    }
}
