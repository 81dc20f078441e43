/*
 * Code-behind for a WPF user control that caches its DataContext as a ControlTTViewModel whenever
 * the DataContext changes.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.MainCharacteristics;

namespace VALMELIX.Controls.MainCharacteristics
{
    /// <summary>
    /// Логика взаимодействия для ControlTTControl.xaml
    /// </summary>
    public partial class ControlTTControl : UserControl
    {
        private ControlTTViewModel mDataContext;
        public ControlTTControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The as cast leaves the field null when the new DataContext is of another type.
            mDataContext = DataContext as ControlTTViewModel;
        }
    }
}
