/*
 * Code-behind for the Protection40 user control; it caches its Protection40ViewModel data context
 * and forwards a click to that view model's Calculate method.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Protection.Rpa;

namespace VALMELIX.Controls.Protection.Rpa
{
    /// <summary>
    /// Protection40Control.xaml 的交互逻辑
    /// </summary>
    public partial class Protection40Control : UserControl
    {
        public Protection40Control()
        {
            InitializeComponent();
        }

        Protection40ViewModel mDataContext = null;
        /// <summary>
        /// The as cast leaves mDataContext null if the new context is another type.
        /// </summary>
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as Protection40ViewModel;
        }

        /// <summary>
        /// Requires mDataContext to already hold a Protection40ViewModel, set by the DataContext
        /// handler.
        /// </summary>
        private void Calculate_OnClick(object sender, RoutedEventArgs e)
        {
            mDataContext.Calculate();
        }
    }
}
