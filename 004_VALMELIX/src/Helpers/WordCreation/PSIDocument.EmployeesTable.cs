/*
 * Builds Word tables for a PSIDocument with the Open XML SDK. WriteTables fills mTablesDictionary
 * through InitTablesDictionary, then passes each key and value, with the same document path, to
 * WriteTable. CreateEmployeesTable returns a fixed-layout table with one signature row per entry
 * of EmployeesList, in list order, followed by one closing row holding the value Info gives for
 * "[FTESTDATE]". The document path is also passed to CreateEmployeeFacsimile for each employee's
 * signature cell.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using VALMELIX.Misc;

namespace VALMELIX.Helpers.WordCreation
{
    public partial class PSIDocument : WordDocument, ICanContinue
    {
        private void WriteTables(string newDocPath)
        {
            // The dictionary must be filled before the loop, because the loop only reads
            // mTablesDictionary. If the dictionary is empty, nothing is written.
            InitTablesDictionary(newDocPath);
            foreach (var table in mTablesDictionary)
            {
                WriteTable(newDocPath, table.Key, table.Value);
            }
        }

        /// <summary>
        /// Returns the table without inserting it, so the caller places it in the document. With an
        /// empty EmployeesList the table holds only the closing date row.
        /// </summary>
        private Table CreateEmployeesTable(string docPath)
        {
            #region creation of a table

            // Widths are in dxa, twentieths of a point. The 8221 total equals the three cell
            // widths 4536 + 1701 + 1984. The fixed layout keeps Word from resizing the columns to
            // fit their content.
            var spvOne = new Table(
                        new TableProperties(
                            new TableWidth() { Width = "8221", Type = TableWidthUnitValues.Dxa },
                            new TableIndentation() { Width = 1630, Type = TableWidthUnitValues.Dxa },
                            new TableLayout() { Type = TableLayoutValues.Fixed },
                            new TableCellMarginDefault(
                                new TableCellLeftMargin() { Width = 70, Type = TableWidthValues.Dxa },
                                new TableCellRightMargin() { Width = 70, Type = TableWidthValues.Dxa }
                                ),
                            new TableJustification() { Val = TableRowAlignmentValues.Center },
                            new TableLook()
                            {
                                Val = "0000",
                                FirstRow = false,
                                LastRow = false,
                                FirstColumn = false,
                                LastColumn = false,
                                NoHorizontalBand = false,
                                NoVerticalBand = false
                            }
                        )
                    );

            foreach (var employee in EmployeesList)
            {
                var spvTwo = new TableRow();

                var spvTableCell = new TableCell();
                // Keep these column widths in step with the total table width and with the date
                // row below, or the columns will no longer line up.
                spvTableCell.Append(new TableCellProperties(new TableCellWidth()
                {
                    Type = TableWidthUnitValues.Dxa,
                    Width = "4536"
                },
                new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Bottom }));

                // FontSize is in half-points, so "24" gives 12 pt text.
                spvTableCell.Append(
                    new Paragraph(
                        new Run(
                            new RunProperties(
                                new FontSize() { Val = "24" }
                            ),
                            new Text(employee.Position))
                        )
                    );


                var spvTableCelltwo = new TableCell();
                spvTableCelltwo.Append(new TableCellProperties(new TableCellWidth()
                {
                    Type = TableWidthUnitValues.Dxa,
                    Width = "1701"
                },
                new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Bottom }));

                const string signatureWidth = "112700";
                const string takeOffWidth = "-2540";
                // The signature paragraph comes before the underline paragraph in the same cell,
                // so the facsimile sits above the line. Both constants are passed unchanged to
                // CreateEmployeeFacsimile.
                spvTableCelltwo.Append(new Paragraph(CreateEmployeeFacsimile(docPath, employee.Name,
                    signatureWidth, takeOffWidth)));

                spvTableCelltwo.Append(
                    new Paragraph(
                        new Run(
                            new RunProperties(
                                new FontSize() { Val = "24" }
                            ),
                            new Text(mUnderLine))
                        )
                    );

                var spvTableCellfour = new TableCell();
                spvTableCellfour.Append(new TableCellProperties(new TableCellWidth()
                {
                    Type = TableWidthUnitValues.Dxa,
                    Width = "1984"
                },
                new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Bottom }));

                spvTableCellfour.Append(
                    new Paragraph(
                        new Run(
                            new RunProperties(
                                new FontSize() { Val = "24" }
                            ),
                            new Text(employee.Name))
                        )
                    );


                spvTwo.Append(spvTableCell);
                spvTwo.Append(spvTableCelltwo);
                spvTwo.Append(spvTableCellfour);

                // Rows follow EmployeesList order, and a duplicated employee produces a duplicated
                // row.
                spvOne.Append(spvTwo);
            }

            // The closing row's left cell stays empty so it lines up with the position column.
            var tableRowForDate = new TableRow();

            var tableCellForPrice = new TableCell();
            tableCellForPrice.Append(new TableCellProperties(
                new TableCellWidth()
                {
                    Type = TableWidthUnitValues.Dxa,
                    Width = "4536"
                },
                new TableCellVerticalAlignment()
                { Val = TableVerticalAlignmentValues.Bottom }));
            // A table cell must contain at least one paragraph, so an empty one is added even
            // though the cell shows nothing.
            tableCellForPrice.Append(new Paragraph());

            var tableCellForDate = new TableCell();
            // GridSpan 2 makes this cell cover the signature and name columns, and its 3685 width
            // equals 1701 + 1984.
            tableCellForDate.Append(new TableCellProperties(
                    new TableCellWidth()
                    {
                        Type = TableWidthUnitValues.Dxa,
                        Width = "3685"
                    },
                    new GridSpan() { Val = 2 },
                    new TableCellVerticalAlignment()
                    { Val = TableVerticalAlignmentValues.Bottom }));


            // This run sets no FontSize, so the date takes the inherited default size rather than
            // the 12 pt used in the employee rows.
            tableCellForDate.Append(new Paragraph(
                    new Run(
                        new Text(Info["[FTESTDATE]"])
                    )
                ));


            tableRowForDate.Append(tableCellForPrice);
            tableRowForDate.Append(tableCellForDate);
            spvOne.Append(tableRowForDate);

            return spvOne;
            #endregion
        }
    }
}
