/*
 * Lets a click on a TextBlock bound to an ActivationCycle step it through states given by
 * Protection79ViewModel.NextStatusCycle. The TextBlock's Tag holds the current key as an int. The
 * returned status supplies the new text and key, and a null result leaves the TextBlock unchanged.
 */
using VALMELIX.ViewModels.Protection.Rpa;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.CommonViewModels;

namespace VALMELIX.Controls.Protection.Rpa
{
    public partial class Protection79Control : UserControl
    {
        Protection79ViewModel mDataContext;
        public Protection79Control()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = (this.DataContext as Protection79ViewModel);
        }

        private void UIElement_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var element = sender as TextBlock;
            if (element?.DataContext is ActivationCycle activationCycle)
            {
                StatusCyclesTextViewModel status = mDataContext.NextStatusCycle(activationCycle.Name, (int)element.Tag);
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
