/*
 * Code-behind for the analog input field view. It only loads its XAML-defined layout in the
 * constructor and has no logic of its own.
 */
using System.Windows.Controls;
using VALMELIX.ViewModels.MainCharacteristics;

namespace VALMELIX.Controls.MainCharacteristics
{
    /// <summary>
    /// AnalogInputFieldControl.xaml 的交互逻辑
    /// </summary>
    public partial class AnalogInputFieldControl : UserControl
    {
        public AnalogInputFieldControl()
        {
            InitializeComponent();
        }
    }
}
