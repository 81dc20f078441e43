/*
 * Code-behind that passes the list's selection changes and item double-clicks on to an
 * OscilListMbViewModel taken from DataContext; while DataContext is any other type, both handlers
 * do nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls
{
    /// <summary>
    /// Логика взаимодействия для OscilListMbControl.xaml
    /// </summary>
    public partial class OscilListMbControl : UserControl
    {
        /// <summary>
        /// Set on each DataContext change; null when the new context is not an
        /// OscilListMbViewModel.
        /// </summary>
        OscilListMbViewModel mDataContext;

        public OscilListMbControl()
        {
            InitializeComponent();
        }
        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.mDataContext = this.DataContext as OscilListMbViewModel;
        }

        private void lstModbusItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Passes both the items added and the items removed by this change.
            mDataContext?.SelectItems(e.AddedItems, e.RemovedItems);
        }

        private void lstModbusItems_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Opens the content of the double-clicked ListViewItem.
            mDataContext?.OpenItemCommand.Execute((sender as ListViewItem).Content);
        }
    }
}
