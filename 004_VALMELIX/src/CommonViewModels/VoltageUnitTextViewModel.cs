namespace VALMELIX.CommonViewModels
{
    public class VoltageUnitTextViewModel : UnitTextViewModel
    {
        #region Constructors

        public VoltageUnitTextViewModel(ApplicationTextViewModel appText, double key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            Value = Key == 1000 ? mAppText.VoltKiloUnitText : mAppText.VoltUnitText;
        }
        #endregion
    }
}
