using System.Windows.Controls;

namespace VALMELIX.Controls.FbdEditor
{
    /// <summary>
    /// Редактор задержки отключения таймера TOF.
    /// </summary>
    public partial class HoldTimeEditor : UserControl
    {
        public HoldTimeEditor()
        {
            InitializeComponent();
        }
    }
}
