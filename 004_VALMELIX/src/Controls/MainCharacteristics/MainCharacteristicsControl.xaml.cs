/*
 * Code-behind for the tab host that controls switching between tabs. A click on a tab first moves
 * keyboard focus away from the focused element. If the current tab's view model has unsaved
 * changes, SaveFixChange is called and the switch can be cancelled. Otherwise the clicked tab is
 * selected in code and its view model is reset with CancelModel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls.MainCharacteristics
{
    /// <summary>
    /// Логика взаимодействия для MainCharacteristicsControl.xaml
    /// </summary>
    public partial class MainCharacteristicsControl : UserControl
    {
        public MainCharacteristicsControl()
        {
            InitializeComponent();
        }

        private void TabItem_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.Source is TabItem tabItem)
            {
                var focusNavigationDirection = FocusNavigationDirection.Next;
                var traversalRequest = new TraversalRequest(focusNavigationDirection);

                // Gets the element with keyboard focus.
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;

                // Change keyboard focus.
                if (elementWithFocus != null)
                {
                    // Moving focus to the next element makes the focused editor lose focus, so a
                    // pending edit can reach its source before IsChanged is read.
                    elementWithFocus.MoveFocus(traversalRequest);
                }

                // Clicking the tab that is already selected does nothing further.
                if (MainTabControl.SelectedItem == tabItem.DataContext)
                {
                    return;
                }

                if (MainTabControl.SelectedItem is TabItemViewModel tab)
                {
                    if (tab.Control.DataContext is ButtonPanelViewModel mainmodel)
                    {
                        if (mainmodel.IsChanged)
                        {
                            // A Cancel result marks the click handled, so the TabControl does not
                            // switch and the current tab stays selected.
                            if (mainmodel.SaveFixChange(false) == MessageBoxResult.Cancel)
                            {
                                e.Handled = true;
                                return;
                            }
                        }

                        // Selection is set here in code. If the current tab's control does not
                        // have a ButtonPanelViewModel DataContext, the click is left unhandled and
                        // the TabControl switches tabs on its own without CancelModel.
                        MainTabControl.SelectedItem = tabItem.DataContext;
                        if (MainTabControl.SelectedItem is TabItemViewModel mytab)
                        {
                            (mytab.ViewModel as ButtonPanelViewModel)?.CancelModel();
                        }

                    }
                }
            }
        }
    }
}
