/*
 * Code-behind for the Protection67 WPF user control, which keeps a typed reference to its current
 * data context.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Protection67Control.xaml 的交互逻辑
    /// </summary>
    public partial class Protection67Control : UserControl
    {
        public Protection67Control()
        {
            InitializeComponent();
        }

        Protection67ViewModel mDataContext = null;
        /// <summary>
        /// Recasts the new DataContext with as, so mDataContext becomes null whenever the context
        /// is not a Protection67ViewModel.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as Protection67ViewModel;
        }
    }
}
