using System.Windows.Controls;

namespace VALMELIX.Controls.FbdEditor
{
    /// <summary>
    /// Редактор числа входов логического элемента.
    /// </summary>
    public partial class InputCountEditor : UserControl
    {
        public InputCountEditor()
        {
            InitializeComponent();
        }
    }
}
