/*
 * Extends the WPF Grid so rows and columns can be declared as one comma-separated string, such as
 * "Auto, *, 2*", instead of nested definition elements. Each string is a dependency property whose
 * change callback parses the text with GridLengthConverter. Only if every entry parses does it
 * replace the base grid's definitions wholesale, so a single bad entry leaves the current rows or
 * columns unchanged. Rows and columns follow the same path and share the parsing helpers.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.Controls
{
    public class Grid : System.Windows.Controls.Grid
    {


        #region Properties

        /// <summary>
        /// Hides the base RowDefinitions collection by name, so the code reaches the real
        /// collection through base.
        /// </summary>
        public string RowDefinitions
        {
            get { return (string)GetValue(RowDefinitionsProperty); }
            set { SetValue(RowDefinitionsProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Rows.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty RowDefinitionsProperty =
            DependencyProperty.Register("RowDefinitions", typeof(string), typeof(Grid), new PropertyMetadata("", OnRowsChanged));


        /// <summary>
        /// Static callback required by PropertyMetadata; it forwards the new string to the instance
        /// whose value changed.
        /// </summary>
        private static void OnRowsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Grid)d).RowsChanged(e.NewValue.ToString());
        }
        #endregion Properties


        private void RowsChanged(string NewRows)
        {

            if (ParseDefinitions(NewRows, out mRowList))
            {
                // Clears the existing rows before adding the parsed ones, so the grid matches the
                // string exactly instead of appending to it.
                while (base.RowDefinitions.Count > 0)
                {
                    base.RowDefinitions.RemoveAt(0);
                }


                // Example: "Auto, *, 2*" yields three rows: one auto-sized, one with one star
                // share and one with two star shares of the remaining height.
                foreach (var row in mRowList)
                {
                    base.RowDefinitions.Add(
                        new RowDefinition
                        {
                            Height = row
                        }
                    );
                }
            }
        }

        

        #region Properties

        public string ColumnDefinitions
        {
            get { return (string)GetValue(ColumnDefinitionsProperty); }
            set { SetValue(ColumnDefinitionsProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Columns.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ColumnDefinitionsProperty =
            DependencyProperty.Register("ColumnDefinitions", typeof(string), typeof(Grid), new PropertyMetadata("", OnColumnsChanged));


        private static void OnColumnsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Grid)d).ColumnsChanged(e.NewValue.ToString());
        }
        #endregion Properties

        private void ColumnsChanged(string NewColumns)
        {
            if (ParseDefinitions(NewColumns, out mColumnList))
            {
                while (base.ColumnDefinitions.Count > 0)
                {
                    base.ColumnDefinitions.RemoveAt(0);
                }
                
                foreach (var column in mColumnList)
                {
                    base.ColumnDefinitions.Add(
                        new ColumnDefinition
                        {
                            Width = column
                        }
                    );
                }
            }
        }

        /// <summary>
        /// Splits on commas and trims each entry, then stops at the first entry that fails. On
        /// failure gridLengths holds only the entries parsed so far, and false tells the caller to
        /// keep its current definitions.
        /// </summary>
        private bool ParseDefinitions(string Definition, out List<GridLength> gridLengths)
        {
            var lengths = Definition.Split(new char[] { ',' });

            gridLengths = new List<GridLength>();
            foreach (var length in lengths)
            {
                if (!ParseDefinition(length.Trim(), out GridLength gridLength))
                {
                    return false;
                }
                gridLengths.Add(gridLength);
            }
            return true;

        }

        private bool ParseDefinition(string part, out GridLength gridLength)
        {
            GridLengthConverter converter = new GridLengthConverter();
            gridLength = new GridLength();
            try
            {
                // Any converter exception, for example on "abc", becomes false instead of escaping
                // the property change.
                gridLength = (GridLength)converter.ConvertFromString(part);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Receive the last parsed list through the out parameters; the definitions are rebuilt
        /// from them right after parsing.
        /// </summary>
        private List<GridLength> mRowList = new List<GridLength>();
        private List<GridLength> mColumnList = new List<GridLength>();
    }
}
