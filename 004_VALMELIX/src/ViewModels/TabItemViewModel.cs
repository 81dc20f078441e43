/*
 * Tab page model that pairs a header, a user control and the control's panel view model, setting
 * that view model as the control's DataContext when built. The IsActive setter calls
 * OnUpdateIsAction after storing the value, so listeners read the new state. The protection
 * subclass works out IsActive from a VariableGroup: active only when V0 is true and at least one
 * level is checked.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace VALMELIX.ViewModels
{
    public class TabItemViewModel : ViewModelBase
    {
        private bool mIsActive;

        public Action<TabItemViewModel> OnUpdateIsAction;

        public TabItemViewModel Parent { get; set; }

        public string Header { get; }

        public UserControl Control { get; }

        public PanelViewModel ViewModel { get; }

        public int TabIndex { get; set; }

        public bool IsActive
        {
            get => mIsActive;
            set
            {
                Set(ref mIsActive, value);
                OnUpdateIsAction?.Invoke(this);
            }
        }

        public List<TabItemViewModel> ChildrenList { get; set; }

        /// <summary>
        /// Needs ChildrenList set first, and the child's view model must be a ButtonPanelViewModel
        /// or the cast throws.
        /// </summary>
        public ButtonPanelViewModel CurrentViewModel => (ButtonPanelViewModel)ChildrenList[TabIndex].ViewModel;

        public TabItemViewModel(string header)
        {
            Header = header;
        }

        public TabItemViewModel(UserControl control, PanelViewModel viewModel, string header = null)
        {
            Header = header ?? viewModel.WindowText;
            Control = control;
            Control.DataContext = viewModel;
            ViewModel = viewModel;
        }
    }

    public class TabItemProtectionViewModel : TabItemViewModel
    {
        public VariableGroup Protection;

        public void UpdateIsActive()
        {
            var isActive = Protection.GetCheckedLevelsList().Any(g => g);
            // Example: levels [false, true] with V0 true gives active, and V0 false gives inactive
            // whatever the levels are.
            IsActive = isActive && Protection.V0.Value;
        }

        public TabItemProtectionViewModel(UserControl control, PanelViewModel viewModel, VariableGroup protection, string header = null, bool isActive = false)
            : base(control, viewModel, header)
        {
            Protection = protection;
            IsActive = isActive;
            UpdateIsActive();
        }
    }
}
