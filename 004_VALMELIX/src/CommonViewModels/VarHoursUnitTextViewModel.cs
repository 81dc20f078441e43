namespace VALMELIX.CommonViewModels
{
    public class VarHoursUnitTextViewModel : UnitTextViewModel
    {
        #region Constructors

        public VarHoursUnitTextViewModel(ApplicationTextViewModel appText, double key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            Value = Key == 1000000000000 ? mAppText.TeraVarHoursText : Key == 1000000000 ? mAppText.GigaVarHoursText : Key == 1000000 ? mAppText.MegaVarHoursText : mAppText.KiloVarHoursText;
        }
        #endregion
    }
}
