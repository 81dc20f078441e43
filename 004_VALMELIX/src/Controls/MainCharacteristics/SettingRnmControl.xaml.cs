/*
 * Code-behind for a WPF user control whose only logic is loading its XAML in the constructor; it
 * keeps no view-model field.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.MainCharacteristics;

namespace VALMELIX.Controls.MainCharacteristics
{
    /// <summary>
    /// Логика взаимодействия для SettingRnmControl.xaml
    /// </summary>
    public partial class SettingRnmControl : UserControl
    {
        public SettingRnmControl()
        {
            InitializeComponent();
        }
    }
}
