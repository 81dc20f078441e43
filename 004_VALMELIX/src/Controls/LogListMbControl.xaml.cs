using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.Helpers;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls
{
  /// <summary>
  /// logic from the modbus messages, which are created by the VALMELIX program
  /// </summary>
  public partial class LogListMbControl : UserControl
  {
    private LogListViewModel mDataContext;

    /// <summary>
    /// the constructor
    /// </summary>
    public LogListMbControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// UserControl_DataContextChanged(): occurs when there are context dependency data changed
    /// </summary>
    private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      mDataContext = DataContext as LogListViewModel;
      if (mDataContext != null)
      {
        mDataContext.LvRecord = lvRecord;
      }
    }

    /// <summary>
    /// lstModbusItems_SelectionChanged(): occurs when rows list selection changed
    /// </summary>
    private void lstModbusItems_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
    }

    /// <summary>
    /// lstModbusItems_MouseDoubleClick(): occurs when row is double-clicked
    /// </summary>
    private void lstModbusItems_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      mDataContext?.OpenItem((sender as ListViewItem).Content);
    }

    /// <summary>
    /// lstModbusItems_KeyDown(): occurs when row is keyed down
    /// </summary>
    private void lstModbusItems_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Return)
      {
        mDataContext?.OpenItem((sender as ListViewItem).Content);
      }
    }
  }
}
