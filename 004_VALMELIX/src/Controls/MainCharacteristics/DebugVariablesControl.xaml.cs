/*
 * Code-behind for a WPF user control that starts and stops a DebugVariablesViewModel's updates.
 * The DataContextChanged, IsVisibleChanged and Unloaded handlers share the cached mDataContext
 * field.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.MainCharacteristics;

namespace VALMELIX.Controls.MainCharacteristics
{
    /// <summary>
    /// Логика взаимодействия для DebugVariablesControl.xaml
    /// </summary>
    public partial class DebugVariablesControl : UserControl
    {
        private DebugVariablesViewModel mDataContext;
        public DebugVariablesControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var uc = sender as UserControl;
            // The old model is stopped before it is replaced, and the new one starts immediately
            // only if the control is visible; otherwise IsVisibleChanged starts it later.
            mDataContext?.StopUpdate();
            mDataContext = DataContext as DebugVariablesViewModel;
            if (uc.IsVisible)
            {
                mDataContext?.StartUpdate();
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            mDataContext?.StopUpdate();
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only the change to visible is handled, so hiding the control leaves updates running
            // until Unloaded or a DataContext change.
            if ((sender as UserControl).IsVisible)
            {
                mDataContext?.StartUpdate();
            }
        }
    }
}
