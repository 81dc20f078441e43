/*
 * Code-behind for the calibration channel selection view: it keeps a typed reference to its
 * CalibrationChannelSelectionViewModel and forwards the Next and Cancel button clicks to it as
 * StartCalibrate and CancelCalibrate.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls
{
    /// <summary>
    /// Interaction logic for CalibrationChannelSelectionControl.xaml
    /// </summary>
    public partial class CalibrationChannelSelectionControl : UserControl
    {
        private CalibrationChannelSelectionViewModel mDataContext;

        public CalibrationChannelSelectionControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The as-cast yields null for any other DataContext type, so both click handlers then
            // do nothing.
            mDataContext = this.DataContext as CalibrationChannelSelectionViewModel;
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.StartCalibrate();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.CancelCalibrate();
        }
    }
}
