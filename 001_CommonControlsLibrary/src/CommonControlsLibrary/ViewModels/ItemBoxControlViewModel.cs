using CommonControlsLibrary.Helpers;
using System.Collections.Generic;

namespace CommonControlsLibrary.ViewModels
{
    /// <summary>
    /// Base of the controls that show a labelled list of items
    /// </summary>
    public class ItemBoxControlViewModel : ViewModelBase
    {
        #region Ctor ------------------------------------------------------------

        public ItemBoxControlViewModel(List<object> items, string label = null, double labelWidth = double.NaN)
        {
            this.mItemsSource = items;
            this.mLabel = label;
            this.mLabelWidth = labelWidth;
        }

        #endregion Ctor

        #region Properties ------------------------------------------------------

        private List<object> mItemsSource;
        /// <summary>
        /// Gets or sets the items
        /// </summary>
        public List<object> ItemsSource
        {
            get { return this.mItemsSource; }
            set { this.Set(ref this.mItemsSource, value); }
        }

        private object mSelectedItem;
        /// <summary>
        /// Gets or sets the selected item
        /// </summary>
        public object SelectedItem
        {
            get { return this.mSelectedItem; }
            set { this.Set(ref this.mSelectedItem, value); }
        }

        private string mLabel;
        /// <summary>
        /// Gets or sets the label
        /// </summary>
        public string Label
        {
            get { return this.mLabel; }
            set { this.Set(ref this.mLabel, value); }
        }

        private double mLabelWidth;
        /// <summary>
        /// Gets or sets the label width
        /// </summary>
        public double LabelWidth
        {
            get { return this.mLabelWidth; }
            set { this.Set(ref this.mLabelWidth, value); }
        }

        #endregion Properties
    }
}
