using System.Windows.Controls;

namespace VALMELIX.Controls
{
    /// <summary>
    /// Редактор FBD-схемы: холст (canvas) и панель свойств выделенного блока (editorPanel).
    /// DataContext - FBDEditorViewModel.
    /// </summary>
    public partial class FBDEditorControl : UserControl
    {
        public FBDEditorControl()
        {
            InitializeComponent();
        }
    }
}
