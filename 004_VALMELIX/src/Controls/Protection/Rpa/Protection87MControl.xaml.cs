/*
 * Code-behind that loads its XAML content and keeps DataContext cached as a
 * Protection87MViewModel, which is null whenever the context is of another type.
 */
using VALMELIX.ViewModels.Protection.Rpa;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls.Protection.Rpa
{
    public partial class Protection87MControl : UserControl
    {
        Protection87MViewModel mDataContext;
        public Protection87MControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = (this.DataContext as Protection87MViewModel);
        }
    }
}
