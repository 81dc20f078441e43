namespace VALMELIX.CommonViewModels
{
    public class ReactivePowerUnitTextViewModel : UnitTextViewModel
    {
        #region Constructors

        public ReactivePowerUnitTextViewModel(ApplicationTextViewModel appText, double key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            Value = Key == 1000000 ? mAppText.ReactivePowerMegaUnitText : Key == 1000 ? mAppText.ReactivePowerKiloUnitText : mAppText.ReactivePowerUnitText;
        }
        #endregion
    }
}
