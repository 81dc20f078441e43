/*
 * Code-behind for a panel of apply and cancel buttons that also shows a popup text box. The
 * constructor builds a bordered, wrapping text block that starts collapsed. On load, that box is
 * placed in an adorner over the control. Whenever the data context becomes a ButtonPanelViewModel,
 * the view model gets a callback that copies its popup text and visibility into the box. Button
 * clicks forward to save or cancel methods on the current data context.
 */
using System.Windows.Media;
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels;
using VALMELIX.Controls.CustomControl;
using System.Windows.Documents;

namespace VALMELIX.Controls
{
    /// <summary>
    /// ButtonPanelControl.xaml 的交互逻辑
    /// </summary>
    public partial class ButtonPanelControl : UserControl
    {
        private readonly TextBlock mTextBlock;
        private readonly Border mBorder;
        public ButtonPanelControl()
        {
            InitializeComponent();
            mTextBlock = new TextBlock()
            {
                Background = Brushes.Transparent,
                Padding = new Thickness(0),
                Margin = new Thickness(4, 4, 4, 4),
                TextWrapping = TextWrapping.Wrap
            };
            // Starts collapsed, so the popup stays hidden until the view model's callback makes it
            // visible.
            mBorder = new Border
            {
                BorderBrush = new SolidColorBrush(Color.FromRgb(118, 118, 118)),
                Background = new SolidColorBrush(Color.FromRgb(241, 242, 247)),
                BorderThickness = new Thickness(1),
                Padding = new Thickness(0),
                VerticalAlignment = VerticalAlignment.Stretch,
                Visibility = System.Windows.Visibility.Collapsed,
                Child = mTextBlock
            };
            DataContextChanged += ButtonPanelControl_DataContextChanged;
        }

        private void ButtonPanelControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var dataContext = this.DataContext;
            if(dataContext is ButtonPanelViewModel vm)
            { 
                // Replaces any earlier callback; the view model must invoke it after changing
                // PopupText or PopupIsVisible, because nothing here watches those properties.
                vm.UpdatePopup = () =>
                {
                    mTextBlock.Text = vm.PopupText;
                    mBorder.Visibility = vm.PopupIsVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                };
            }
        }
        public void ApplyButton_OnClick(object sender, RoutedEventArgs e)
        {
            // This type is tested first, so an edit-message view model is saved through SaveModel
            // even when it would also match the second branch.
            if (this.DataContext is EditMessageWindowViewModel model)
            {
                model.SaveModel();
            }
            else if(this.DataContext is ButtonPanelViewModel vm)
            {
                vm.SaveConfig(true, false);
            }
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is ButtonPanelViewModel vm)
            {
                vm.CancelModel();
            }
        }
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // GetAdornerLayer returns null when no adorner layer exists above this control, and
            // then the popup border is never shown.
            var adornerLayer = AdornerLayer.GetAdornerLayer(this);
            if(adornerLayer != null)
            {
                var popup = new PopupAdorner(this);
                popup.Content = mBorder;
                adornerLayer.Add(popup);
            }
        }
    }
}
