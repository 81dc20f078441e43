using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class SchemeTypeTextViewModel : KeyValueViewModelGeneric<SchemeTypeEnum>
    {
        #region Constructors

        public SchemeTypeTextViewModel(ApplicationTextViewModel appText, SchemeTypeEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case SchemeTypeEnum.Undefined:
                    Value = mAppText.UndefinedText;
                    break;
                case SchemeTypeEnum.Rpa1:
                    Value = "1";
                    break;
                case SchemeTypeEnum.Fabt1:
                    Value = "1";
                    break;
                case SchemeTypeEnum.Fabt2:
                    Value = "2";
                    break;
                case SchemeTypeEnum.Fabt3:
                    Value = "3";
                    break;
                case SchemeTypeEnum.Rpa2:
                    Value = "2";
                    break;
                case SchemeTypeEnum.Rpa3:
                    Value = "3";
                    break;
                case SchemeTypeEnum.Rpa4:
                    Value = "4";
                    break;
                case SchemeTypeEnum.Rpa5:
                    Value = "5";
                    break;
                case SchemeTypeEnum.Abt1:
                    Value = "1";
                    break;
                case SchemeTypeEnum.Abt2:
                    Value = "2";
                    break;
                case SchemeTypeEnum.Abt3:
                    Value = "3";
                    break;
            }
        }
        #endregion
    }
}
