/*
 * Builds one shaded, bordered header row for a seven-column table in a Word document, using the
 * Open XML SDK element classes. The method first makes one template each for the cell borders, the
 * run formatting and the paragraph properties. It then gives every cell its own deep copy of those
 * templates and puts one string from the argument array into each cell, in order. Finally it
 * appends the seven cells left to right and returns the row for the caller to place into a table.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using VALMELIX.Misc;
using System;
using System.Linq;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using RunProperties = DocumentFormat.OpenXml.Wordprocessing.RunProperties;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using TableRow = DocumentFormat.OpenXml.Wordprocessing.TableRow;

namespace VALMELIX.Helpers.WordCreation
{
	public partial class PSIDocument : WordDocument, ICanContinue
	{
		/// <summary>
		/// Returns null when more than ten strings are passed. Otherwise it reads indexes 0 to 6,
		/// so at least seven strings are needed (a shorter array throws IndexOutOfRangeException),
		/// and any strings after the seventh are not used.
		/// </summary>
		private TableRow CreatePowerConsumptionHeaderRow(params string[] cellsText)
		// number of this row array's elements always must be positive and not greater then 10
		{
			if (cellsText.Length > 10)
				return null;

			// Hex RGB colour used as the shading background of every cell in the row.
			string Aux1ColorString = "BFBFBF";

			Bold Aux1Bold = new Bold();

			// One border template serves all cells: single black lines, with Size 4 in eighths of
			// a point, so 0.5 pt. Each cell receives CloneNode(true) of it because an Open XML
			// element can have only one parent, and appending the same instance twice throws.
			TableCellBorders Aux1TableCellBorders = new TableCellBorders();

			Aux1TableCellBorders.Append(new TopBorder()
			{ Val = new EnumValue<BorderValues>(BorderValues.Single), Color = "000000", Size = 4, Space = 0 }
			);
			Aux1TableCellBorders.Append(new LeftBorder()
			{ Val = new EnumValue<BorderValues>(BorderValues.Single), Color = "000000", Size = 4, Space = 0 }
			);
			Aux1TableCellBorders.Append(new BottomBorder()
			{ Val = new EnumValue<BorderValues>(BorderValues.Single), Color = "000000", Size = 4, Space = 0 }
			);
			Aux1TableCellBorders.Append(new RightBorder()
			{ Val = new EnumValue<BorderValues>(BorderValues.Single), Color = "000000", Size = 4, Space = 0 }
			);

			// A height of 3031 twips is about 2.1 inches (3031 / 1440), and AtLeast lets the row
			// grow when text wraps. TableHeader marks the row as a header that Word repeats at the
			// top of each page the table spans.
			TableRow FeaturesRow = new TableRow(
					new TableRowProperties(new TableRowHeight { Val = 3031, HeightType = HeightRuleValues.AtLeast },
					new TableHeader())
				);

			// FontSize is in half-points, so "20" gives 10 pt, and the ComplexScript variants
			// apply the same bold and size to complex-script text. Aux1Bold is attached here
			// directly and used nowhere else, so it needs no clone.
			RunProperties Aux11RunProperty = new RunProperties(
				new RunFonts() { Ascii = "Arial", HighAnsi = "Arial", ComplexScript = "Arial" },
				Aux1Bold,
				new BoldComplexScript(),
				new FontSize() { Val = "20" },
				new FontSizeComplexScript() { Val = "20" }
			);

			// Six identical templates are made, each centred and tied to style id "af2". Every
			// cell clones its template before use, so a single one of them could serve all cells.
			ParagraphProperties Aux12ParagraphProperty = new ParagraphProperties(
				new ParagraphStyleId() { Val = "af2" },
				new Justification() { Val = JustificationValues.Center }
			);

			ParagraphProperties Aux13ParagraphProperty = new ParagraphProperties(
				new ParagraphStyleId() { Val = "af2" },
				new Justification() { Val = JustificationValues.Center }
			);

			ParagraphProperties Aux14ParagraphProperty = new ParagraphProperties(
				new ParagraphStyleId() { Val = "af2" },
				new Justification() { Val = JustificationValues.Center }
			);

			ParagraphProperties Aux15ParagraphProperty = new ParagraphProperties(
				new ParagraphStyleId() { Val = "af2" },
				new Justification() { Val = JustificationValues.Center }
			);

			ParagraphProperties Aux16ParagraphProperty = new ParagraphProperties(
				new ParagraphStyleId() { Val = "af2" },
				new Justification() { Val = JustificationValues.Center }
			);

			ParagraphProperties Aux17ParagraphProperty = new ParagraphProperties(
				new ParagraphStyleId() { Val = "af2" },
				new Justification() { Val = JustificationValues.Center }
			);

			// Widths are in dxa (twentieths of a point): 750 + 600 + 1200 + 850 + 527 + 891 + 567
			// = 5385, about 3.74 inches for the whole row. Clear shading with Fill paints a solid
			// background, and the pattern Color is not drawn.
			TableCell TableCell11TableElement = new TableCell(
				new TableCellProperties
				(
					new TableCellWidth() { Width = "750", Type = TableWidthUnitValues.Dxa },
					Aux1TableCellBorders.CloneNode(true),
					new Shading
					{ Val = ShadingPatternValues.Clear, Color = "auto", Fill = Aux1ColorString },
					new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Center }
				),

				new Paragraph(
					Aux12ParagraphProperty.CloneNode(true),
					new Run(
						Aux11RunProperty.CloneNode(true),

						new Text(cellsText[0])
					)
				)
			);

			TableCell TableCell12TableElement = new TableCell(
				new TableCellProperties
				(
					new TableCellWidth() { Width = "600", Type = TableWidthUnitValues.Dxa },
					Aux1TableCellBorders.CloneNode(true),
					new Shading
					{ Val = ShadingPatternValues.Clear, Color = "auto", Fill = Aux1ColorString },
					new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Center }
				),

				new Paragraph(
					Aux13ParagraphProperty.CloneNode(true),
					new Run(
						Aux11RunProperty.CloneNode(true),

						new Text(cellsText[1])
					)
				)
			);

			TableCell TableCell13TableElement = new TableCell(
				new TableCellProperties
				(
					new TableCellWidth() { Width = "1200", Type = TableWidthUnitValues.Dxa },
					Aux1TableCellBorders.CloneNode(true),
					new Shading
					{ Val = ShadingPatternValues.Clear, Color = "auto", Fill = Aux1ColorString },
					new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Center }
				),

				new Paragraph(
					Aux14ParagraphProperty.CloneNode(true),
					new Run(
						Aux11RunProperty.CloneNode(true),

						new Text(cellsText[2])
					)
				)
			);

			TableCell TableCell14TableElement = new TableCell(
				new TableCellProperties
				(
					new TableCellWidth() { Width = "850", Type = TableWidthUnitValues.Dxa },
					Aux1TableCellBorders.CloneNode(true),
					new Shading
					{ Val = ShadingPatternValues.Clear, Color = "auto", Fill = Aux1ColorString },
					new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Center }
				),

				new Paragraph(
					Aux15ParagraphProperty.CloneNode(true),
					new Run(
						Aux11RunProperty.CloneNode(true),

						new Text(cellsText[3])
					)
				)
			);

			TableCell TableCell15TableElement = new TableCell(
				new TableCellProperties
				(
					new TableCellWidth() { Width = "527", Type = TableWidthUnitValues.Dxa },
					Aux1TableCellBorders.CloneNode(true),
					new Shading
					{ Val = ShadingPatternValues.Clear, Color = "auto", Fill = Aux1ColorString },
					new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Center }
				),

				new Paragraph(
					Aux16ParagraphProperty.CloneNode(true),
					new Run(
						Aux11RunProperty.CloneNode(true),

						new Text(cellsText[4])
					)
				)
			);

			TableCell TableCell16TableElement = new TableCell(
				new TableCellProperties
				(
					new TableCellWidth() { Width = "891", Type = TableWidthUnitValues.Dxa },
					Aux1TableCellBorders.CloneNode(true),
					new Shading
					{ Val = ShadingPatternValues.Clear, Color = "auto", Fill = Aux1ColorString },
					new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Center }
				),

				new Paragraph(
					Aux17ParagraphProperty.CloneNode(true),
					new Run(
						Aux11RunProperty.CloneNode(true),

						new Text(cellsText[5])
					)
				)
			);
			// Reuses Aux17ParagraphProperty, which the sixth cell already used. This works only
			// because both cells take a clone rather than the template itself.
			TableCell TableCell17TableElement = new TableCell(
				new TableCellProperties
				(
					new TableCellWidth() { Width = "567", Type = TableWidthUnitValues.Dxa },
					Aux1TableCellBorders.CloneNode(true),

					new Shading
					{ Val = ShadingPatternValues.Clear, Color = "auto", Fill = Aux1ColorString },
					new TableCellVerticalAlignment { Val = TableVerticalAlignmentValues.Center }
				),

				new Paragraph(
					Aux17ParagraphProperty.CloneNode(true),
					new Run(
						Aux11RunProperty.CloneNode(true),

						new Text(cellsText[6])
					)
				)
			);

			// Append order sets the column order, so cellsText[0] lands in the leftmost column and
			// cellsText[6] in the rightmost.
			FeaturesRow.Append(TableCell11TableElement);
			FeaturesRow.Append(TableCell12TableElement);
			FeaturesRow.Append(TableCell13TableElement);
			FeaturesRow.Append(TableCell14TableElement);
			FeaturesRow.Append(TableCell15TableElement);
			FeaturesRow.Append(TableCell16TableElement);
			FeaturesRow.Append(TableCell17TableElement);

			return FeaturesRow;
		}
	}
}
