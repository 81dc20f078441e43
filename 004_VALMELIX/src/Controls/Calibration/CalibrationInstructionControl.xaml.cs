/*
 * Code-behind that forwards the Back, Apply and Cancel button clicks of a calibration instruction
 * view to the CalibrationInstructionViewModel that is its current data context. It caches that
 * view model each time the data context changes.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Calibration;

namespace VALMELIX.Controls.Calibration
{
    /// <summary>
    /// CalibrationInstructionControl.xaml 的交互逻辑
    /// </summary>
    public partial class CalibrationInstructionControl : UserControl
    {
        private CalibrationInstructionViewModel mDataContext;

        public CalibrationInstructionControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The as-cast leaves the field null when the new context is another type, so the click
            // handlers below then do nothing.
            mDataContext = this.DataContext as CalibrationInstructionViewModel;
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.Back();
        }

        private void Apply_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.Apply();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.Cancel();
        }
    }
}
