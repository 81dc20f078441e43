/*
 * Code-behind for the calibration factor view: it caches the CalibrationFactorViewModel whenever
 * DataContext changes, and each button handler forwards straight to a like-named method on it,
 * except that the SetManual button calls RunSetMode.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls
{
    /// <summary>
    /// Interaction logic for CalibrationFactorControl.xaml
    /// </summary>
    public partial class CalibrationFactorControl : UserControl
    {
        private CalibrationFactorViewModel mDataContext;

        public CalibrationFactorControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Cached as null when the DataContext is not a CalibrationFactorViewModel, which turns
            // every button on this view into a no-op.
            mDataContext = this.DataContext as CalibrationFactorViewModel;
        }

        private void RunManualMode_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.RunManualMode();
        }

        private void SetManual_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.RunSetMode();
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.Back();
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.Save();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.Cancel();
        }
    }
}
