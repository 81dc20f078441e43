/*
 * Code-behind for the Protection25 WPF user control, which keeps a typed reference to its current
 * data context.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Protection25Control.xaml 的交互逻辑
    /// </summary>
    public partial class Protection25Control : UserControl
    {
        public Protection25Control()
        {
            InitializeComponent();
        }

        Protection25ViewModel mDataContext = null;
        /// <summary>
        /// Recasts the new DataContext with as, so mDataContext becomes null whenever the context
        /// is not a Protection25ViewModel.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as Protection25ViewModel;
        }
    }
}
