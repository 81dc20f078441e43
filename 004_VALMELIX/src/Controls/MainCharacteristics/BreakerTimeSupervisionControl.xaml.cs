/*
 * Ties the updates of a BreakerTimeSupervisionViewModel to this view. A data-context change stops
 * the old view model and starts the new one, becoming visible starts it, and unloading stops it.
 * Two buttons forward their clicks to the view model.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.MainCharacteristics;

namespace VALMELIX.Controls.MainCharacteristics
{
    /// <summary>
    /// BreakerTimeSupervisionControl.xaml 的交互逻辑
    /// </summary>
    public partial class BreakerTimeSupervisionControl : UserControl
    {
        private BreakerTimeSupervisionViewModel mDataContext;

        public BreakerTimeSupervisionControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UserControl userControl = sender as UserControl;
            // The previous view model is stopped before the field is overwritten, because after
            // that this view holds no reference to it and a replaced context would keep its
            // updates running.
            mDataContext?.StopUpdate();
            mDataContext = this.DataContext as BreakerTimeSupervisionViewModel;
            // While the view is hidden, the new context is left stopped until IsVisibleChanged
            // reports that the view is shown.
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

        private void ResetTheRealTime_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.ResetTheRealTime();
        }

        private void CalculationOutputCircuitsTime_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.CalculationOutputCircuitsTime();
        }
    }
}
