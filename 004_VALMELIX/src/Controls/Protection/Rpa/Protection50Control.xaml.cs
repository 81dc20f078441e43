/*
 * Code-behind for the Protection50 WPF user control, which keeps a typed reference to its data
 * context.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    public partial class Protection50Control : UserControl
    {
        public Protection50Control()
        {
            InitializeComponent();
        }

        Protection50ViewModel mDataContext = null;
        /// <summary>
        /// Recasts the new DataContext with as, so mDataContext is null unless the context is a
        /// Protection50ViewModel.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as Protection50ViewModel;
        }
    }
}
