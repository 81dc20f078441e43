using System.Windows.Controls;

namespace VALMELIX.Controls.Protection
{
    /// <summary>
    /// Экран защит ФАБТ/АБТ/РНМ: группы вкладок защит (ProtectionsFabtViewModel)
    /// </summary>
    public partial class ProtectionsFabtControl : UserControl
    {
        public ProtectionsFabtControl()
        {
            InitializeComponent();
        }
    }
}
