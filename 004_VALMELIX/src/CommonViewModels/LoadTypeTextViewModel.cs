/*
 * Chooses between two localized load type labels by key and refreshes the choice on each culture
 * change.
 */
using CommonControlsLibrary.Helpers;

namespace VALMELIX.CommonViewModels
{
    public class LoadTypeTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public LoadTypeTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // Only key 1 selects option 1; any other key, such as 0 or 5, selects option 0.
            Value = Key == 1 ? mAppText.LoadTypeOption1Text : mAppText.LoadTypeOption0Text;
        }
        #endregion
    }
}
