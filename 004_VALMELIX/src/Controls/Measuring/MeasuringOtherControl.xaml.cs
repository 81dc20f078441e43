/*
 * Drives the updates of a MeasuringOtherViewModel from the view's lifecycle. A context change
 * stops the old view model and starts the new one when the view is visible, being shown starts
 * updates again, and unloading stops them. One button click is forwarded to ResetEnergy.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Measuring;

namespace VALMELIX.Controls.Measuring
{
    /// <summary>
    /// MeasuringOtherControl.xaml 的交互逻辑
    /// </summary>
    public partial class MeasuringOtherControl : UserControl
    {
        private MeasuringOtherViewModel mDataContext;

        public MeasuringOtherControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UserControl userControl = sender as UserControl;
            mDataContext?.StopUpdate();
            mDataContext = this.DataContext as MeasuringOtherViewModel;
            // A hidden view leaves the new context stopped, and IsVisibleChanged starts it once
            // the view is shown.
            if (userControl.IsVisible)
            {
                mDataContext?.StartUpdate();
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            mDataContext?.StopUpdate();
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((sender as UserControl).IsVisible)
            {
                mDataContext?.StartUpdate();
            }
        }

        private void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // Does nothing when the data context is not a MeasuringOtherViewModel.
            mDataContext?.ResetEnergy();
        }
    }
}
