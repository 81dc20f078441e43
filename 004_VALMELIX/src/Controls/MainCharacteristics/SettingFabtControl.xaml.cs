/*
 * Code-behind for a WPF user control that caches its DataContext as a SettingFabtViewModel
 * whenever the DataContext changes.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.MainCharacteristics;

namespace VALMELIX.Controls.MainCharacteristics
{
    /// <summary>
    /// Логика взаимодействия для SettingFabtControl.xaml
    /// </summary>
    public partial class SettingFabtControl : UserControl
    {
        private SettingFabtViewModel mDataContext;
        public SettingFabtControl()
        {
            InitializeComponent();
        }
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The field is null whenever the DataContext is not a SettingFabtViewModel.
            mDataContext = DataContext as SettingFabtViewModel;
        }
    }
}
