/*
 * Code-behind for the Protection59N WPF user control, which keeps a typed reference to its current
 * data context.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Protection59NControl.xaml 的交互逻辑
    /// </summary>
    public partial class Protection59NControl : UserControl
    {
        public Protection59NControl()
        {
            InitializeComponent();
        }

        Protection59NViewModel mDataContext = null;
        /// <summary>
        /// Recasts the new DataContext with as, so mDataContext becomes null whenever the context
        /// is not a Protection59NViewModel instance.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as Protection59NViewModel;
        }
    }
}
