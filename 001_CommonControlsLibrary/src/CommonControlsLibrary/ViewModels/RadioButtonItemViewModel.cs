/*
 * Holds one option of a radio-button box: its display text, a key object, a visibility and a
 * checked flag. Checking an item pushes it into its parent box view model as the selected item, so
 * the parent learns of a selection without watching each item.
 */
using CommonControlsLibrary.Helpers;
using System.Windows;

namespace CommonControlsLibrary.ViewModels
{
    public class RadioButtonItemViewModel : ViewModelBase
    {
        /// <summary>
        /// Must be assigned after construction for checks to reach the box; while it is null,
        /// checking changes only this item.
        /// </summary>
        public RadioButtonBoxControlViewModel Parent;
        #region Properties
        private string mText;
        public string Text
        {
            get => mText; set
            {
                
                Set(ref mText, value);

            }
        }
        private object mKey;
        public object Key
        {
            get => mKey; set
            {
                Set(ref mKey, value);
                
            }
        }

        private bool mIsChecked;
        public bool IsChecked
        {
            get => mIsChecked;
            set
            {
                if (Set(ref mIsChecked, value))
                {
                    // Runs only when Set reports a change and only for true; unchecking leaves the
                    // parent's SelectedItem as it was.
                    if (value && Parent != null)
                    {
                        Parent.SelectedItem = this;
                    }
                }
            }
        }

        private Visibility mItemVisibility;
        public Visibility ItemVisibility
        {
            get => mItemVisibility;
            set { Set(ref mItemVisibility, value); }
        }

        #endregion Properties

        /// <summary>
        /// Writes the backing fields directly, so an item created already checked does not set its
        /// parent's SelectedItem.
        /// </summary>
        public RadioButtonItemViewModel(object key, string text, bool isChecked = false)
        {
            mText = text;
            mKey = key;
            mIsChecked = isChecked;
        }
    }
}
