/*
 * Code-behind for an oscillograph settings control whose constructor only loads the control's
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace VALMELIX.Controls.OscillographSettings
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
