namespace VALMELIX.CommonViewModels
{
    public class TripLogicTextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public TripLogicTextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case 0:
                    Value = mAppText.TripLogicOneText;
                    break;
                case 1:
                    Value = mAppText.TripLogicTwoText;
                    break;
            }
        }
        #endregion
    }
}
