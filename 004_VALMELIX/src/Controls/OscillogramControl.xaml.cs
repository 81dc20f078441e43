/*
 * Catches left mouse presses on tab headers before the tab switches. Keyboard focus is first moved
 * to the next element. In the TabControl named MainTabControl, if the selected tab's
 * ButtonPanelViewModel reports unsaved changes, SaveFixChange asks about them, and only a Yes or
 * No answer lets the pressed tab be selected.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls
{
    /// <summary>
    /// Логика взаимодействия для OscillogramControl.xaml
    /// </summary>
    public partial class OscillogramControl : UserControl
    {
        public OscillogramControl()
        {
            InitializeComponent();
        }

        private void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.Source is TabItem)
            {
                var traversalRequest = new TraversalRequest(FocusNavigationDirection.Next);
                if (Keyboard.FocusedElement is UIElement keyboardFocus)
                    keyboardFocus.MoveFocus(traversalRequest);

                // Stops here unless the sender is a TabItem inside a TabControl and the pressed
                // tab is not the selected one, so clicking the current tab does nothing more.
                if (!(((sender as TabItem)?.Parent as TabControl is TabControl tabControl)
                    && tabControl.SelectedItem != (TabItem)e.Source))
                {
                    return;
                }

                if (tabControl.Name == "MainTabControl")
                {
                    var item = tabControl.SelectedItem as TabItem;
                    var context = item?.DataContext as ButtonPanelViewModel;

                    if (!(context is null))
                    {
                        if(context.IsChanged)
                        {
                            var result = context.SaveFixChange(false);

                            // Yes or No selects the pressed tab here; any other result marks the
                            // event handled, so the current tab stays selected.
                            if (result == MessageBoxResult.Yes || result == MessageBoxResult.No)
                                tabControl.SelectedItem = (TabItem)e.Source;
                            else
                                e.Handled = true;
                        }
                    }
                }
            }
        }
    }
}
