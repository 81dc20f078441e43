/*
 * Chooses between two localized neutral ground type labels by key and refreshes the choice on each
 * culture change.
 */
using CommonControlsLibrary.Helpers;

namespace VALMELIX.CommonViewModels
{
    public class NeutralGroundTypeTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public NeutralGroundTypeTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // Key 1 maps to option 1; every other key, not only 0, maps to option 0.
            Value = Key == 1 ? mAppText.NeutralGroundTypeOption1Text : mAppText.NeutralGroundTypeOption0Text;
        }
        #endregion
    }
}
