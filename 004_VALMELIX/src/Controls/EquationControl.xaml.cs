/*
 * Code-behind that forwards the insert-variable button, list item double-clicks and repeated
 * clicks on content to the equation window view model held as its data context.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls
{
  public partial class EquationControl : UserControl
  {
    private EquationWindowViewModel mDataContext;
    public EquationControl() { InitializeComponent(); }

    private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e) { mDataContext = DataContext as EquationWindowViewModel; }
    private void InsertVariableButton_Click(object sender, RoutedEventArgs e) { mDataContext?.InsertVariableClick(); }
    private void ListBoxItem_MouseDoubleClick(object sender, MouseButtonEventArgs e) { mDataContext?.InsertVariableClick(); }
    /// <summary>
    /// Only presses with a ClickCount above one call the insert, so a single press does nothing.
    /// </summary>
    private void ContentPresenter_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) { if (e.ClickCount > 1) mDataContext?.InsertVariableClick(); }
  }
}
