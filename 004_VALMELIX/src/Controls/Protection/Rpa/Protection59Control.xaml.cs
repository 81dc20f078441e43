/*
 * Code-behind for the Protection59 WPF user control, which keeps a typed reference to its current
 * data context.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Protection59Control.xaml 的交互逻辑
    /// </summary>
    public partial class Protection59Control : UserControl
    {
        public Protection59Control()
        {
            InitializeComponent();
        }

        Protection59ViewModel mDataContext = null;
        /// <summary>
        /// Recasts the new DataContext with as, so mDataContext becomes null whenever the context
        /// is not a Protection59ViewModel.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as Protection59ViewModel;
        }
    }
}
