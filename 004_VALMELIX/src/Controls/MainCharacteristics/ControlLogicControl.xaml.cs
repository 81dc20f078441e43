/*
 * Code-behind for a WPF user control that ties a ControlLogicViewModel's update cycle to the
 * control's visibility and lifetime. It forwards mouse-wheel scrolling from nested lists and radio
 * groups up to an outer scroll area, and keeps GridView columns from shrinking below a minimum
 * width. It also reports text-box validity and the control's size to the view model. The
 * DataContextChanged, IsVisibleChanged and Unloaded handlers all act on the cached mDataContext
 * field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.ViewModels.MainCharacteristics;

namespace VALMELIX.Controls.MainCharacteristics
{
    /// <summary>
    /// Логика взаимодействия для ControlLogicControl.xaml
    /// </summary>
    public partial class ControlLogicControl : UserControl
    {
        /// <summary>
        /// Cached view model. It is null when DataContext is not a ControlLogicViewModel, and then
        /// every ?. call on it does nothing.
        /// </summary>
        private ControlLogicViewModel mDataContext;
        public ControlLogicControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var uc = sender as UserControl;
            // The previous model is stopped before the field is overwritten, so it does not keep
            // updating once detached; the new one starts now only if the control is already
            // visible.
            mDataContext?.StopUpdate();
            mDataContext = DataContext as ControlLogicViewModel;
            if (uc.IsVisible)
            {
                mDataContext?.StartUpdate();
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            mDataContext?.StopUpdate();
        }

        /// <summary>
        /// Updates start when the control becomes visible, but hiding it does not stop them here;
        /// stopping happens only in Unloaded or on a DataContext change.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((sender as UserControl).IsVisible)
            {
                mDataContext?.StartUpdate();
            }
        }

        private void UIElement_OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // While a ComboBox holds mouse capture (its drop-down is open), the wheel is left to
            // the ComboBox.
            if (Mouse.Captured is ComboBox)
            {
                return;
            }

            // A negative Delta means scrolling down. If MainScroll is already at the bottom, the
            // event is not forwarded and the list under the mouse scrolls itself.
            if (e.Delta < 0)
            {
                if (MainScroll.VerticalOffset == MainScroll.ScrollableHeight)
                {
                    return;
                }
            }
            else
            {
                // When scrolling up over a ListView whose inner ScrollViewer is not at the top,
                // the list scrolls first. The outer area takes over only once the list reaches
                // offset 0.
                if (sender is ListView listView)
                {
                    var mScrollViewer = Helpers.XamlUtils.FindVisualChild<ScrollViewer>(listView);
                    if (mScrollViewer != null && mScrollViewer.VerticalOffset != 0)
                    {
                        return;
                    }
                }
            }

            if (!e.Handled)
            {
                // Marking the event handled stops the inner control from scrolling. A copy is then
                // raised on the parent of the Grid that holds the sender, so the outer scroll area
                // moves instead; this requires the sender's Parent to be a Grid.
                e.Handled = true;
                MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
                {
                    RoutedEvent = MouseWheelEvent,
                    Source = sender
                };
                ((((sender as Control).Parent as Grid).Parent) as UIElement)?.RaiseEvent(eventArg);
            }
        }

        private void GridViewColumnHeader_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var clicked = sender as GridViewColumnHeader;
            var isFirstColumn =
                (clicked.Parent as GridViewHeaderRowPresenter).Columns[0].Header == clicked;
            // The first column's minimum is 30 and the others' is 40. For example, dragging the
            // second column to 35 snaps it back to 40, and because the test is <=, a width of
            // exactly 40 is also reset to 40.
            var minimumWidth = isFirstColumn ? 30 : 40;
            if (e.NewSize.Width <= minimumWidth)
            {
                e.Handled = true;
                ((GridViewColumnHeader)sender).Column.Width = minimumWidth;
            }
        }

        private void TextBoxValidation_ValidChanged(object sender, RoutedEventArgs e)
        {
            var textBox = sender as Controls.CustomControl.TextBoxValidation;
            if (IsVisible)
            {
                // Validity is passed on only while the control is visible. The text box itself is
                // sent along with its state.
                mDataContext?.SetValid(textBox.IsValid, textBox, null);
            }
        }

        private void RadioButtonGroupBoxControl_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!e.Handled)
            {
                // Unlike the list handler, this one always forwards the wheel, to the sender's
                // direct parent, so the radio group never scrolls on its own.
                e.Handled = true;
                MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
                {
                    RoutedEvent = MouseWheelEvent,
                    Source = sender
                };
                ((sender as Control).Parent as UIElement)?.RaiseEvent(eventArg);
            }
        }

        private void ControlLogicControl_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            double headerHeight = 0;
            // The header height comes from the first GridView column header and stays 0 if that
            // header is not a FrameworkElement. It is passed with ActualHeight so the view model
            // can size its list views.
            if (inputLv.View is GridView gridView)
            {
                if (gridView.Columns[0].Header is FrameworkElement columnHeader)
                {
                    headerHeight = columnHeader.ActualHeight;
                }
            }
            mDataContext.UpdateHeightListViews(ActualHeight, headerHeight);
        }
    }
}
