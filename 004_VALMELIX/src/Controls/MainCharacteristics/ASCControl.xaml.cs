/*
 * Code-behind for the ASC view. Its only logic casts the data context to an ASCViewModel and
 * caches it each time the context changes.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.MainCharacteristics;

namespace VALMELIX.Controls.MainCharacteristics
{
    /// <summary>
    /// ASCControl.xaml 的交互逻辑
    /// </summary>
    public partial class ASCControl : UserControl
    {
        private ASCViewModel mDataContext;

        public ASCControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The field is null when the context is not an ASCViewModel.
            mDataContext = this.DataContext as ASCViewModel;
        }
    }
}
