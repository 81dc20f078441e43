namespace VALMELIX.CommonViewModels
{
    public class MeasuringI0TextViewModel : KeyValueViewModelGeneric<int>
    {
        #region Constructors

        public MeasuringI0TextViewModel(ApplicationTextViewModel appText, int key) : base(appText, key)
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
                    Value = mAppText.MeasuringI0OneText;
                    break;
                case 1:
                    Value = mAppText.MeasuringI0TwoText;
                    break;
            }
        }
        #endregion
    }
}
