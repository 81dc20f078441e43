/*
 * Code-behind for a WPF user control that refreshes its SynchronizationTimeViewModel whenever the
 * control becomes visible and passes button clicks to the model's Synchronize method.
 */
using VALMELIX.Models;
using VALMELIX.ViewModels.SettingConnect;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls.SettingConnect
{
    /// <summary>
    /// SynchronizationTime.xaml 的交互逻辑
    /// </summary>
    public partial class SynchronizationTime : UserControl
    {
        public SynchronizationTime()
        {
            InitializeComponent();
        }
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var dataContext = this.DataContext as SynchronizationTimeViewModel;
            // Only the transition to visible triggers a refresh, and hiding the control leaves the
            // model untouched.
            if ((sender as UserControl).IsVisible)
            {
                dataContext?.UpdateData();
            }
        }

        /// <summary>
        /// A data context of another type makes the click do nothing.
        /// </summary>
        private void Synchronize_OnClick(object sender, RoutedEventArgs e)
        {
            (this.DataContext as SynchronizationTimeViewModel)?.Synchronize();
        }
    }
}
