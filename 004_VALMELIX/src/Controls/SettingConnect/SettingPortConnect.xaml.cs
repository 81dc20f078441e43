/*
 * Code-behind for a WPF user control that asks its SettingPortConnectViewModel to refresh its data
 * each time the control becomes visible.
 */
using VALMELIX.ViewModels.SettingConnect;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls.SettingConnect
{
    /// <summary>
    /// SettingPortConnect.xaml 的交互逻辑
    /// </summary>
    public partial class SettingPortConnect : UserControl
    {
        public SettingPortConnect()
        {
            InitializeComponent();
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var dataContext = this.DataContext as SettingPortConnectViewModel;
            // IsVisibleChanged also fires on hiding, so this check limits the refresh to the shown
            // transition; a data context of another type is skipped.
            if ((sender as UserControl).IsVisible)
            {
                dataContext?.UpdateData();
            }
        }


        private void IPMaskedTextBox_OnValueRangeError(object sender, RoutedEventArgs e)
        {

        }
    }
}
