/*
 * Code-behind that loads its XAML content and keeps DataContext cached as a
 * Protection81HViewModel, which is null whenever the context is of another type.
 */
using VALMELIX.ViewModels.Protection.Rpa;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls.Protection.Rpa
{
    public partial class Protection81HControl : UserControl
    {
        Protection81HViewModel mDataContext;

        public Protection81HControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = (this.DataContext as Protection81HViewModel);
        }
    }
}
