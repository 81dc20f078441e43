/*
 * Code-behind for the Protection27 WPF user control, which keeps a typed reference to its current
 * data context.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Protection27Control.xaml 的交互逻辑
    /// </summary>
    public partial class Protection27Control : UserControl
    {
        public Protection27Control()
        {
            InitializeComponent();
        }

        Protection27ViewModel mDataContext = null;
        /// <summary>
        /// Recasts the new DataContext with as, so mDataContext becomes null whenever the context
        /// is not a Protection27ViewModel.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as Protection27ViewModel;
        }
    }
}
