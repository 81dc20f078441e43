/*
 * Code-behind for the diagnostic view, which only loads its markup in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls
{
    /// <summary>
    /// DiagnosticControl.xaml 的交互 logic
    /// </summary>
    public partial class DiagnosticControl : UserControl
    {
        public DiagnosticControl()
        {
            InitializeComponent();
        }
    }
}
