using System.Windows.Controls;

namespace VALMELIX.Controls.FbdEditor
{
    /// <summary>
    /// Редактор инверсии выхода логического элемента.
    /// </summary>
    public partial class InvertibleOutputEditor : UserControl
    {
        public InvertibleOutputEditor()
        {
            InitializeComponent();
        }
    }
}
