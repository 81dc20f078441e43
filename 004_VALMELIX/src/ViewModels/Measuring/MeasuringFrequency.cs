/*
 * Holds a bindable title and frequency reading as display strings for a measurement view. Both
 * setters go through the base Set helper so bound views see changes, and Visibility starts as
 * Visible.
 */
using VALMELIX.CommonViewModels;
using System.Windows;

namespace VALMELIX.ViewModels.Measuring
{
    public class MeasuringFrequency : ApplicationViewModelBase
    {
        public Visibility Visibility { get; set; } = Visibility.Visible;

        #region Title property

        private string mTitle;

        public string Title
        {
            get { return mTitle; }
            set { Set(ref mTitle, value); }
        }
        #endregion

        #region F property

        private string mF;

        public string F
        {
            get { return mF; }
            set { Set(ref mF, value); }
        }
        #endregion

        public MeasuringFrequency(string title) : base() => Title = title;

        protected override void SetSupportedCulture() { }
    }
}
