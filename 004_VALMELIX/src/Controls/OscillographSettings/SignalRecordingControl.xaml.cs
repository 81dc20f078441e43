/*
 * WPF user control whose code-behind only loads its XAML-declared content and adds no behavior.
 */
using System.Windows.Controls;

namespace VALMELIX.Controls.OscillographSettings
{
    /// <summary>
    /// Логика взаимодействия для SignalRecordingControl.xaml
    /// </summary>
    public partial class SignalRecordingControl : UserControl
    {
        public SignalRecordingControl()
        {
            // Builds the XAML-defined elements; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
