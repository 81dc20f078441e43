/*
 * Lays out a sticker-sized printout, but only after the user confirms the print dialog. It builds
 * a FlowDocument holding one bordered two-column table. The first row is an empty title row, and
 * each signal then gets its own row whose right cell shows the signal name. The document goes to
 * the printer chosen in that dialog. If printing throws, the method shows a warning box using the
 * captions from appText instead of letting the exception escape.
 */
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace VALMELIX.Helpers
{
    public static class PrintUtils
    {
        //Печать на специальную самоклейку
        public static void PrintLabel(List<SignalLed> signalLedList, ApplicationTextViewModel appText)
        {
            //Ширина печатной области
            double AreaPrintWidth = 211.6535433070867;

            // The dialog both asks the user and later does the printing, so the printer picked
            // here is the one used below.
            var dialog = new System.Windows.Controls.PrintDialog();

            // ShowDialog returns a nullable bool, and null counts as cancel. When the user
            // cancels, nothing is built and nothing is printed.
            if (dialog.ShowDialog().GetValueOrDefault())
            {
                FlowDocument document = new FlowDocument();

                //------------------------ШАПКА---------------------------

                document.FontSize = 11.3d;
                document.FontFamily = new System.Windows.Media.FontFamily("Arial");

                Table table = new Table();
                table.BorderBrush = Brushes.Black;
                table.BorderThickness = new Thickness(0.5);
                document.Blocks.Add(table);
                table.CellSpacing = 0.0;
                table.Background = System.Windows.Media.Brushes.White;

                //Загаловки
                for (int i = 0; i < 2; i++)
                {
                    table.Columns.Add(new TableColumn());
                    // Each of the two columns takes half the print width, about 105.83 units.
                    table.Columns[i].Width = new GridLength(AreaPrintWidth / 2);
                }

                // Create and add an empty TableRowGroup.
                table.RowGroups.Add(new TableRowGroup());

                // Add the first (title) row.
                table.RowGroups[0].Rows.Add(new TableRow());
                // The title row is row 0 of the single row group, so signal rows start at index 1.
                TableRow currentRow = table.RowGroups[0].Rows[0];

                // Global formatting for the title row.
                currentRow.Cells.Add(new TableCell());
                currentRow.Cells.Add(new TableCell());

                // Thin vertical sides with half-thickness top and bottom, so the shared edges of
                // stacked rows look close to the outer border weight.
                currentRow.Cells[0].BorderThickness = new Thickness(0.5, 0.25, 0.5, 0.25);
                currentRow.Cells[0].BorderBrush = System.Windows.Media.Brushes.Black;
                currentRow.Cells[0].LineHeight = 44.854330708661436;

                currentRow.Cells[1].BorderThickness = new Thickness(0.5, 0.25, 0.5, 0.25);
                currentRow.Cells[1].BorderBrush = System.Windows.Media.Brushes.Black;
                currentRow.Cells[1].LineHeight = 44.854330708661436;

                //------------------------ Сигналы---------------------------

                TableRow rowSignal;

                // An empty signal list still prints the table with only its blank title row.
                for (int indexSignal = 0; indexSignal < signalLedList.Count; indexSignal++)
                {
                    SignalLed signal = signalLedList[indexSignal];

                    table.RowGroups[0].Rows.Add(new TableRow());
                    // Rows are offset by one for the title row, so signal index 2 lands in row 3.
                    rowSignal = table.RowGroups[0].Rows[indexSignal + 1];

                    // Only the last signal row is taller (25.58 against 21.80), making the bottom
                    // row of the label larger.
                    double rowHeight = (indexSignal == signalLedList.Count - 1) ? 25.578740157480325 : 21.799212598425207;

                    TextBlock text = new TextBlock();
                    text.Margin = new Thickness(0d);
                    text.LineHeight = 11d;
                    text.TextAlignment = TextAlignment.Center;
                    text.VerticalAlignment = VerticalAlignment.Center;
                    text.Margin = new Thickness(2d, 0d, 2d, 0d);

                    text.TextWrapping = TextWrapping.Wrap;
                    // BlockLineHeight forces every wrapped line to exactly the 11-unit LineHeight,
                    // so line spacing stays uniform inside the fixed row height.
                    text.LineStackingStrategy = LineStackingStrategy.BlockLineHeight;

                    text.Text = signal.Name;

                    // The grid pins the height to rowHeight so the centred TextBlock sits
                    // vertically in the middle of the row.
                    Grid grid = new Grid();
                    grid.Height = rowHeight;
                    grid.Children.Add(text);

                    // BlockUIContainer is what lets a WPF element such as the grid sit inside
                    // flow-document table content.
                    BlockUIContainer blockUIContainer = new BlockUIContainer(grid);

                    // The left cell is added empty; only the right cell carries the name.
                    rowSignal.Cells.Add(new TableCell());
                    rowSignal.Cells.Add(new TableCell(blockUIContainer));

                    rowSignal.Cells[0].BorderThickness = new Thickness(0.5, 0.25, 0.5, 0.25);
                    rowSignal.Cells[0].BorderBrush = Brushes.Black;
                    // Cell line height matches the grid height, so both cells of a row share the
                    // same height.
                    rowSignal.Cells[0].LineHeight = rowHeight;

                    rowSignal.Cells[1].BorderThickness = new Thickness(0.5, 0.25, 0.5, 0.25);
                    rowSignal.Cells[1].BorderBrush = Brushes.Black;
                    rowSignal.Cells[1].LineHeight = rowHeight;
                }

                //Детализация
                document.PagePadding = new Thickness(24d, 24d, 24d, 72d);

                try
                {
                    // A FlowDocument is printed through its paginator; the string is the job
                    // description shown in the print queue.
                    dialog.PrintDocument(((IDocumentPaginatorSource)document).DocumentPaginator, "Headered Flow Document");
                }
                catch (Exception)
                {
                    // Any printing failure ends here and only shows the warning; the exception
                    // itself is not rethrown or logged.
                    System.Windows.MessageBox.Show(appText.PrintWarningText,
                        appText.CaptionWarningMessageText, MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
        }
    }
}
