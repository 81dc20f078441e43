/*
 * Code-behind for one item of the calibration channel selection view; it only loads its markup and
 * has no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls
{
    /// <summary>
    /// Interaction logic for CalibrationChannelSelectionItemControl.xaml
    /// </summary>
    public partial class CalibrationChannelSelectionItemControl : UserControl
    {
        public CalibrationChannelSelectionItemControl()
        {
            InitializeComponent();
        }
    }
}
