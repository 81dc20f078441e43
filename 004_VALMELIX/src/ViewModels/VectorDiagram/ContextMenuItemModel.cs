/*
 * Models one context-menu entry that may be tied to a VectorSignal. Its header can follow the
 * signal's Name, its checked state is stored locally or redirected by subclasses, and a
 * caller-supplied predicate gives IsMarked. Checking an exclusive item unchecks the rest of its
 * group, and signal property changes are raised again as IsChecked, Header or IsMarked
 * notifications.
 */
using CommonControlsLibrary.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace VALMELIX.ViewModels.VectorDiagram
{
    public class ContextMenuItemModel : ViewModelBase
    {
        private bool mIsChecked;

        public string Header { get; private set; }

        private readonly Func<VectorSignal, bool> mGetIsMarked;

        public readonly VectorSignal ChartView;

        public bool IsCheckable { get; private set; }

        public bool StaysOpenOnClick { get; private set; }

        /// <summary>
        /// The setter raises IsChecked even when the value is unchanged, after SetIsChecked has
        /// done its work.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return GetIsChecked();
            }
            set
            {
                SetIsChecked(value);
                RaisePropertyChanged("IsChecked");
            }
        }

        protected virtual bool GetIsChecked()
        {
            return mIsChecked;
        }

        protected virtual void SetIsChecked(bool val)
        {
            mIsChecked = val;
            // Only checking touches the group, not unchecking. Other members are cleared through
            // their own IsChecked setter, so subclass storage and notifications apply to them.
            if (mIsChecked && IsExclusive && GroupItems != null)
                foreach (var item in GroupItems)
                    if (item != this)
                        item.IsChecked = false;
        }

        public bool IsMarked
        {
            get
            {
                return mGetIsMarked != null && mGetIsMarked(ChartView);
            }
        }

        public IEnumerable<ContextMenuItemModel> GroupItems;
        public bool IsExclusive;

        /// <summary>
        /// Name of the signal property that mirrors IsChecked; null here means no signal change
        /// maps to IsChecked.
        /// </summary>
        protected virtual string GetIsCheckedPropertyName()
        {
            return null;
        }

        private readonly bool mUsingChartViewHeader;

        public List<ContextMenuItemModel> MenuItems { get; set; }

        public List<DashMenuItemViewModel> DashMenuItemsList { get; set; }

        public ContextMenuItemModel(
            VectorSignal chartView,
            string header = null,
            bool isCheckable = false,
            bool staysOpenOnClick = false,
            Func<VectorSignal, bool> fGetIsMarked = null)
        {
            IsCheckable = isCheckable;
            StaysOpenOnClick = staysOpenOnClick;
            ChartView = chartView;
            // The header follows the signal only when a signal is given and no header is passed;
            // an explicit header stays fixed.
            mUsingChartViewHeader = ChartView != null && header == null;
            Header = mUsingChartViewHeader ? ChartView.Name : header;
            mGetIsMarked = fGetIsMarked;
            if (ChartView != null)
                ChartView.PropertyChanged += ChartView_PropertyChanged;
        }

        private void ChartView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var isCheckedPropertyName = GetIsCheckedPropertyName();
            // IsChecked and Header are alternative branches, while IsMarked is raised on every
            // signal change whenever a predicate exists.
            if (!string.IsNullOrWhiteSpace(isCheckedPropertyName) && e.PropertyName == isCheckedPropertyName)
                RaisePropertyChanged(nameof(IsChecked));
            else if (mUsingChartViewHeader && e.PropertyName == nameof(Header))
                RaisePropertyChanged(nameof(Header));
            if (mGetIsMarked != null)
                RaisePropertyChanged(nameof(IsMarked));
        }
    }
}
