/*
 * A WPF user control whose constructor only loads the content declared in its XAML markup.
 */
using System.Windows.Controls;

namespace VALMELIX.Controls.CustomControl
{
    /// <summary>
    /// Логика взаимодействия для LoadingSpinnerControl.xaml
    /// </summary>
    public partial class LoadingSpinnerControl : UserControl
    {
        public LoadingSpinnerControl()
        {
            // Loads the elements declared in XAML; without this call the control shows nothing.
            InitializeComponent();
        }
    }
}
