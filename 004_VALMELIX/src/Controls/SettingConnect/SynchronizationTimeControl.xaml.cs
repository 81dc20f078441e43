/*
 * Code-behind for the time synchronization view. Its one button calls Synchronize when the data
 * context is a SynchronizationTimeViewModel and does nothing otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.SettingConnect;

namespace VALMELIX.Controls.SettingConnect
{
    /// <summary>
    /// SynchronizationTimeControl.xaml 的交互逻辑
    /// </summary>
    public partial class SynchronizationTimeControl : UserControl
    {
        public SynchronizationTimeControl()
        {
            InitializeComponent();
        }

        private void Synchronize_OnClick(object sender, RoutedEventArgs e)
        {
            (DataContext as SynchronizationTimeViewModel)?.Synchronize();
        }
    }
}
