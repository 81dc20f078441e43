using System.Windows.Controls;

namespace VALMELIX.Controls.FbdEditor
{
    /// <summary>
    /// Редактор задержки включения таймера TON.
    /// </summary>
    public partial class DelayTimeEditor : UserControl
    {
        public DelayTimeEditor()
        {
            InitializeComponent();
        }
    }
}
