/*
 * Chooses between two localized texts for Type21 keys 0 and 1.
 */
using CommonControlsLibrary.Helpers;

namespace VALMELIX.CommonViewModels
{
    public class Type21ViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        /// <summary>
        /// In this class, Value is written only by SetSupportedCulture, and this constructor body
        /// does not call it.
        /// </summary>
        public Type21ViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
        {
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // Keys other than 0 and 1 leave Value unchanged.
            switch (Key)
            {
                case 0:
                    Value = mAppText.Type21_0Text;
                    break;
                case 1:
                    Value = mAppText.Type21_1Text;
                    break;
            }
        }
        #endregion
    }
}
