/*
 * Code-behind for the event recorder view: it caches the EventRecorderViewModel on each
 * DataContext change, hands it the record list view, and forwards button clicks plus double-click
 * or Enter on a list item to the view model.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls
{
    /// <summary>
    /// EventRecorderControl.xaml 的交互 logic
    /// </summary>
    public partial class EventRecorderControl : UserControl
    {
        private EventRecorderViewModel mDataContext;

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as EventRecorderViewModel;
            if (mDataContext != null)
            {
                // Gives the view model a reference to the lvRecord ListView itself, so it can
                // reach the list control and not only its bound data.
                mDataContext.LvRecord = lvRecord;
            }
        }

        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.Update();
        }

        private void btnDownload_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.Download();
        }

        private void btnDownloadAll_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.DownloadAll();
        }

        void lstModbusItems_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The sender is the ListViewItem, so its Content is the bound record being opened; the
            // Enter key handler below makes the same call.
            mDataContext?.OpenItem((sender as ListViewItem).Content);
        }

        public EventRecorderControl()
        {
            InitializeComponent();
        }

        private void lstModbusItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                mDataContext?.OpenItem((sender as ListViewItem).Content);
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.Save();
        }
    }
}
