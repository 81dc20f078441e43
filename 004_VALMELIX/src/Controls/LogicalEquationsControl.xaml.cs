using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Equation;
using LanguageHelper;

namespace VALMELIX.Controls
{
  /// <summary>
  /// user control for editing logical equations with time delays
  /// for the VALMELIX program
  /// </summary>
  public partial class LogicalEquationsControl : UserControl
  {
    /// <summary>
    /// Set only in UserControl_DataContextChanged; every event handler below relies on it already
    /// holding a view model.
    /// </summary>
    private LogicalEquationsControlViewModel mDataContext;

    /// <summary>
    /// constructor
    /// </summary>
    public LogicalEquationsControl() { InitializeComponent(); }

    /// <summary>
    /// UserControl_DataContextChanged(): prerequisite all content information
    /// </summary>
    /// <param name="sender">control source</param>
    /// <param name="e">additional params</param>
    private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      // Any other DataContext type leaves the previously stored view model in place.
      if (DataContext is LogicalEquationsControlViewModel contextLogEq)
      {
        mDataContext = contextLogEq;
        // Hands the editor to the view model so it can work on the editor directly.
        mDataContext.CodeEditor = TextEditor;
        // Assigning Text raises TextChanged, which writes the text straight back into
        // EquationText, so mDataContext has to be set before this line or that handler would
        // dereference an unset field.
        TextEditor.Text = mDataContext.EquationText;
      }
    }

    /// <summary>
    /// TextEditor_TextChanged(): refresh the logical equations text
    /// </summary>
    /// <param name="sender">control source</param>
    /// <param name="e">additional params</param>
    private void TextEditor_TextChanged(object sender, EventArgs e) { mDataContext.EquationText = TextEditor.Text; }

    /// <summary>
    /// InputButton_Click(): create a window for redacting the logical equations
    /// </summary>
    /// <param name="sender">control source</param>
    /// <param name="e">additional params</param>
    private void InputButton_Click(object sender, RoutedEventArgs e) { mDataContext.ShowEquationWindow(); }

    /// <summary>
    /// CreateTimeDelayButton_Click(): event for creating the time synchronization for parsing replies
    /// </summary>
    /// <param name="sender">control source</param>
    /// <param name="e">additional params</param>
    private void CreateTimeDelayButton_Click(object sender, RoutedEventArgs e) { mDataContext.CreateTimeDelay(); }

    /// <summary>
    /// DeleteTimeDelayButton_Click(): event for deleting a time sync point
    /// </summary>
    /// <param name="sender">control source</param>
    /// <param name="e">additional params</param>
    private void DeleteTimeDelayButton_Click(object sender, RoutedEventArgs e) { mDataContext.DeleteTimeDelays(); }

    /// <summary>
    /// TimeList_SelectionChanged(): event for selecting the delay time
    /// </summary>
    /// <param name="sender">control source</param>
    /// <param name="e">additional params</param>
    private void TimeList_SelectionChanged(object sender, SelectionChangedEventArgs e) { mDataContext.SelectTimeDelays(TimeList.SelectedItems); }

    /// <summary>
    /// TestButton_Click(): start the syntax analyzer test
    /// </summary>
    /// <param name="sender">control source</param>
    /// <param name="e">additional params</param>
    private void TestButton_Click(object sender, RoutedEventArgs e) { mDataContext.RunSyntaxAnalyzerTest(ComboBoxTests.SelectedIndex); }

    /// <summary>
    /// UserControl_Unloaded(): closing of the equation window
    /// </summary>
    /// <param name="sender">control source</param>
    /// <param name="e">additional params</param>
    private void UserControl_Unloaded(object sender, RoutedEventArgs e) { mDataContext.CloseEquationWindow(); }

    /// <summary>
    /// ListViewItem_MouseDoubleClick(): reaction on the double-click with one of the items in the list
    /// </summary>
    /// <param name="sender">source of the event by one of the items</param>
    /// <param name="e">additional params</param>
    private void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      // Senders that are not list items, or items whose content is not a LogEntry, are ignored.
      ListViewItem listViewItem = sender as ListViewItem;
      if (listViewItem != null)
      {
        var logEntry = listViewItem.Content as LogEntry;
        if (logEntry != null)
        {
          // Marks the double-click as handled so handlers further up the routed path do not also
          // react to it.
          e.Handled = true;
          // Moves the caret to the line and position stored in the log entry, then focuses the
          // editor so the caret is visible there.
          TextEditor.TextArea.Caret.Line = logEntry.Line;
          TextEditor.TextArea.Caret.Column = logEntry.Position;
          TextEditor.Focus();
        }
      }
    }
  }
}
