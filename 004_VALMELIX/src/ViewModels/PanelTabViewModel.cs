/*
 * Tabbed panel base that holds one TabItemViewModel per page and treats the page at TabIndex as
 * current. Closing asks only that page, while unloading visits every page.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.ViewModels
{
    public abstract class PanelTabViewModel : PanelViewModel
    {
        private int mTabIndex;

        public List<TabItemViewModel> TabItems { get; } = new List<TabItemViewModel>();

        /// <summary>
        /// Unlike the button variant, no cast is needed; an index outside TabItems throws.
        /// </summary>
        public PanelViewModel CurrentViewModel => TabItems[TabIndex].ViewModel;

        public int TabIndex
        {
            get => mTabIndex;
            set { Set(ref mTabIndex, value); }
        }

        protected PanelTabViewModel(Window win, ConfigurationFileViewModel document)
        : base(win, document)
        { }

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
