/*
 * Highlights a whole DataGrid column when one cell's HighlightColumn attached property changes.
 * The change handler climbs the visual tree from the cell to its DataGrid and walks the realized
 * rows. In each row, a recursive visual-child search finds the cell for the same column, and the
 * new value is copied into its IsCellHighlighted property so that styles can react to it. A cell
 * whose column header passes the Label check gets IsTitle instead, and highlighting is skipped.
 */
using VALMELIX.ViewModels;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VALMELIX.Helpers
{
    public class DataGridBehavior : DependencyObject
    {
        /// <summary>
        /// Inside a static field initializer, GetCurrentMethod is the type initializer, so its
        /// declaring type is DataGridBehavior, the owner used by all three registrations.
        /// </summary>
        private static readonly Type mType = MethodBase.GetCurrentMethod().DeclaringType;



        /// <summary>
        /// The handler runs only when the value actually changes, so setting false on a cell that
        /// is still at the default false does nothing.
        /// </summary>
        public static readonly DependencyProperty HighlightColumnProperty = DependencyProperty.RegisterAttached(
       "HighlightColumn", typeof(Boolean), mType,
       new FrameworkPropertyMetadata(false, OnHighlightColumnPropertyChanged));



        public static readonly DependencyProperty IsCellHighlightedProperty = DependencyProperty.RegisterAttached(
         "IsCellHighlighted", typeof(Boolean), mType, new UIPropertyMetadata(false));

        public static readonly DependencyProperty IsTitleProperty = DependencyProperty.RegisterAttached(
         "IsTitle", typeof(Boolean), mType, new UIPropertyMetadata(false));

        /// <summary>
        /// These wrappers read and write the attached values on this DataGridBehavior instance
        /// itself, not on a cell.
        /// </summary>
        public Boolean HighlightColumn
        {
            set { this.SetValue(HighlightColumnProperty, value); }
            get { return (Boolean)this.GetValue(HighlightColumnProperty); }
        }

        public Boolean IsCellHighlighted
        {
            set { this.SetValue(IsCellHighlightedProperty, value); }
            get { return (Boolean)this.GetValue(IsCellHighlightedProperty); }
        }

        public Boolean IsTitle
        {
            set { this.SetValue(IsTitleProperty, value); }
            get { return (Boolean)this.GetValue(IsTitleProperty); }
        }

        /// <summary>
        /// Senders that are not a DataGridCell are ignored. The handler pushes e.NewValue, true or
        /// false, to every matching cell, so setting the flag back to false clears the column
        /// again.
        /// </summary>
        static void OnHighlightColumnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var cell = sender as DataGridCell;
            if (cell != null)
            {
                // The == compares the Content object with the string literal by reference. When it
                // matches, only this cell is marked and the rest of the column is left untouched.
                if (cell.Column.Header is Label && (cell.Column.Header as Label).Content == (object)"")
                {
                    cell.SetValue(IsTitleProperty, true);
                    return;
                }

                var dataGrid = GetDataGridFromCell(cell);
                if (dataGrid == null)
                    return;

                // ContainerFromIndex returns null for rows that have not been generated, such as
                // virtualized rows off screen, so this pass skips them.
                for (int i = 0; i < dataGrid.Items.Count; i++)
                {
                    var r = dataGrid.ItemContainerGenerator.ContainerFromIndex(i) as DataGridRow;
                    if (r != null)
                    {
                        var currentCell = GetCell(r, cell.Column);
                        currentCell?.SetValue(IsCellHighlightedProperty, e.NewValue);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null if a parent that is not a FrameworkElement, or the root of the tree, is
        /// reached before any DataGrid.
        /// </summary>
        private static DataGrid GetDataGridFromCell(DataGridCell cell)
        {
            DataGrid parentDataGrid = null;
            FrameworkElement parent = cell;
            while (parentDataGrid == null && parent != null)
            {
                if (parent is DataGrid)
                    parentDataGrid = parent as DataGrid;
                else
                    parent = VisualTreeHelper.GetParent(parent) as FrameworkElement;
            }
            return parentDataGrid;
        }

        /// <summary>
        /// Matches the column by reference among the generated cell containers. Returns null if
        /// there is no cells presenter or no realized matching cell.
        /// </summary>
        private static DataGridCell GetCell(DataGridRow row, DataGridColumn column)
        {
            DataGridCell rslt = null;
            var cellsPresenter = GetVisualChild<System.Windows.Controls.Primitives.DataGridCellsPresenter>(row);
            if (cellsPresenter != null)
                for (int i = 0; i < cellsPresenter.Items.Count; i++)
                {
                    var cell = cellsPresenter.ItemContainerGenerator.ContainerFromIndex(i) as DataGridCell;
                    if (cell != null && cell.Column == column)
                    {
                        rslt = cell;
                        break;
                    }
                }

            return rslt;
        }

        /// <summary>
        /// Depth-first search: each child's subtree is searched before its next sibling. The first
        /// T found in that order is returned, or null if there is none.
        /// </summary>
        private static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);
            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                Visual visual = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = visual as T;
                if (child == null)
                    child = GetVisualChild<T>(visual);
                if (child != null)
                    break;
            }
            return child;
        }
    }


}
