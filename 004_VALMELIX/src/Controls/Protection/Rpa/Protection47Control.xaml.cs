/*
 * Code-behind for the Protection47 WPF user control, which keeps a typed reference to its current
 * data context.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Protection47Control.xaml 的交互逻辑
    /// </summary>
    public partial class Protection47Control : UserControl
    {
        public Protection47Control()
        {
            InitializeComponent();
        }

        Protection47ViewModel mDataContext = null;
        /// <summary>
        /// Recasts the new DataContext with as, so mDataContext becomes null whenever the context
        /// is not a Protection47ViewModel.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as Protection47ViewModel;
        }
    }
}
