/*
 * Makes a checkable menu entry whose checked state is the signal's DisplayOnVectorChart rather
 * than a stored flag; returning that property name lets the base handler raise IsChecked again
 * when the signal changes.
 */
namespace VALMELIX.ViewModels.VectorDiagram
{
    public class VectorMenuItemModel : ContextMenuItemModel
    {
        private readonly bool mDontProcessSelectedCharts;

        public VectorMenuItemModel(
            VectorSignal chartView,
            bool dontProcessSelectedCharts = false,
            string header = null,
            bool staysOpenOnClick = true)
            : base(chartView, header, true, staysOpenOnClick)
        {
            mDontProcessSelectedCharts = dontProcessSelectedCharts;
        }

        protected override bool GetIsChecked()
        {
            return ChartView?.DisplayOnVectorChart ?? false;
        }

        /// <summary>
        /// Overriding this drops the base exclusive-group unchecking. With no signal, the value is
        /// ignored and GetIsChecked reports false.
        /// </summary>
        protected override void SetIsChecked(bool val)
        {
            if (ChartView != null)
                ChartView.DisplayOnVectorChart = val;
        }

        protected override string GetIsCheckedPropertyName()
        {
            return nameof(VectorSignal.DisplayOnVectorChart);
        }
    }
}
