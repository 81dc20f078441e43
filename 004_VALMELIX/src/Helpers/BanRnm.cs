/*
 * Holds the settings of one column as bindable properties: a column index, a title and two double
 * delays, one for operations and one for return. Every setter stores its value through the
 * inherited Set helper. Only ColumnIndex is filled by the constructor, so Title stays null and
 * both delays stay zero until they are assigned.
 */
using VALMELIX.CommonViewModels;

namespace VALMELIX.Helpers
{
    public class BanRnm : ApplicationViewModelBase
    {
        private int mColumnIndex;
        public int ColumnIndex
        {
            get => mColumnIndex;
            set => this.Set(ref mColumnIndex, value);
        }
        private string mTitle;
        public string Title
        {
            get => mTitle;
            set => this.Set(ref mTitle, value);
        }
        private double mTimeDelayOperations;
        public double TimeDelayOperations
        {
            get => mTimeDelayOperations;
            set => this.Set(ref mTimeDelayOperations, value);
        }
        private double mTimeDelayReturn;
        public double TimeDelayReturn
        {
            get => mTimeDelayReturn;
            set => this.Set(ref mTimeDelayReturn, value);
        }
        public BanRnm(int columnIndex) : base(null)
        {
            ColumnIndex = columnIndex;
        }
        
        protected override void SetSupportedCulture() { }
    }
}
