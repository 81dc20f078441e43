/*
 * Builds the cycle-count label: a coefficient of exactly 1 gives "2" with the plural text, and any
 * other coefficient gives "1" with the singular text.
 */
namespace VALMELIX.CommonViewModels
{
	public class CountCyclesTextViewModel : UnitTextViewModelBase
	{
		public CountCyclesTextViewModel(ApplicationTextViewModel applicationText, double coefficient) : base(applicationText, coefficient)
		{
			SetSupportedCulture();
		}

		protected override void SetSupportedCulture()
		{
			WindowText = Coefficient == 1 ? "2 " + mAppText.CyclesText : "1 " + mAppText.CycleText;
		}
	}
}
