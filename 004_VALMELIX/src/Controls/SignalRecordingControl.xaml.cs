/*
 * Code-behind for a signal recording user control; its constructor only loads the XAML.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls
{
    /// <summary>
    /// Логика взаимодействия для SignalRecordingControl.xaml
    /// </summary>
    public partial class SignalRecordingControl : UserControl
    {
        public SignalRecordingControl()
        {
            InitializeComponent();
        }
    }
}
