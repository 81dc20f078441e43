/*
 * Shows the protections view, passes mouse-wheel scrolling up to the parent element and runs the
 * view model's update cycle: a new data context stops the old model and starts the new one if
 * shown, becoming visible starts it, and unloading stops it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.ViewModels.Diagnostic;

namespace VALMELIX.Controls.Diagnostic
{
    /// <summary>
    /// Логика взаимодействия для DiagnosticProtectionsControl.xaml
    /// </summary>
    public partial class DiagnosticProtectionsControl : UserControl
    {
        public DiagnosticProtectionsControl()
        {
            InitializeComponent();
        }

        private void UIElement_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // While a ComboBox holds mouse capture, the wheel is left to it, so its open list
            // scrolls.
            if (Mouse.Captured is ComboBox)
            {
                return;
            }
            if (e.Handled == false)
            {
                // Marks the original event handled and re-raises a copy on the parent, so an
                // enclosing scroll area scrolls instead.
                e.Handled = true;
                var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)

                {
                    RoutedEvent = MouseWheelEvent,
                    Source = sender
                };

                var parent = ((Control)sender).Parent as UIElement;
                parent?.RaiseEvent(eventArg);
            }
        }

        #region === Поля ==========================================================================================

        private DiagnosticProtectionsViewModel mDataContext;

        #endregion

        #region ========== Функции ==============================================================================

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var userControl = sender as UserControl;
            // Stops the outgoing model first so it does not keep updating after replacement.
            mDataContext?.StopUpdate();
            mDataContext = DataContext as DiagnosticProtectionsViewModel;
            if (userControl.IsVisible)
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
            // Hiding the control alone does not stop updates; only unloading or a data context
            // change does.
            mDataContext?.StopUpdate();
        }

        #endregion
    }
}
