/*
 * Code-behind for the Protection87T WPF user control, which keeps a typed reference to its current
 * data context.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Protection87TControl.xaml 的交互逻辑
    /// </summary>
    public partial class Protection87TControl : UserControl
    {
        public Protection87TControl()
        {
            InitializeComponent();
        }

        Protection87TViewModel mDataContext = null;
        /// <summary>
        /// Recasts the new DataContext with as, so mDataContext becomes null whenever the context
        /// is not a Protection87TViewModel instance.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as Protection87TViewModel;
        }
    }
}
