/*
 * Chooses between two localized level direction labels by key and refreshes the choice on each
 * culture change.
 */
using CommonControlsLibrary.Helpers;

namespace VALMELIX.CommonViewModels
{
    public class LevelDirectionTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public LevelDirectionTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // Key 1 gives LevelDirection1Text; 0 and every other key give LevelDirection0Text.
            Value = Key == 1 ? mAppText.LevelDirection1Text : mAppText.LevelDirection0Text;
        }
        #endregion
    }
}
