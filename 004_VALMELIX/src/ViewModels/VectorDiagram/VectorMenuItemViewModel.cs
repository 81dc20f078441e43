/*
 * Ties a context menu item's checked state to its VectorSignal's DisplayOnVectorChart flag. With
 * no signal, the item reads as unchecked and changes to the checked state are ignored. The base
 * constructor always receives true as its third argument.
 */
namespace VALMELIX.ViewModels.VectorDiagram
{
	public class VectorMenuItemViewModel : ContextMenuItemViewModel
	{
		public VectorMenuItemViewModel(VectorSignal chartView, string header = null, bool staysOpenOnClick = true)
			: base(chartView, header, true, staysOpenOnClick)
		{ }

		protected override bool GetIsChecked() => ChartView?.DisplayOnVectorChart ?? false;

		protected override void SetIsChecked(bool val)
		{
			if (ChartView != null)
				ChartView.DisplayOnVectorChart = val;
		}

		protected override string GetIsCheckedPropertyName() => nameof(VectorSignal.DisplayOnVectorChart);
	}
}
