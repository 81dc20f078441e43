/*
 * View models for the entries of a vector diagram's context menu, and for dash-style entries. An
 * item can be checkable, and when it is exclusive within its group, checking it unchecks the
 * others in that group. An item built on a signal takes its header from the signal's name unless
 * it is given one. It listens to the signal and passes changes on as IsChecked, Header or IsMarked
 * notifications, so bound menus refresh. Dash items hold a dash pattern and a stroke colour, and
 * setting the colour builds a matching brush.
 */
using CommonControlsLibrary.Helpers;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace VALMELIX.ViewModels.VectorDiagram
{
    public class ContextMenuItemViewModel : ViewModelBase
    {
        private bool mIsChecked;
        private readonly Func<VectorSignal, bool> mGetIsMarked;

        public readonly VectorSignal ChartView;
        public IEnumerable<ContextMenuItemViewModel> GroupItems;
        public bool IsExclusive;
        /// <summary>
        /// True only when a signal was given without a header, so that the signal's Header change
        /// notifications are passed on for this item.
        /// </summary>
        private readonly bool mUsingChartViewHeader;

        public string Header { get; private set; }

        public bool IsCheckable { get; private set; }
        public bool StaysOpenOnClick { get; private set; }
        public bool IsChecked
        {
            get => GetIsChecked();
            set
            {
                SetIsChecked(value);
                RaisePropertyChanged("IsChecked");
            }
        }

        protected virtual bool GetIsChecked() { return mIsChecked; }

        protected virtual void SetIsChecked(bool val)
        {
            mIsChecked = val;
            // Exclusivity applies only when turning an item on. Unchecking the others goes through
            // their own setters, which do not cascade, because the value is false. Example: in a
            // group A, B, C with B checked, checking A clears B and C, and each raises IsChecked.
            // The group may contain this item, hence the skip.
            if (mIsChecked && IsExclusive && GroupItems != null)
            {
                foreach (var item in GroupItems)
                {
                    if (item != this)
                    {
                        item.IsChecked = false;
                    }
                }
            }
        }

        /// <summary>
        /// False when no predicate was supplied. Otherwise the predicate runs against ChartView on
        /// every read.
        /// </summary>
        public bool IsMarked => mGetIsMarked != null && mGetIsMarked.Invoke(ChartView);

        /// <summary>
        /// Returning null here means no signal property maps to IsChecked. Derived items can
        /// override this to name one.
        /// </summary>
        protected virtual string GetIsCheckedPropertyName() => null;

        public List<ContextMenuItemViewModel> MenuItems { get; set; }
        public List<DashMenuItemViewModel> DashMenuItemsList { get; set; }

        public ContextMenuItemViewModel(VectorSignal chartView, string header = null, bool isCheckable = false, bool staysOpenOnClick = false, Func<VectorSignal, bool> fGetIsMarked = null)
        {
            IsCheckable = isCheckable;
            StaysOpenOnClick = staysOpenOnClick;
            ChartView = chartView;
            mUsingChartViewHeader = ChartView != null && header == null;
            Header = mUsingChartViewHeader ? ChartView.Name : header;
            mGetIsMarked = fGetIsMarked;

            if (ChartView != null)
            {
                // The signal keeps a reference to this item through the handler for as long as the
                // signal exists.
                ChartView.PropertyChanged += ChartView_PropertyChanged;
            }
        }

        private void ChartView_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var name = GetIsCheckedPropertyName();
            // A match on the IsChecked property takes priority over Header because of the else.
            // IsMarked is raised on every signal change whenever a predicate exists, since any
            // property may affect it.
            if (!string.IsNullOrWhiteSpace(name) && e.PropertyName == name)
            {
                RaisePropertyChanged("IsChecked");
            }
            else if (mUsingChartViewHeader && e.PropertyName == "Header")
            {
                RaisePropertyChanged("Header");
            }

            if (mGetIsMarked != null)
            {
                RaisePropertyChanged("IsMarked");
            }
        }
    }

    public class DashMenuItemViewModel : ViewModelBase
    {
        private bool mIsChecked;

        public IEnumerable<DashMenuItemViewModel> GroupItems;
        public bool IsExclusive;

        public bool IsCheckable { get; private set; }
        public bool IsChecked
        {
            get => GetIsChecked();
            set
            {
                SetIsChecked(value);
                RaisePropertyChanged("IsChecked");
            }
        }

        protected virtual bool GetIsChecked() => mIsChecked;

        /// <summary>
        /// Same exclusivity rule as the context menu items: only turning an item on clears its
        /// peers.
        /// </summary>
        protected virtual void SetIsChecked(bool val)
        {
            mIsChecked = val;
            if (mIsChecked && IsExclusive && GroupItems != null)
            {
                foreach (var item in GroupItems)
                {
                    if (item != this)
                    {
                        item.IsChecked = false;
                    }
                }
            }
        }

        private DoubleCollection mDashArray;
        public DoubleCollection DashArray 
        {
            get => mDashArray;
            set => Set(ref mDashArray, value);
        }

        private Brush mStroke;
        public Brush Stroke
        {
            get => mStroke;
            set => Set(ref mStroke, value);
        }

        private Color mStrokeColor;
        public Color StrokeColor 
        {
            get => mStrokeColor;
            set
            {
                // The brush is rebuilt only when Set reports that the colour actually changed.
                if (Set(ref mStrokeColor, value))
                    Stroke = new SolidColorBrush(value);
            }
        }

        private int mIndex;

        public int Index
        {
            get => mIndex;
            set => Set(ref mIndex, value);
        }

        public DashMenuItemViewModel(bool isCheckable = false, DoubleCollection dashArray = null, Color strokeColor = default)
        {
            IsCheckable = isCheckable;
            // Both values go through the property setters, so the StrokeColor setter decides
            // whether Stroke is created.
            DashArray = dashArray;
            StrokeColor = strokeColor;
        }
    }
}
