namespace VALMELIX.CommonViewModels
{
    public class ActivePowerUnitTextViewModel : UnitTextViewModel
    {
        #region Constructors

        public ActivePowerUnitTextViewModel(ApplicationTextViewModel appText, double key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            Value = Key == 1000000 ? mAppText.ActivePowerMegaUnitText : Key == 1000 ? mAppText.ActivePowerKiloUnitText : mAppText.ActivePowerUnitText;
        }
        #endregion
    }
}
