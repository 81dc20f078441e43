/*
 * Maps a switching time option number to its localized label. The label is set in the constructor
 * and again on each culture change.
 */
using CommonControlsLibrary.Helpers;

namespace VALMELIX.CommonViewModels
{
    public class SwitchingTimeTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public SwitchingTimeTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // Keys 0, 1 and 2 each pick their own option text. A key such as 3 or -1 matches no
            // case and leaves Value unchanged.
            switch (Key)
            {
                case 0:
                    Value = mAppText.SwitchingTimeOption0Text;
                    break;
                case 1:
                    Value = mAppText.SwitchingTimeOption1Text;
                    break;
                case 2:
                    Value = mAppText.SwitchingTimeOption2Text;
                    break;
            }
        }
        #endregion
    }
}
