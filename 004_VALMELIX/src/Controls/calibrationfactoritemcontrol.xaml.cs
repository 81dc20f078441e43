/*
 * Code-behind for a single calibration factor item; it loads its markup and adds no behaviour of
 * its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls
{
    /// <summary>
    /// Interaction logic for CalibrationFactorItemControl.xaml
    /// </summary>
    public partial class CalibrationFactorItemControl : UserControl
    {
        public CalibrationFactorItemControl()
        {
            InitializeComponent();
        }
    }
}
