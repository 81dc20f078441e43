/*
 * Labels a power unit scale: a key of exactly 1000 selects the mega unit text, and any other value
 * selects the kilo text.
 */
namespace VALMELIX.CommonViewModels
{
    public class FullPowerUnitTextViewModel : UnitTextViewModel
    {
        public FullPowerUnitTextViewModel(ApplicationTextViewModel appText, double key) : base(appText, key)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            Value = Key == 1000 ? mAppText.FullPowerMegaUnitText : mAppText.FullPowerKiloUnitText;
        }
    }
}
