/*
 * Tabbed button panel that sends saving, closing and the changed check to the selected tab page,
 * while unloading the view model of every page. The selected page is TabItems[TabIndex], and its
 * view model must be a ButtonPanelViewModel or the cast fails.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.ViewModels
{
    public abstract class ButtonPanelTabViewModel : ButtonPanelViewModel
    {
        private int mTabIndex;

        public List<TabItemViewModel> TabItems { get; } = new List<TabItemViewModel>();

        /// <summary>
        /// Throws if TabIndex is outside TabItems, for example index 0 on an empty list.
        /// </summary>
        public virtual ButtonPanelViewModel CurrentViewModel => (ButtonPanelViewModel)TabItems[TabIndex].ViewModel;


        /// <summary>
        /// Only the selected tab is asked; changes held by other tabs are not counted here.
        /// </summary>
        public override bool IsChanged => CurrentViewModel.IsChanged;

        public int TabIndex
        {
            get => mTabIndex;
            set { Set(ref mTabIndex, value); }
        }

        protected ButtonPanelTabViewModel(Window win, ConfigurationFileViewModel document)
            : base(win, document)
        { }

        public override MessageBoxResult SaveFixChange(bool isCloseWindow = false)
        {
            return CurrentViewModel.SaveFixChange(isCloseWindow);
        }

        public override bool TryClose()
        {
            return CurrentViewModel.TryClose();
        }

        public override void Unload()
        {
            foreach (var it in TabItems)
            {
                it.ViewModel.Unload();
            }
        }
    }
}
