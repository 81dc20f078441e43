/*
 * Code-behind for the measuring view. It only loads the XAML layout in its constructor and has no
 * handlers of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls.Measuring
{
    /// <summary>
    /// MeasuringControl.xaml 的交互逻辑
    /// </summary>
    public partial class MeasuringControl : UserControl
    {
        public MeasuringControl()
        {
            InitializeComponent();
        }
    }
}
