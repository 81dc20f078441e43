/*
 * Code-behind for a WPF user control that caches its DataContext as a SettingAbtViewModel each
 * time the DataContext changes.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.MainCharacteristics;

namespace VALMELIX.Controls.MainCharacteristics
{
    /// <summary>
    /// Логика взаимодействия для SettingAbtControl.xaml
    /// </summary>
    public partial class SettingAbtControl : UserControl
    {
        private SettingAbtViewModel mDataContext;
        public SettingAbtControl()
        {
            InitializeComponent();
        }
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The field becomes null if the new DataContext is not a SettingAbtViewModel.
            mDataContext = DataContext as SettingAbtViewModel;
        }
    }
}
