using System.Windows.Controls;

namespace VALMELIX.Controls
{
    /// <summary>
    /// Настройки дисплея терминала (SettingDisplayViewModel)
    /// </summary>
    public partial class SettingDisplayControl : UserControl
    {
        public SettingDisplayControl()
        {
            InitializeComponent();
        }
    }
}
