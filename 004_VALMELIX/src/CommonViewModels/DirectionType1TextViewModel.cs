/*
 * Chooses between two localized direction labels by key and refreshes the choice on each culture
 * change.
 */
using CommonControlsLibrary.Helpers;

namespace VALMELIX.CommonViewModels
{
    public class DirectionType1TextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public DirectionType1TextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // Only key 1 selects option 1; 0, 2 or any other key falls to option 0.
            Value = Key == 1 ? mAppText.DirectionType1Option1Text : mAppText.DirectionType1Option0Text;
        }
        #endregion
    }
}
