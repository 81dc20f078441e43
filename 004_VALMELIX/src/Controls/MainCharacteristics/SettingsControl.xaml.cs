/*
 * Starts and stops updates on the SettingsControlViewModel held as DataContext, following the
 * control's lifecycle. On a context change the previous model is stopped before the new one is
 * cached, and the new one is started only if the control is visible. Becoming visible starts it
 * again, and unloading stops it.
 */
using VALMELIX.ViewModels.MainCharacteristics;
using VALMELIX.ViewModels.Protection.Rpa;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls.MainCharacteristics
{
    /// <summary>
    /// Логика взаимодействия для SettingsControl.xaml
    /// </summary>
    public partial class SettingsControl : UserControl
    {
        /// <summary>
        /// Null when DataContext is not a SettingsControlViewModel, so every call on it goes
        /// through the null check.
        /// </summary>
        SettingsControlViewModel mDataContext;
        public SettingsControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var control = sender as UserControl;
                
            // Stopping the old model first keeps it from running after it is replaced.
            mDataContext?.StopUpdate();
            mDataContext = (this.DataContext as SettingsControlViewModel);
            if (control.IsVisible)
            {
                mDataContext?.StartUpdate();
            }

        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((sender as UserControl).IsVisible)
            {
                mDataContext?.StartUpdate();
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            mDataContext?.StopUpdate();
        }
    }
}
