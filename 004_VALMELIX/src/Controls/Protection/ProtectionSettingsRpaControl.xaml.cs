using System.Windows.Controls;

namespace VALMELIX.Controls.Protection
{
    /// <summary>
    /// Экран защит РЗА: вкладки защит (ProtectionSettingsRpaViewModel)
    /// </summary>
    public partial class ProtectionSettingsRpaControl : UserControl
    {
        public ProtectionSettingsRpaControl()
        {
            InitializeComponent();
        }
    }
}
