/*
 * Applies the same save-before-leaving check to the main settings TabControl, whose items are
 * TabItemViewModel objects rather than TabItems. The clicked tab's DataContext identifies its
 * item, and the selected item's Control supplies the ButtonPanelViewModel that is asked to save.
 * After the switch, the new item's ViewModel is reset through CancelModel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls.SettingConnect
{
    /// <summary>
    /// SettingsConnectControl.xaml 的交互逻辑
    /// </summary>
    public partial class SettingsConnectControl : UserControl
    {
        public SettingsConnectControl()
        {
            InitializeComponent();
        }

        private void TabItem_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TabItem tabItem = e.Source as TabItem;
            if (tabItem != null)
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }

                // SelectedItem holds the bound view model, so the clicked tab is matched by its
                // DataContext and not by the TabItem itself.
                if (MainTabControl.SelectedItem == tabItem.DataContext)
                {
                    return;
                }

                //离开之前判断是否需要保存修改的数据
                TabItemViewModel selectedTabItem = MainTabControl.SelectedItem as TabItemViewModel;
                if (selectedTabItem == null)
                {
                    return;
                }
                // The unsaved-change state is read from the DataContext of the selected item's
                // Control, while the reset below goes through the item's ViewModel property.
                ButtonPanelViewModel buttonPanelViewModel = selectedTabItem.Control.DataContext as ButtonPanelViewModel;
                if (buttonPanelViewModel == null)
                {
                    return;
                }

                if (buttonPanelViewModel.IsChanged)
                {
                    if (buttonPanelViewModel.SaveFixChange(false) == MessageBoxResult.Cancel)
                    {
                        // Handling the preview event keeps the TabControl from selecting the
                        // clicked tab when the user cancels the save prompt.
                        e.Handled = true;
                        return;
                    }
                }

                MainTabControl.SelectedItem = tabItem.DataContext;

                //取消修改所有要显示的数据
                TabItemViewModel tabItemViewModel = MainTabControl.SelectedItem as TabItemViewModel;
                if (tabItemViewModel != null)
                {
                    ButtonPanelViewModel buttonPanel = tabItemViewModel.ViewModel as ButtonPanelViewModel;
                    buttonPanel?.CancelModel();
                }
            }
        }
    }
}
