/*
 * Starts and stops updates on a MeasuringBaseViewModel in step with the view. On a data-context
 * change the old view model is stopped and the new one is started if the view is visible. Becoming
 * visible starts updates, and unloading stops them.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Measuring;

namespace VALMELIX.Controls.Measuring
{
    /// <summary>
    /// MeasuringBaseControl.xaml 的交互逻辑
    /// </summary>
    public partial class MeasuringBaseControl : UserControl
    {
        private MeasuringBaseViewModel mDataContext;

        public MeasuringBaseControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UserControl userControl = sender as UserControl;
            // StopUpdate is called before the field is reassigned because this is the last point
            // at which the old context can be reached.
            mDataContext?.StopUpdate();
            mDataContext = this.DataContext as MeasuringBaseViewModel;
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
    }
}
