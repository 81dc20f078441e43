/*
 * Code-behind for the Protection67N WPF user control, which keeps a typed reference to its current
 * data context.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Protection67NControl.xaml 的交互逻辑
    /// </summary>
    public partial class Protection67NControl : UserControl
    {
        public Protection67NControl()
        {
            InitializeComponent();
        }

        Protection67NViewModel mDataContext = null;
        /// <summary>
        /// Recasts the new DataContext with as, so mDataContext becomes null whenever the context
        /// is not a Protection67NViewModel instance.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as Protection67NViewModel;
        }
    }
}
