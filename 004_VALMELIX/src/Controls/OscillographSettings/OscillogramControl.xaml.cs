/*
 * Guards tab switching in MainTabControl. A left press on a tab first moves keyboard focus to the
 * next element. If the current tab's panel model reports unsaved changes, SaveFixChange(false) is
 * asked; a Cancel answer keeps the current tab. Otherwise the clicked tab is selected in code, and
 * CancelModel is called on its model.
 */
using VALMELIX.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace VALMELIX.Controls.OscillographSettings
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

        private void TabItem_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var item = e.Source as TabItem;
            if (item == null)
            {
                return;
            }

            var req = new TraversalRequest(FocusNavigationDirection.Next);
            if (Keyboard.FocusedElement is UIElement uie)
            {
                uie.MoveFocus(req);
            }

            // Pressing the tab already shown needs no save check.
            if (MainTabControl.SelectedItem == item.DataContext)
            {
                return;
            }

            // Returning here without setting Handled lets the press fall through to the TabItem's
            // default handling.
            if (!(item.DataContext is TabItemViewModel))
            {
                return;
            }

            if (MainTabControl.SelectedItem is TabItemViewModel oldSelectedItem)
            {
                if (!(oldSelectedItem.Control.DataContext is ButtonPanelViewModel buttonPanelViewModel))
                {
                    return;
                }

                if (buttonPanelViewModel.IsChanged && buttonPanelViewModel.SaveFixChange(false) == MessageBoxResult.Cancel)
                {
                    // Handling the tunneling preview event keeps the TabItem from receiving the
                    // press, so the selection stays on the tab with unsaved changes.
                    e.Handled = true;
                    return;
                }

                MainTabControl.SelectedItem = item.DataContext;
                if (MainTabControl.SelectedItem is TabItemViewModel tabItem)
                {
                    (tabItem.ViewModel as ButtonPanelViewModel)?.CancelModel();
                }
            }
        }
    }
}
