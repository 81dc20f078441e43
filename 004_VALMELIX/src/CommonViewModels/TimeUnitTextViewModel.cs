namespace VALMELIX.CommonViewModels
{
    public class TimeUnitTextViewModel : UnitTextViewModel
    {
        #region Constructors

        public TimeUnitTextViewModel(ApplicationTextViewModel appText, double key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            Value = Key == 1000 ? mAppText.SecondUnitText : mAppText.MillisecondUnitText;
        }
        #endregion
    }
}
