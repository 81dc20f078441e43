using System.Windows.Controls;

namespace VALMELIX.Controls.FbdEditor
{
    /// <summary>
    /// Редактор имени переменной логического входа/выхода.
    /// </summary>
    public partial class VariableNameEditor : UserControl
    {
        public VariableNameEditor()
        {
            InitializeComponent();
        }
    }
}
