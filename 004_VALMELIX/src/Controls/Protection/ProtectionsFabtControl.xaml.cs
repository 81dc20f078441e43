using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls.Protection
{
    /// <summary>
    /// Экран защит ФАБТ/АБТ/РНМ: группы вкладок защит (ProtectionsFabtViewModel)
    /// </summary>
    public partial class ProtectionsFabtControl : UserControl
    {
        public ProtectionsFabtControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Переход на вкладку другой группы или защиты: неприменённые изменения покидаемой защиты - применить, отменить или остаться
        /// (как MainCharacteristicsControl и OscillogramControl)
        /// </summary>
        private void TabItem_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var item = sender as TabItem;
            if (!(ItemsControl.ItemsControlFromItemContainer(item) is TabControl tabControl))
            {
                return;
            }

            var req = new TraversalRequest(FocusNavigationDirection.Next);
            if (Keyboard.FocusedElement is UIElement uie)
            {
                uie.MoveFocus(req);
            }

            if (tabControl.SelectedItem == item.DataContext || !(item.DataContext is TabItemViewModel))
            {
                return;
            }

            if (tabControl.SelectedItem is TabItemViewModel oldSelectedItem)
            {
                var buttonPanelViewModel = CurrentViewModel(oldSelectedItem);
                if (buttonPanelViewModel == null)
                {
                    return;
                }

                if (buttonPanelViewModel.IsChanged && buttonPanelViewModel.SaveFixChange(false) == MessageBoxResult.Cancel)
                {
                    e.Handled = true;
                    return;
                }

                tabControl.SelectedItem = item.DataContext;
                CurrentViewModel((TabItemViewModel)item.DataContext)?.CancelModel();
            }
        }

        // Модель вкладки: у защиты - её модель, у группы - модель выбранной в группе защиты
        private static ButtonPanelViewModel CurrentViewModel(TabItemViewModel tab)
        {
            return tab.ChildrenList != null
                ? tab.ChildrenList.ElementAtOrDefault(tab.TabIndex)?.ViewModel as ButtonPanelViewModel
                : tab.ViewModel as ButtonPanelViewModel;
        }
    }
}
