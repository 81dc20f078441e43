/*
 * Guards tab switching in the protocol configuration view by intercepting a preview mouse-down on
 * a tab item. Before leaving the current tab, its ButtonPanelViewModel may ask whether to save
 * unsaved changes, and a Cancel answer blocks the switch. Otherwise the handler selects the
 * clicked tab itself and calls CancelModel on that tab's view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.ViewModels;
using VALMELIX.ViewModels.SettingConnect;

namespace VALMELIX.Controls.SettingConnect
{
    /// <summary>
    /// ConfigurationProtocolControl.xaml 的交互逻辑
    /// </summary>
    public partial class ConfigurationProtocolControl : UserControl
    {
        private ConfigurationProtocolViewModel mDataContext;

        public ConfigurationProtocolControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as ConfigurationProtocolViewModel;
        }

        private void TabItem_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TabItem tabItem = e.Source as TabItem;
            if (tabItem != null)
            {
                // Moving keyboard focus away first lets a text box that is being edited lose
                // focus, so its pending binding update can reach the view model before IsChanged
                // is read.
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(request);
                }
                TabControl tabControl = (sender as TabItem)?.Parent as TabControl;
                if (tabControl == null)
                {
                    return;
                }
                // Clicking the tab that is already selected changes nothing and leaves the event
                // unhandled.
                if (tabControl.SelectedItem == tabItem)
                {
                    return;
                }

                //离开之前判断是否需要保存修改的数据
                TabItem selectedTabItem = tabControl.SelectedItem as TabItem;
                if (selectedTabItem == null)
                {
                    return;
                }
                if (!(selectedTabItem.DataContext is ButtonPanelViewModel buttonPanelViewModel))
                {
                    return;
                }

                if (buttonPanelViewModel.IsChanged)
                {
                    if (buttonPanelViewModel.SaveFixChange(false) == MessageBoxResult.Cancel)
                    {
                        // Marking the preview event handled stops the TabControl's own mouse
                        // handling from selecting the clicked tab, so the user stays on the tab
                        // with unsaved data.
                        e.Handled = true;
                        return;
                    }
                }

                // The selection is set here by hand so that it happens only after the save prompt
                // has passed.
                tabControl.SelectedItem = tabItem;

                //取消修改所有要显示的数据
                ButtonPanelViewModel buttonPanel = tabItem.DataContext as ButtonPanelViewModel;
                if (buttonPanel != null)
                {
                    buttonPanel.CancelModel();
                }
            }
        }
    }
}
