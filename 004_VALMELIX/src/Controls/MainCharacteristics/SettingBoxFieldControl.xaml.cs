/*
 * Code-behind for a WPF user control that caches its DataContext as a SettingBoxFieldViewModel
 * whenever the DataContext changes.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.MainCharacteristics;

namespace VALMELIX.Controls.MainCharacteristics
{
    /// <summary>
    /// Логика взаимодействия для SettingBoxFieldControl.xaml
    /// </summary>
    public partial class SettingBoxFieldControl : UserControl
    {
        private SettingBoxFieldViewModel mDataContext;
        public SettingBoxFieldControl()
        {
            InitializeComponent();
        }
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The as cast yields null for any other DataContext type, including when the
            // DataContext is cleared.
            mDataContext = DataContext as SettingBoxFieldViewModel;
        }
    }
}
