namespace VALMELIX.CommonViewModels
{
    public class WattHoursUnitTextViewModel : UnitTextViewModel
    {
        #region Constructors

        public WattHoursUnitTextViewModel(ApplicationTextViewModel appText, double key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            Value = Key == 1000000000000 ? mAppText.TeraWattHoursText : Key == 1000000000 ? mAppText.GigaWattHoursText : Key == 1000000 ? mAppText.MegaWattHoursText : mAppText.KiloWattHoursText;
        }
        #endregion
    }
}
