/*
 * Code-behind for the control matrix view; the constructor only loads the markup, and no event
 * handlers are defined here.
 */
using VALMELIX.Helpers;
using VALMELIX.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls
{
    /// <summary>
    /// ControlMatrixControl.xaml 的交互 logic
    /// </summary>
    public partial class ControlMatrixControl : UserControl
    {
        public ControlMatrixControl()
        {
            InitializeComponent();
        }
    }
}
