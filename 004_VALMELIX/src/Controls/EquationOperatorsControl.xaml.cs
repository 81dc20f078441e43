/*
 * Code-behind for a set of operator buttons, in which each click handler calls the matching add
 * method on the equation operators view model taken from the data context, passing no arguments
 * and using no return values.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Equation;

namespace VALMELIX.Controls
{
  public partial class EquationOperatorsControl : UserControl
  {
    private EquationOperatorsViewModel mDataContext;
    public EquationOperatorsControl() { InitializeComponent(); }

    /// <summary>
    /// A data context of another type leaves the field null, and the null-conditional calls then
    /// make every button do nothing.
    /// </summary>
    private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e) { mDataContext = DataContext as EquationOperatorsViewModel; }
    private void EquallyButton_Click(object sender, RoutedEventArgs e) { mDataContext?.AddEqually(); }
    private void AndButton_Click(object sender, RoutedEventArgs e) { mDataContext?.AddAnd(); }
    private void OrButton_Click(object sender, RoutedEventArgs e) { mDataContext?.AddOr(); }
    private void XorButton_Click(object sender, RoutedEventArgs e) { mDataContext?.AddXor(); }
    private void NotButton_Click(object sender, RoutedEventArgs e) { mDataContext?.AddNot(); }
    private void PeriodButton_Click(object sender, RoutedEventArgs e) { mDataContext?.AddPeriod(); }
    private void ParenthesesButton_Click(object sender, RoutedEventArgs e) { mDataContext?.AddParentheses(); }
  }
}
