using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class ApplicationTypeTextViewModel : KeyValueViewModelGeneric<ApplicationTypeEnum>
    {
        #region Constructors

        public ApplicationTypeTextViewModel(ApplicationTextViewModel appText, ApplicationTypeEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case ApplicationTypeEnum.Undefined:
                    Value = mAppText.UndefinedText;
                    break;
                case ApplicationTypeEnum.Fabt:
                    Value = mAppText.ApplicationTypeFabtText;
                    break;
                case ApplicationTypeEnum.Rpa:
                    Value = mAppText.ApplicationTypeRpaText;
                    break;
                case ApplicationTypeEnum.Abt:
                    Value = mAppText.ApplicationTypeAbtText;
                    break;
            }
        }
        #endregion
    }
}
