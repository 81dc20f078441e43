/*
 * Lets a click on a TextBlock bound to an Activation step it through states given by
 * Protection21FLViewModel.NextStatusCycle. The TextBlock's Tag holds the current key as an int.
 * The returned status supplies the new text and key, and a null result leaves the TextBlock
 * unchanged.
 */
using VALMELIX.ViewModels.Protection.Rpa;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.CommonViewModels;

namespace VALMELIX.Controls.Protection.Rpa
{
    public partial class Protection21FLControl : UserControl
    {
        Protection21FLViewModel mDataContext;
        public Protection21FLControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = (this.DataContext as Protection21FLViewModel);
        }

        private void UIElement_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var element = sender as TextBlock;
            if (element?.DataContext is Activation activation)
            {
                FaultLocatorStatusTextViewModel status = mDataContext.NextStatusCycle(activation.Name, (int)element.Tag);
                if (status == null)
                {
                    return;
                }

                element.Text = status.Value;
                // The stored Key becomes the input for the next click, so repeated clicks walk
                // through the cycle.
                element.Tag = status.Key;
            }
        }
    }
}
