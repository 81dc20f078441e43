/*
 * Provides an items control that shows its entries in a popup list, where picking an entry also
 * picks every entry above it. The static constructor loads the default style from a XAML
 * dictionary. OnApplyTemplate finds the list box, footer text block and popup in the template by
 * name and hooks their events. The footer shows how many entries are selected. A mouse press on an
 * entry raises the bubbling SelectionChanged event with the selected items, then closes the popup.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace VALMELIX.Controls
{
    public class DropDownButton : ItemsControl
    {
        #region Fields
        private ListBox mActionHistoryListBox;
        private TextBlock mTextBlockPopupFooter;
        private Popup mPopup;
        /// <summary>
        /// Composite format string for the footer, where {0} receives the number of selected
        /// entries; for example, "{0} selected" with three picked gives "3 selected".
        /// </summary>
        public static readonly DependencyProperty PopupFooterTextProperty =
            DependencyProperty.Register(nameof(PopupFooterText), typeof(string), typeof(DropDownButton), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty EnabledToolTipProperty =
            DependencyProperty.Register(nameof(EnabledToolTip), typeof(string), typeof(DropDownButton), new PropertyMetadata(null));
        public static readonly DependencyProperty DisabledToolTipProperty =
            DependencyProperty.Register(nameof(DisabledToolTip), typeof(string), typeof(DropDownButton), new PropertyMetadata(null));
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register(nameof(Icon), typeof(ImageSource), typeof(DropDownButton), new PropertyMetadata(null));
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(DropDownButton), new PropertyMetadata(null));
        public string PopupFooterText
        {
            get
            {
                return (string)GetValue(PopupFooterTextProperty);
            }
            set
            {
                SetValue(PopupFooterTextProperty, value);
            }
        }
        public string EnabledToolTip
        {
            get
            {
                return (string)GetValue(EnabledToolTipProperty);
            }
            set
            {
                SetValue(EnabledToolTipProperty, value);
            }
        }
        public string DisabledToolTip
        {
            get
            {
                return (string)GetValue(DisabledToolTipProperty);
            }
            set
            {
                SetValue(DisabledToolTipProperty, value);
            }
        }
        public ImageSource Icon
        {
            get
            {
                return (ImageSource)GetValue(IconProperty);
            }
            set
            {
                SetValue(IconProperty, value);
            }
        }
        public ICommand Command
        {
            get
            {
                return (ICommand)GetValue(CommandProperty);
            }
            set
            {
                SetValue(CommandProperty, value);
            }
        }
        /// <summary>
        /// Raised with ActionSelectedRoutedEventArgs, so a handler casts its arguments to that type
        /// to read Actions.
        /// </summary>
        public static readonly RoutedEvent SelectionChangedEvent =
            EventManager.RegisterRoutedEvent("SelectionChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DropDownButton));
        public event RoutedEventHandler SelectionChanged
        {
            add { AddHandler(SelectionChangedEvent, value); }
            remove { RemoveHandler(SelectionChangedEvent, value); }
        }
        #endregion
        
        static DropDownButton()
        {
            var resource = new ResourceDictionary() { Source = new Uri("Controls/MnemoSchemeEditor/DropDownButton.xaml", UriKind.RelativeOrAbsolute) };
            // DefaultStyleKey lets a template keyed by this type apply, and the Style metadata
            // default supplies the DropDownButtonStyle entry from the loaded dictionary when no
            // style is set.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DropDownButton), new FrameworkPropertyMetadata(typeof(DropDownButton)));
            StyleProperty.OverrideMetadata(typeof(DropDownButton), new FrameworkPropertyMetadata(resource["DropDownButtonStyle"]));
        }
        public override void OnApplyTemplate()
        {
            if (GetTemplateChild("PART_ListBox") is ListBox ListBox)
            {
                ListBox.SelectionChanged += ListBox_SelectionChanged;
                // A new style based on the template's item container style keeps that style's
                // setters and adds a PreviewMouseDown handler to every item.
                Style itemContainerStyle = new Style(typeof(ListBoxItem), ListBox.ItemContainerStyle);
                itemContainerStyle.Setters.Add(new EventSetter(PreviewMouseDownEvent, new MouseButtonEventHandler(ListBox_MouseDown)));
                ListBox.ItemContainerStyle = itemContainerStyle;
                mActionHistoryListBox = ListBox;
            }
            if (GetTemplateChild("tbPopupFooter") is TextBlock textblockPopupFooter)
            {
                mTextBlockPopupFooter = textblockPopupFooter;
            }
            if (GetTemplateChild("PART_Popup") is Popup popup)
            {
                mPopup = popup;
            }
            base.OnApplyTemplate();
        }
        
        /// <summary>
        /// Marking the press handled keeps it from going on to further handlers; the raised event
        /// carries the list box's SelectedItems as they stand at this moment.
        /// </summary>
        private void ListBox_MouseDown(object sender, RoutedEventArgs e)
        {
            ActionSelectedRoutedEventArgs arg = new ActionSelectedRoutedEventArgs(mActionHistoryListBox.SelectedItems, SelectionChangedEvent);
            RaiseEvent(arg);
            e.Handled = true;
            mPopup.IsOpen = false;
        }
        
        /// <summary>
        /// Extends a selection change to the entries above it. For example, picking the entry at
        /// index 3 also adds indices 0 to 2, so four are selected; when the entry at index 2 leaves
        /// the selection, indices 0 and 1 are taken out too.
        /// </summary>
        private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ListBox target)
            {
                target.Focus();
                if (e.AddedItems.Count > 0)
                {
                    // Only the first added item and the first removed item decide the range.
                    int AddedIndex = target.Items.IndexOf(e.AddedItems[0]);
                    for (int i = 0; i < AddedIndex; i++)
                    {
                        target.SelectedItems.Add(target.Items[i]);
                    }
                }
                if (e.RemovedItems.Count > 0)
                {
                    int RemovedIndex = target.Items.IndexOf(e.RemovedItems[0]);
                    for (int i = 0; i < RemovedIndex; i++)
                    {
                        target.SelectedItems.Remove(target.Items[i]);
                    }
                }
                // With nothing selected the footer is blanked instead of showing a count of zero.
                if (target.SelectedItems.Count > 0)
                {
                    mTextBlockPopupFooter.Text = string.Format(PopupFooterText, target.SelectedItems.Count);
                    return;
                }
                mTextBlockPopupFooter.Text = string.Empty;
            }
        }        
    }
    /// <summary>
    /// Routed event arguments that add the selected items as Actions; the list passed in is the
    /// list box's SelectedItems collection itself.
    /// </summary>
    internal class ActionSelectedRoutedEventArgs : RoutedEventArgs
    {
        public readonly IList Actions;
        public ActionSelectedRoutedEventArgs(IList list, RoutedEvent routedEvent) : base(routedEvent)
        {
            Actions = list;
        }
    }
}
