using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace CommonControlsLibrary.ViewModels
{
    /// <summary>
    /// A group of radio buttons: one item of ItemsSource is checked, its index is SelectedIndex
    /// </summary>
    public class RadioButtonBoxControlViewModel : ItemBoxControlViewModel
    {
        #region Ctor ------------------------------------------------------------

        public RadioButtonBoxControlViewModel(string name, int itemCount = 2) : base(new List<object>())
        {
            this.Name = name;
            for (int i = 0; i < itemCount; i++)
            {
                ItemsSource.Add(new RadioButtonItemViewModel(i, null, i == 0) { Parent = this });
            }
            SelectedIndex = 0;
        }

        #endregion Ctor

        #region Properties ------------------------------------------------------

        public string Name { get; }

        private int mSelectedIndex = -1;
        /// <summary>
        /// Gets or sets the index of the checked item
        /// </summary>
        public int SelectedIndex
        {
            get { return this.mSelectedIndex; }
            set
            {
                if (this.Set(ref this.mSelectedIndex, value))
                {
                    for (int i = 0; i < ItemsSource.Count; i++)
                    {
                        ((RadioButtonItemViewModel)ItemsSource[i]).IsChecked = i == value;
                    }
                    SelectedItem = value >= 0 && value < ItemsSource.Count ? (RadioButtonItemViewModel)ItemsSource[value] : null;
                }
            }
        }

        /// <summary>
        /// Gets or sets the checked item
        /// </summary>
        public new RadioButtonItemViewModel SelectedItem
        {
            get { return (RadioButtonItemViewModel)base.SelectedItem; }
            set
            {
                base.SelectedItem = value;
                SelectedIndex = ItemsSource.IndexOf(value);
            }
        }

        private int mBorder = 1;
        public int Border
        {
            get { return this.mBorder; }
            set { this.Set(ref this.mBorder, value); }
        }

        private Orientation mControlOrientation = Orientation.Vertical;
        public Orientation ControlOrientation
        {
            get { return this.mControlOrientation; }
            set { this.Set(ref this.mControlOrientation, value); }
        }

        private Thickness mItemMargin;
        public Thickness ItemMargin
        {
            get { return this.mItemMargin; }
            set { this.Set(ref this.mItemMargin, value); }
        }

        #endregion Properties
    }
}
