/*
 * Builds one table header row for a Word document: ten fixed-width cells with black borders, gray
 * fill and bold centered Arial text, in an exact-height row that repeats on each page. The border,
 * run and paragraph templates are built once and deep-cloned into every cell.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using VALMELIX.Misc;
using VALMELIX.Windows;
using System.Windows;

namespace VALMELIX.Helpers.WordCreation {
    public partial class PSIDocument : WordDocument, ICanContinue {
        private TableRow CreateAnalogHeaderRow(params string[] cellsText) {
            // More than ten texts yields null instead of a row. The loop runs over the widths
            // array, so cellsText is read at indexes 0 through 9.
            if (cellsText.Length > 10)
                return null;

            string _gray = "BFBFBF";
            DocumentFormat.OpenXml.Wordprocessing.Bold bold = new Bold();

            // Border Size is in eighths of a point, so 4 gives half-point lines on all four sides.
            TableCellBorders tcb = new TableCellBorders(new TopBorder() {
                Val = BorderValues.Single,
                Color = "000000",
                Size = 4U,
                Space = 0U
            }, new LeftBorder() {
                Val = BorderValues.Single,
                Color = "000000",
                Size = 4U,
                Space = 0U
            }, new BottomBorder() {
                Val = BorderValues.Single,
                Color = "000000",
                Size = 4U,
                Space = 0U
            }, new RightBorder() {
                Val = BorderValues.Single,
                Color = "000000",
                Size = 4U,
                Space = 0U
            });

            // Height 3031 is in twentieths of a point, and Exact keeps Word from growing the row
            // to fit its text. TableHeader repeats the row on each page the table spans.
            TableRow tr = new TableRow(new TableRowProperties(
                new TableRowHeight() {
                    Val = 3031U, HeightType = HeightRuleValues.Exact
                }
            , new TableHeader()));

            // Font sizes are in half-points, so 20 gives 10 pt text.
            RunProperties runProps = new RunProperties(
                new RunFonts() {
                    Ascii = "Arial",
                    HighAnsi = "Arial",
                    ComplexScript = "Arial"
                }, bold, new BoldComplexScript(),
                new FontSize() { Val = "20" },
                new FontSizeComplexScript() { Val = "20" });

            ParagraphProperties paraProps = new ParagraphProperties(
                new ParagraphStyleId() { Val = "af2" },
                new Justification() { Val = JustificationValues.Center });

            // Widths are in twentieths of a point and sum to 9362, about 6.5 inches.
            string[] widths = { "750", "600", "1700", "850", "527", "891", "567", "1463", "1007", "1007" };

            for (int i = 0; i < widths.Length; i++) {
                TableCell cell = new TableCell(new TableCellProperties(
                    new TableCellWidth() {
                        Width = widths[i], Type = TableWidthUnitValues.Dxa
                    }, tcb.CloneNode(true), new Shading() {
                        Val = ShadingPatternValues.Clear,
                        Color = "auto",
                        Fill = _gray
                    }, new TableCellVerticalAlignment() {
                        Val = TableVerticalAlignmentValues.Center
                    }));
                // Each template is deep-cloned because an OpenXML element can have only one
                // parent, and appending an attached instance again throws.
                cell.Append(new Paragraph(paraProps.CloneNode(true), new Run(runProps.CloneNode(true), new Text(cellsText[i]))));
                tr.Append(cell);
            }

            return tr;
        }
    }
}
