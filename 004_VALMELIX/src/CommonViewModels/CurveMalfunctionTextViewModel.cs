/*
 * Maps a malfunction curve option number to its localized label. The constructor fills Value right
 * away, and each culture change re-reads the same option text from mAppText. The label therefore
 * follows the language without creating a new instance.
 */
using CommonControlsLibrary.Helpers;

namespace VALMELIX.CommonViewModels
{
    public class CurveMalfunctionTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public CurveMalfunctionTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            // Key n selects MalfunctionCurveOption{n}Text for n from 0 to 13, so key 7 takes
            // option 7's text. Keys outside that range match no case and leave Value unchanged.
            switch (Key)
            {
                // The cases run in key order. A new option needs both a case here and a matching
                // text property on the text source.
                case 0:
                    Value = mAppText.MalfunctionCurveOption0Text;
                    break;
                case 1:
                    Value = mAppText.MalfunctionCurveOption1Text;
                    break;
                case 2:
                    Value = mAppText.MalfunctionCurveOption2Text;
                    break;
                case 3:
                    Value = mAppText.MalfunctionCurveOption3Text;
                    break;
                case 4:
                    Value = mAppText.MalfunctionCurveOption4Text;
                    break;
                case 5:
                    Value = mAppText.MalfunctionCurveOption5Text;
                    break;
                case 6:
                    Value = mAppText.MalfunctionCurveOption6Text;
                    break;
                case 7:
                    Value = mAppText.MalfunctionCurveOption7Text;
                    break;
                case 8:
                    Value = mAppText.MalfunctionCurveOption8Text;
                    break;
                case 9:
                    Value = mAppText.MalfunctionCurveOption9Text;
                    break;
                case 10:
                    Value = mAppText.MalfunctionCurveOption10Text;
                    break;
                case 11:
                    Value = mAppText.MalfunctionCurveOption11Text;
                    break;
                case 12:
                    Value = mAppText.MalfunctionCurveOption12Text;
                    break;
                // Key 13 is the highest mapped value; 14 or any negative key falls through.
                case 13:
                    Value = mAppText.MalfunctionCurveOption13Text;
                    break;
            }
        }
        #endregion
    }
}
