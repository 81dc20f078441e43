/*
 * Code-behind for the file manager view: it caches the FileManagerViewModel, reports list
 * selection changes and item opening (double-click or Enter) to it, and turns a column header
 * click into a property name for the SortableListView to sort by.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Shapes;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls
{
    /// <summary>
    /// FileManagerControl.xaml 的交互逻辑
    /// </summary>
    public partial class FileManagerControl : UserControl
    {
        private FileManagerViewModel mDataContext;

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as FileManagerViewModel;
        }

        public FileManagerControl()
        {
            InitializeComponent();
        }

        private void lstModbusItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Both the newly added and the removed items are passed, so the view model can adjust
            // its selection by the change alone.
            mDataContext?.SelectItems(e.AddedItems, e.RemovedItems);            
        }

        private void lstModbusItems_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            mDataContext?.OpenItem((sender as ListViewItem).Content);
        }

        private void lstModbusItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                mDataContext?.OpenItem((sender as ListViewItem).Content);
            }
        }

        private void SortableListView_OnClick(object sender, RoutedEventArgs e)
        {
            var columnHeader = e.OriginalSource as GridViewColumnHeader;
            // The sort key is read from the clicked column's DisplayMemberBinding path; a click
            // whose source isn't a column header, or a column with no such binding, yields null.
            string propertyName = ((Binding)(columnHeader?.Column?.DisplayMemberBinding))?.Path.Path;

            // A null key falls back to sorting by FullName.
            if (propertyName == null)
            {
                propertyName = "FullName";
            }
            else if (propertyName == "SizeString")
            {
                // Display-only string columns map to their underlying property, e.g. the
                // SizeString column sorts by FileSize and DateString by Date, so ordering follows
                // those properties rather than the formatted text.
                propertyName = "FileSize";
            }
            else if (propertyName == "DateString") 
            { 
                propertyName = "Date";
            }

            ((VALMELIX.Helpers.SortableListView)sender).GridViewColumnHeaderClicked(propertyName);
        }
    }
}
