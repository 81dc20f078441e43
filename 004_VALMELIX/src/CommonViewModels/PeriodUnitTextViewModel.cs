using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class PeriodUnitTextViewModel : KeyValueViewModelGeneric<EnergyZone>
    {
        #region Constructors

        public PeriodUnitTextViewModel(ApplicationTextViewModel appText, EnergyZone key) : base(appText, key)
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        protected override void SetSupportedCulture()
        {
            switch (Key)
            {
                case EnergyZone.PerHour:
                    Value = mAppText.PeriodUnitHourText;
                    break;
                case EnergyZone.PerDay:
                    Value = mAppText.PeriodUnitDayText;
                    break;
                case EnergyZone.PerWeek:
                    Value = mAppText.PeriodUnitWeekText;
                    break;
                case EnergyZone.PerMonth:
                    Value = mAppText.PeriodUnitMonthText;
                    break;
                case EnergyZone.PerAllTime:
                    Value = mAppText.PeriodUnitAllTimeText;
                    break;
            }
        }
        #endregion
    }
}
