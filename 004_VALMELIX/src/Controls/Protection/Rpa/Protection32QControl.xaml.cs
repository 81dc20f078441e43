/*
 * Code-behind for the Protection32Q WPF user control, which keeps a typed reference to its current
 * data context.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Protection32QControl.xaml 的交互逻辑
    /// </summary>
    public partial class Protection32QControl : UserControl
    {
        public Protection32QControl()
        {
            InitializeComponent();
        }

        Protection32QViewModel mDataContext = null;
        /// <summary>
        /// Recasts the new DataContext with as, so mDataContext becomes null whenever the context
        /// is not a Protection32QViewModel instance.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as Protection32QViewModel;
        }
    }
}
