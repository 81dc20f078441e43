/*
 * Code-behind for a signal categories control whose constructor only loads the control's
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace VALMELIX.Controls.OscillographSettings
{
    /// <summary>
    /// Логика взаимодействия для CategoriesSignalsControl.xaml
    /// </summary>
    public partial class CategoriesSignalsControl : UserControl
    {
        public CategoriesSignalsControl()
        {
            InitializeComponent();
        }
    }
}
