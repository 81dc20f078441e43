/*
 * Code-behind for a settings user control whose constructor only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls
{
    /// <summary>
    /// Логика взаимодействия для OscilSettingsControl.xaml
    /// </summary>
    public partial class OscilSettingsControl : UserControl
    {
        public OscilSettingsControl()
        {
            InitializeComponent();
        }
    }
}
