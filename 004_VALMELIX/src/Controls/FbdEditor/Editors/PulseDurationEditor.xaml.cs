using System.Windows.Controls;

namespace VALMELIX.Controls.FbdEditor
{
    /// <summary>
    /// Редактор длительности импульса (IVariablePulseDuration).
    /// </summary>
    public partial class PulseDurationEditor : UserControl
    {
        public PulseDurationEditor()
        {
            InitializeComponent();
        }
    }
}
