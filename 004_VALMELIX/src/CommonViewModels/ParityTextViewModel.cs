using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class ParityTextViewModel : KeyValueViewModelGeneric<ParityEnum>
    {
        #region Constructors

        public ParityTextViewModel(ApplicationTextViewModel appText, ParityEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case ParityEnum.None:
                    Value = mAppText.ParityNoneText;
                    break;
                case ParityEnum.Odd:
                    Value = mAppText.ParityOddText;
                    break;
                case ParityEnum.Even:
                    Value = mAppText.ParityEvenText;
                    break;
            }
        }
        #endregion
    }
}
