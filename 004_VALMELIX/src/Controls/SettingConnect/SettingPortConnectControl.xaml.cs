/*
 * Code-behind for the port connection settings view. It only loads its XAML layout in the
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls.SettingConnect
{
    /// <summary>
    /// SettingPortConnectControl.xaml 的交互逻辑
    /// </summary>
    public partial class SettingPortConnectControl : UserControl
    {
        public SettingPortConnectControl()
        {
            InitializeComponent();
        }
    }
}
