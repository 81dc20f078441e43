using System.Windows.Controls;

namespace VALMELIX.Controls.FbdEditor
{
    /// <summary>
    /// Редактор положения блока или вершины (X2, Y2).
    /// </summary>
    public partial class LocationEditor : UserControl
    {
        public LocationEditor()
        {
            InitializeComponent();
        }
    }
}
