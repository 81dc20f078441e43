using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class WindingGroupTextViewModel : KeyValueViewModelGeneric<WindingGroupEnum>
    {
        #region Constructors

        public WindingGroupTextViewModel(ApplicationTextViewModel appText, WindingGroupEnum key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case WindingGroupEnum.NoSelect:
                    Value = mAppText.NotUsedText;
                    break;
                case WindingGroupEnum.Y_Y:
                    Value = mAppText.WindingGroupYText + "/" + mAppText.WindingGroupYText;
                    break;
                case WindingGroupEnum.Y_Yn:
                    Value = mAppText.WindingGroupYText + "/" + mAppText.WindingGroupYnText;
                    break;
            }
        }
        #endregion
    }
}
