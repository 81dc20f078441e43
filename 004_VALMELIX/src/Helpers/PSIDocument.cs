/*
 * Builds a Word test report by filling a template: text placeholders in headers and body are
 * replaced from Info, then each table placeholder is swapped for a generated Open XML table, and
 * finally content-control blocks are stripped. The constructor loads the placeholder values. Write
 * runs the stages in a fixed order on the file at the given path. The analog table depends on
 * mSignalsDictionary, which InitTablesDictionary fills from the signals estimator before any table
 * is built. The other tables are built from the file configuration, the employees list and the
 * verified-devices list.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using VALMELIX.Configuration;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using SysIO = System.IO; 

namespace VALMELIX.Helpers
{
    /// <summary>
    /// Report generator that adds the analog, isolation, discrete, alarm, employee and instrument
    /// tables to the base WordDocument behaviour; it fills Info in the constructor and consumes it
    /// in Write and in the employees table.
    /// </summary>
    public class PSIDocument : WordDocument
    {
        /// <summary>
        /// Measured signal texts keyed by signal name plus a 1-based board number, such as "IA1" or
        /// "UPASH2". It stays empty until CalculateSignals runs in InitTablesDictionary.
        /// </summary>
        private readonly Dictionary<string, string> mSignalsDictionary = new Dictionary<string, string>();
        // Ключи сигналов строк таблицы аналоговых величин (по 12 строк на плату): величина и фаза
        private static readonly string[] mRowSignalKeys = { "IA", "IB", "IC", "IN", "UASH", "UBSH", "UCSH", "U0SH", "UACL", "UBCL", "UCСL", "U0СL" };
        /// <summary>
        /// Index k of this array and of mRowSignalKeys describes the same row k inside a board's
        /// 12-row block, so one remainder picks both the magnitude key and the phase key.
        /// </summary>
        private static readonly string[] mRowAngleKeys = { "IPA", "IPB", "IPC", "IPN", "UPASH", "UPBSH", "UPCSH", "UP0SH", "UPACL", "UPBCL", "UPCCL", "UP0CL" };
        /// <summary>
        /// Maps each table placeholder text in the template to the table that replaces it;
        /// WriteTables writes the pairs in insertion order.
        /// </summary>
        private readonly Dictionary<string, Table> mTablesDictionary = new Dictionary<string, Table>();
        /// <summary>
        /// Instruments listed in the verified-devices table, one row each.
        /// </summary>
        private List<VerifiedDevice> mVerifiedDevicesList;
        /// <summary>
        /// Computes the signal texts and judges each value; the same instance is also stopped
        /// through Stop.
        /// </summary>
        private readonly SignalsEstimator mSignalsEstimator;
        /// <summary>
        /// Configuration and discrete I/O data; board types and input counts decide which rows each
        /// table gets.
        /// </summary>
        private readonly FileData mFileData;
        /// <summary>
        /// Shared table look settings. Every table clones it, because an Open XML element can have
        /// only one parent.
        /// </summary>
        private readonly TableLook mTableLook = new TableLook()
        {
            Val = "01E0",
            FirstRow = true,
            LastRow = true,
            FirstColumn = true,
            LastColumn = true,
            NoHorizontalBand = false,
            NoVerticalBand = false
        };
        /// <summary>
        /// Row height in twips (twentieths of a point) passed to CreateTableRow for ordinary rows.
        /// </summary>
        private readonly UInt32Value mDefaultRowHeight = 300;
        /// <summary>
        /// Cell width in twips passed to CreateTableRow for ordinary cells.
        /// </summary>
        private readonly int mDefaultCellWidth = 4000;

        /// <summary>
        /// Stores the inputs and registers the text placeholders. Info must be complete before
        /// Write, because SearchAndReplace and the employees table both read it.
        /// </summary>
        public PSIDocument(FileData fileData,
            string templateFileName,
            string terminalNumber, 
            string productionDate, 
            string terminalType, 
            string testDate, 
            ObservableCollection<PSIEmployee> employees, 
            SignalsEstimator signalsEstimator, 
            List<VerifiedDevice> verifiedDevicesList) : base(templateFileName)
        {
            TemplateFileName = templateFileName;
            EmployeesList = employees;
            mVerifiedDevicesList = verifiedDevicesList;
            mFileData = fileData;

            // If testDate does not parse, testDateTime keeps the default DateTime, and [FTESTDATE]
            // is built from that default's day, month and year, while [TESTDATE] keeps the raw
            // string.
            DateTime.TryParse(testDate, out DateTime testDateTime);
            mSignalsEstimator = signalsEstimator;

            string day = testDateTime.Day.ToString();
            // Month runs 1 to 12, so Month - 1 indexes the genitive month names; for example,
            // month 3 gives index 2, the genitive form used after a day number.
            string month = CultureInfo.GetCultureInfo("ru-RU").DateTimeFormat.MonthGenitiveNames[testDateTime.Month - 1];
            string year = testDateTime.Year.ToString();

            Info.Add("[NUM]", terminalNumber);
            Info.Add("[PRDATE]", productionDate);
            Info.Add("[TYPE]", terminalType);
            Info.Add("[TESTDATE]", testDate);
            // For day 5 of month 3 this gives «5», then the genitive name of the third month, then
            // the year and "г.".
            Info.Add("[FTESTDATE]", "«" + day + "» " + month + " " + year + " г.");
        }

        /// <summary>
        /// Source rows of the employees table; each entry yields one row with its position and
        /// name.
        /// </summary>
        public ObservableCollection<PSIEmployee> EmployeesList { get; set; }

        /// <summary>
        /// Text placeholders are replaced before the tables are written, and the content-control
        /// blocks are removed last, in a separate read-write open of the finished file. The using
        /// block disposes the package, which writes those removals back.
        /// </summary>
        public override void Write(string newDocPath)
        {
            RewriteHeaders(newDocPath, Info);
            SearchAndReplace(newDocPath, Info);
            // WriteTables calls InitTablesDictionary, whose Add calls throw on keys already
            // present, so Write works once per instance.
            WriteTables(newDocPath);

            using (WordprocessingDocument document = WordprocessingDocument.Open(newDocPath, true))
            {
                RemoveSdtBlocks(document);
            }
        }
        /// <summary>
        /// CalculateSignals must run first, since CreateAnalogTable and CheckSignalValue look up
        /// mSignalsDictionary by key.
        /// </summary>
        private void InitTablesDictionary()
        {
            mSignalsEstimator.CalculateSignals(mSignalsDictionary);
            // Each key is the literal placeholder text looked for in the template; if a builder
            // returns null (an analog table with no boards), null is what WriteTable receives.
            mTablesDictionary.Add("[TABLE]", CreateEmployeesTable());
            mTablesDictionary.Add("[ANALOGTABLE]", CreateAnalogTable());
            mTablesDictionary.Add("[ISOLATIONTABLE]", CreateIsolationTable());
            mTablesDictionary.Add("[DISCRETINPUTTABLE]", CreateDiscreteInputTable());
            mTablesDictionary.Add("[DISCRETOUPUTTABLE]", CreateDiscreteOutputTable());
            mTablesDictionary.Add("[ALARMCIRCUITSTABLE]", CreateAlarmCircuitsTable());
            mTablesDictionary.Add("[DEVICESLIST]", CreateVerifiedDevicesTable());
        }
        /// <summary>
        /// Builds the grey, bold, bordered header row of the analog table from exactly ten texts,
        /// one per column; more than ten texts returns null.
        /// </summary>
        private TableRow CreateAnalogHeaderRow(params string[] cellsText)
        {
            if (cellsText.Length > 10)
                return null;

            string cellsShadingValue = "BFBFBF";

            var bold = new Bold();

            // One border set, paragraph format and run format are built once, and each cell gets a
            // deep clone, because an element already attached to a parent cannot be appended to
            // another.
            var tableCellBorders = new TableCellBorders();
            var topBorder = new TopBorder()
            {
                Val = new EnumValue<BorderValues>(BorderValues.Single),
                Color = "000000",
                Size = 4U,
                Space = 0U,
            };
            var leftBorder = new LeftBorder()
            {
                Val = new EnumValue<BorderValues>(BorderValues.Single),
                Color = "000000",
                Size = 4U,
                Space = 0U,
            };
            var bottomBorder = new BottomBorder()
            {
                Val = new EnumValue<BorderValues>(BorderValues.Single),
                Color = "000000",
                Size = 4U,
                Space = 0U,
            };
            var rightBorder = new RightBorder()
            {
                Val = new EnumValue<BorderValues>(BorderValues.Single),
                Color = "000000",
                Size = 4U,
                Space = 0U,
            };
            tableCellBorders.Append(topBorder);
            tableCellBorders.Append(leftBorder);
            tableCellBorders.Append(bottomBorder);
            tableCellBorders.Append(rightBorder);

            // Font size values are in half-points, so "20" gives 10 pt text in both the normal and
            // complex-script runs.
            var runProperties = new RunProperties(new RunFonts() { ComplexScript = "Arial" }, bold, new BoldComplexScript(), new FontSize() { Val = "20" }, new FontSizeComplexScript() { Val = "20" });
            var paragraphProperties = new ParagraphProperties(new ParagraphStyleId() { Val = "af2" },
                    new Justification() { Val = JustificationValues.Center });

            // The minimum row height of 3031 twips leaves room for the vertical text direction
            // that CreateAnalogTable adds later. Widths are in twips and add up to 9362 across the
            // ten columns.
            return new TableRow(new TableRowProperties(new TableRowHeight() { Val = 3031U, HeightType = HeightRuleValues.AtLeast }),
                new TableCell(new TableCellProperties(new TableCellWidth() { Width = "750", Type = TableWidthUnitValues.Dxa }, tableCellBorders.CloneNode(true), new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = cellsShadingValue }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Center }),
                    new Paragraph(paragraphProperties.CloneNode(true), new Run(runProperties.CloneNode(true), new Text(cellsText[0])))),
                new TableCell(new TableCellProperties(new TableCellWidth() { Width = "600", Type = TableWidthUnitValues.Dxa }, tableCellBorders.CloneNode(true), new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = cellsShadingValue }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Center }),
                    new Paragraph(paragraphProperties.CloneNode(true), new Run(runProperties.CloneNode(true), new Text(cellsText[1])))),
                new TableCell(new TableCellProperties(new TableCellWidth() { Width = "1700", Type = TableWidthUnitValues.Dxa }, tableCellBorders.CloneNode(true), new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = cellsShadingValue }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Center }),
                    new Paragraph(paragraphProperties.CloneNode(true), new Run(runProperties.CloneNode(true), new Text(cellsText[2])))),
                new TableCell(new TableCellProperties(new TableCellWidth() { Width = "850", Type = TableWidthUnitValues.Dxa }, tableCellBorders.CloneNode(true), new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = cellsShadingValue }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Center }),
                    new Paragraph(paragraphProperties.CloneNode(true), new Run(runProperties.CloneNode(true), new Text(cellsText[3])))),
                new TableCell(new TableCellProperties(new TableCellWidth() { Width = "527", Type = TableWidthUnitValues.Dxa }, tableCellBorders.CloneNode(true), new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = cellsShadingValue }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Center }),
                    new Paragraph(paragraphProperties.CloneNode(true), new Run(runProperties.CloneNode(true), new Text(cellsText[4])))),
                new TableCell(new TableCellProperties(new TableCellWidth() { Width = "891", Type = TableWidthUnitValues.Dxa }, tableCellBorders.CloneNode(true), new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = cellsShadingValue }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Center }),
                    new Paragraph(paragraphProperties.CloneNode(true), new Run(runProperties.CloneNode(true), new Text(cellsText[5])))),
                new TableCell(new TableCellProperties(new TableCellWidth() { Width = "567", Type = TableWidthUnitValues.Dxa }, tableCellBorders.CloneNode(true), new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = cellsShadingValue }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Center }),
                    new Paragraph(paragraphProperties.CloneNode(true), new Run(runProperties.CloneNode(true), new Text(cellsText[6])))),
                new TableCell(new TableCellProperties(new TableCellWidth() { Width = "1463", Type = TableWidthUnitValues.Dxa }, tableCellBorders.CloneNode(true), new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = cellsShadingValue }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Center }),
                    new Paragraph(paragraphProperties.CloneNode(true), new Run(runProperties.CloneNode(true), new Text(cellsText[7])))),
                new TableCell(new TableCellProperties(new TableCellWidth() { Width = "1007", Type = TableWidthUnitValues.Dxa }, tableCellBorders.CloneNode(true), new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = cellsShadingValue }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Center }),
                    new Paragraph(paragraphProperties.CloneNode(true), new Run(runProperties.CloneNode(true), new Text(cellsText[8])))),
                new TableCell(new TableCellProperties(new TableCellWidth() { Width = "1007", Type = TableWidthUnitValues.Dxa }, tableCellBorders.CloneNode(true), new Shading() { Val = ShadingPatternValues.Clear, Color = "auto", Fill = cellsShadingValue }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Center }),
                    new Paragraph(paragraphProperties.CloneNode(true), new Run(runProperties.CloneNode(true), new Text(cellsText[9])))));
        }
        /// <summary>
        /// Builds every table, then writes each one into the file under its placeholder key.
        /// </summary>
        private void WriteTables(string newDocPath)
        {
            InitTablesDictionary();
            foreach (var pair in mTablesDictionary)
            {
                WriteTable(newDocPath, pair.Key, pair.Value);
            }
        }
        /// <summary>
        /// Signature table: one row per employee (position, a signature line, name), then a closing
        /// row with the formatted test date.
        /// </summary>
        private Table CreateEmployeesTable()
        {
            //свойства таблицы
            Table table = new Table(new TableProperties(new TableWidth() { Width = "8221", Type = TableWidthUnitValues.Dxa },
                                     new TableIndentation() { Width = 1630, Type = TableWidthUnitValues.Dxa },
                                     new TableLayout() { Type = TableLayoutValues.Fixed },
                                     new TableCellMarginDefault(new TableCellLeftMargin() { Width = 70, Type = TableWidthValues.Dxa },
                                     new TableCellRightMargin() { Width = 70, Type = TableWidthValues.Dxa }),
                                     new TableLook() { Val = "0000", FirstRow = false, LastRow = false, FirstColumn = false, LastColumn = false, NoHorizontalBand = false, NoVerticalBand = false }));
            // The table width of 8221 twips equals the three column widths 4536 + 1701 + 1984.
            TableRow tableRow;
            //ставим в таблицу данные из словаря
            foreach (PSIEmployee employee in EmployeesList)
            {
                tableRow = new TableRow();

                TableCell tc1 = new TableCell();
                TableCell tc2 = new TableCell();
                TableCell tc3 = new TableCell();

                // Font size "24" is 12 pt in half-points; the bottom vertical alignment keeps the
                // texts on the baseline of the signature line.
                tc1.Append(new TableCellProperties(new TableCellWidth() { Type = TableWidthUnitValues.Dxa, Width = "4536" }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Bottom }),
                    new Paragraph(new Run(new RunProperties(new FontSize() { Val = "24" }), new Text(employee.Position))));

                tc2.Append(new TableCellProperties(new TableCellWidth() { Type = TableWidthUnitValues.Dxa, Width = "1701" }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Bottom }),
                    new Paragraph(new Run(new RunProperties(new FontSize() { Val = "24" }), new Text(mUnderLine))));

                tc3.Append(new TableCellProperties(new TableCellWidth() { Type = TableWidthUnitValues.Dxa, Width = "1984" }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Bottom }),
                    new Paragraph(new Run(new RunProperties(new FontSize() { Val = "24" }), new Text(employee.Name))));

                tableRow.Append(tc1, tc2, tc3);
                table.Append(tableRow);
            }

            //добавляем пустую строку
            tableRow = new TableRow();
            // The closing row keeps the 4536-twip first column empty, and its second cell spans
            // two grid columns at 3685 twips (1701 + 1984), so the date sits under the signature
            // and name columns.
            TableCell tc0 = new TableCell();
            TableCell tc01 = new TableCell();
            tc0.Append(new TableCellProperties(new TableCellWidth() { Type = TableWidthUnitValues.Dxa, Width = "4536" }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Bottom }),
                new Paragraph());
            // Reads [FTESTDATE] from Info, so it relies on the constructor having added that key.
            tc01.Append(new TableCellProperties(new TableCellWidth() { Type = TableWidthUnitValues.Dxa, Width = "3685" }, new TableCellVerticalAlignment() { Val = TableVerticalAlignmentValues.Bottom }, new GridSpan() { Val = 2 }),
                new Paragraph(new Run(new Text(Info["[FTESTDATE]"]))));
            tableRow.Append(tc0, tc01);
            table.Append(tableRow);

            return table;
        }

        /// <summary>
        /// Insulation test table. Which terminal rows appear depends on the board types E1 and E2,
        /// and rows that share a circuit name have their name cells merged.
        /// </summary>
        public Table CreateIsolationTable()
        {
            var booleanString1 = "Цепь переменного напряжения";
            var booleanString2 = "Цепь переменного тока IНН";
            
            BoardTypeEnum m1BoardTypeEnum;
            BoardTypeEnum m2BoardTypeEnum;

            // Both board types are read up front; only E1 equal to AB_Type_1 adds any rows beyond
            // the header.
            m1BoardTypeEnum = mFileData.Config.E1.Value;
            m2BoardTypeEnum = mFileData.Config.E2.Value;

            //свойства таблицы
            Table table = new Table(new TableProperties(new TableWidth() { Width = "10065", Type = TableWidthUnitValues.Dxa }, 
                        new TableIndentation() { Width = 28, Type = TableWidthUnitValues.Dxa }, 
                        new TableLayout() { Type = TableLayoutValues.Fixed }, 
                        mTableLook.CloneNode(true)));

            // Six slots: the header, two current rows, two voltage rows and the operating-circuit
            // row. Slots that no branch fills stay null.
            TableRow[] tableRows = new TableRow[6];
            tableRows[0] = CreateTableRow(true, mDefaultRowHeight, mDefaultCellWidth, "Название цепей", "Клеммы устройства");
            // When E1 is not AB_Type_1, only the header row is set.
            if (m1BoardTypeEnum == BoardTypeEnum.AB_Type_1)
            {
                tableRows[1] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, booleanString2, "X1.1:1 – X1.1:8");
                ChangeScriptFormat(tableRows[1].ChildElements[1].ChildElements.Where(x => x is Paragraph)?.FirstOrDefault(), "НН", VerticalPositionValues.Subscript);
                tableRows[3] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, booleanString1, "X1.2:1 – X1.2:16");
                // Rows 2 and 4 get a null name because their name cell is merged into the cell
                // above. AB_Type_2 adds both the current and the voltage rows for the second
                // board, while AB_Type_1 adds only the current row, so row 4 stays null.
                if (m2BoardTypeEnum == BoardTypeEnum.AB_Type_2)
                {
                    tableRows[2] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, null, "X2.1:1 – X2.1:8");
                    tableRows[4] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, null, "X2.2:1 – X2.2:16");
                }
                else
                        if (m2BoardTypeEnum == BoardTypeEnum.AB_Type_1)
                {
                    tableRows[2] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, null, "X2.1:1 – X2.1:8");
                }
                tableRows[5] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "Цепи оперативного тока", "X12:1(2) – X12:3(4)");
            }

            // Merging is done after all rows exist and uses the same board-type tests that filled
            // rows 2 and 4. Child 1 of each row is the name cell, the same cell that
            // ChangeScriptFormat edits.
            if (m1BoardTypeEnum == BoardTypeEnum.AB_Type_1 && m2BoardTypeEnum == BoardTypeEnum.AB_Type_2)
            {
                MergeRows(tableRows[1].ChildElements[1], tableRows[2].ChildElements[1]);
                MergeRows(tableRows[3].ChildElements[1], tableRows[4].ChildElements[1]);
            }
            else
                    if (m1BoardTypeEnum == BoardTypeEnum.AB_Type_1 && m2BoardTypeEnum == BoardTypeEnum.AB_Type_1)
            {
                MergeRows(tableRows[1].ChildElements[1], tableRows[2].ChildElements[1]);
            }


            AppendRows(table, tableRows);
            return table;
        }

        /// <summary>
        /// Analog measurement table with a 12-row block per analog board: four current rows, then
        /// eight voltage rows. Each row shows the set value, the measured value and phase from
        /// mSignalsDictionary, and CheckSignalValue recolours some of the cells. Returns null when
        /// there are no analog boards.
        /// </summary>
        private Table CreateAnalogTable()
        {
            var boardCollection = mFileData.Config.AnalogBoardList;
            if (boardCollection.Count == 0)
                return null;

            int devicesInRowsCount = mFileData.Config.AnalogBoardList.Count;
            int hallMarksCounter = 0;

            for (int i = 0; i < devicesInRowsCount; i++)
            {
                hallMarksCounter += mFileData.Config.GetAnalogBoardInputCount(i);
            }

            // Rows per board block. The row array is one header plus 12 slots per board; for 2
            // boards that is 25 slots, with the first board in slots 1–12 and the second in slots
            // 13–24.
            int devicesOffset = 12;
            Table table = new Table(new TableProperties(new TableWidth() { Width = "10065", Type = TableWidthUnitValues.Dxa }, new TableIndentation() { Width = 28, Type = TableWidthUnitValues.Dxa }, new TableLayout() { Type = TableLayoutValues.Fixed }, mTableLook.CloneNode(true)));
            TableRow[] tableRows = new TableRow[devicesOffset * devicesInRowsCount + 1];
            var aPhase = "А";
            var bPhase = "В";
            // The two empty texts fill the second column of the set-value and measured-value
            // groups, keeping the header at the ten cells CreateAnalogHeaderRow needs.
            tableRows[0] = CreateAnalogHeaderRow(
                "Аналоговые величины",
                "Фаза",
                "Клеммы/Разъемы", 
                "Заданная величина", "", 
                "Измеренная величина", "", 
                "Относительная погрешность по величине тока и напряжения, %",
                "Заданная фаза, град.", 
                "Измеренная фаза");
            // Appends a bottom-to-top text direction to each header cell's properties, so the long
            // column titles run vertically inside the tall header row.
            tableRows[0].ChildElements.Where(x => x is TableCell).ToList().ForEach(x => 
            {
                var paragraphSource = x.ChildElements.FirstOrDefault(y => y is TableCellProperties);
                if (paragraphSource == null)
                    return;
                paragraphSource.Append(new DocumentFormat.OpenXml.Wordprocessing.TextDirection { Val = TextDirectionValues.BottomToTopLeftToRight });
            });

            for (int i = 0; i < devicesInRowsCount; i++)
            {
                // offset moves board i to its own block; the board numbers in the texts and signal
                // keys are i + 1.
                int offset = devicesOffset * i;
                // The set values, phase letters, error texts and set angles are fixed strings.
                // Only the measured magnitude and angle come from mSignalsDictionary, which throws
                // if a key such as "IA1" is missing.
                tableRows[1 + offset] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, $"IНН{i+1}", "AN", $"X{i+1}.1:1, X{i+1}.1:2", "5,00", aPhase, mSignalsDictionary[$"IA{i+1}"], aPhase, "0.02", "0,00", mSignalsDictionary[$"IPA{i+1}"]);
                tableRows[2 + offset] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "", "BN", $"X{i+1}.1:3, X{i+1}.1:4", "5,00", aPhase, mSignalsDictionary[$"IB{i+1}"], aPhase, "0.02", "-120,00", mSignalsDictionary[$"IPB{i+1}"]);
                tableRows[3 + offset] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "", "CN", $"X{i+1}.1:5, X{i+1}.1:6", "5,00", aPhase, mSignalsDictionary[$"IC{i+1}"], aPhase, "0.02", "120,00", mSignalsDictionary[$"IPC{i+1}"]);
                // Makes the part of the name cell text after the letter subscript, here "НН" plus
                // the board number.
                ChangeScriptFormat(tableRows[1 + offset].ChildElements[1].ChildElements.Where(x => x is Paragraph)?.FirstOrDefault(), $"НН{i+1}", VerticalPositionValues.Subscript);
                // The three phase-current rows share one merged name cell. The neutral-current row
                // below keeps its own name.
                MergeRows(tableRows[1 + offset].ChildElements[1], tableRows[2 + offset].ChildElements[1], tableRows[3 + offset].ChildElements[1]);
                tableRows[4 + offset] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, $"I0НН{i+1}", "H-K", $"X{i+1}.1:7, X{i + 1}.1:8", "1,00", aPhase, mSignalsDictionary[$"IN{i+1}"], aPhase, "0.00", "0,00", mSignalsDictionary[$"IPN{i+1}"]);
                ChangeScriptFormat(tableRows[4 + offset].ChildElements[1].ChildElements.Where(x => x is Paragraph)?.FirstOrDefault(), $"НН{i+1}", VerticalPositionValues.Subscript);


                // Boards of type AB_Type_2 get only the four current rows, and slots 5–12 of their
                // block stay null.
                if (boardCollection[i].Value != BoardTypeEnum.AB_Type_2)
                {
                    tableRows[5 + offset] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, $"UСШ{i+1}", "AN", $"X{i+1}.2:1, X{i+1}.2:2", "57,74", bPhase, mSignalsDictionary[$"UASH{i+1}"], bPhase, "-0,03", "0,00", mSignalsDictionary[$"UPASH{i+1}"]);
                    tableRows[6 + offset] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "", "BN", $"X{i + 1 }.2:3, X{i+1}.2:4", "57,74", bPhase, mSignalsDictionary[$"UBSH{i+1}"], bPhase, "-0,02", "-120,00", mSignalsDictionary[$"UPBSH{i+1}"]);
                    tableRows[7 + offset] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "", "CN", $"X{i+1}.2:5, X{i+1}.2:6", "57,74", bPhase, mSignalsDictionary[$"UCSH{i+1}"], bPhase, "-0,04", "120,00", mSignalsDictionary[$"UPCSH{i+1}"]);
                    tableRows[8 + offset] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "", "H-K", $"X{i+1}.2:7, X{i+1}.2:8", "33,33", bPhase, mSignalsDictionary[$"U0SH{i+1}"], bPhase, "-0,06", "0,00", mSignalsDictionary[$"UP0SH{i+1}"]);
                    ChangeScriptFormat(tableRows[5 + offset].ChildElements[1].ChildElements.Where(x => x is Paragraph)?.FirstOrDefault(), $"СШ{i+1}", VerticalPositionValues.Subscript);
                    MergeRows(tableRows[5 + offset].ChildElements[1], tableRows[6 + offset].ChildElements[1], tableRows[7 + offset].ChildElements[1], tableRows[8 + offset].ChildElements[1]);
                    tableRows[9 + offset] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, $"UКЛ{i+1}", "AN", $"X{i+1}.2:9, X{i + 1}.2:10", "57,74", bPhase, mSignalsDictionary[$"UACL{i+1}"], bPhase, "-0,02", "0,00", mSignalsDictionary[$"UPACL{i+1}"]);
                    tableRows[10 + offset] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "", "BN", $"X{i+1}.2:11, X{i+1}.2:12", "57,74", bPhase, mSignalsDictionary[$"UBCL{i+1}"], bPhase, "-0,03", "-120,00", mSignalsDictionary[$"UPBCL{i+1}"]);
                    tableRows[11 + offset] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "", "CN", $"X{i+1}.2:13, X{i+1}.2:14", "57,74", bPhase, mSignalsDictionary[$"UCСL{i+1}"], bPhase, "-0,02", "120,00", mSignalsDictionary[$"UPCCL{i+1}"]);
                    tableRows[12 + offset] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "", "H-K", $"X{i+1}.2:15, X{i+1}.2:16", "33,33", bPhase, mSignalsDictionary[$"U0СL{i+1}"], bPhase, "-0,03", "0,00", mSignalsDictionary[$"UP0CL{i+1}"]);
                    ChangeScriptFormat(tableRows[9 + offset].ChildElements[1].ChildElements.Where(x => x is Paragraph)?.FirstOrDefault(), $"КЛ{i+1}", VerticalPositionValues.Subscript);
                    MergeRows(tableRows[9 + offset].ChildElements[1], tableRows[10 + offset].ChildElements[1], tableRows[11 + offset].ChildElements[1], tableRows[12 + offset].ChildElements[1]);
                }
            }

            // Colours the measured cells by row position: board = (i − 1) / 12 + 1 and key index =
            // (i − 1) % 12. For example, row 13 gives board 2 and index 0, so it checks "IA2" and
            // "IPA2", and row 12 gives board 1 and index 11. Null slots from AB_Type_2 boards are
            // skipped.
            for (int i = 1; i < tableRows.Length; i++)
            {
                if (tableRows[i] != null)
                {
                    int board = (i - 1) / devicesOffset + 1;
                    // Child 6 is checked with the magnitude key and child 10 with the angle key of
                    // the same row index.
                    CheckSignalValue((TableCell)tableRows[i].ChildElements[6], $"{mRowSignalKeys[(i - 1) % devicesOffset]}{board}");
                    CheckSignalValue((TableCell)tableRows[i].ChildElements[10], $"{mRowAngleKeys[(i - 1) % devicesOffset]}{board}");
                }
            }

            AppendRows(table, tableRows);
            return table;
        }

        /// <summary>
        /// Colours the first run of the cell's first paragraph with FF0000 when the estimator's
        /// GetMismatch returns false for the signal. Keys not in mSignalsDictionary are ignored.
        /// </summary>
        private void CheckSignalValue(TableCell tableCell, string signalKey)
        {
            if (!mSignalsDictionary.ContainsKey(signalKey))
                return;

            // The ContainsKey check above means this search always finds the pair. It returns a
            // KeyValuePair, which is the form GetMismatch takes.
            var signalPair = mSignalsDictionary.FirstOrDefault(x => x.Key == signalKey);
            var run = tableCell.GetFirstChild<Paragraph>().GetFirstChild<Run>();

            if (!mSignalsEstimator.GetMismatch(signalPair))
                ReplaceFont(run, "FF0000");
        }

        /// <summary>
        /// Discrete input table with a header row and one row per input, listing its terminal pair,
        /// name and a fixed state text.
        /// </summary>
        private Table CreateDiscreteInputTable()
        {
            // In Open XML a Pct width is in fiftieths of a percent, so 3817 is about 76% of the
            // available width; the table is centred.
            TableProperties tableProperties = new TableProperties(new TableWidth() { Width = "3817", Type = TableWidthUnitValues.Pct },
                new TableJustification() { Val = TableRowAlignmentValues.Center }, mTableLook.CloneNode(true));

            Table table2 = new Table(tableProperties.CloneNode(true));
            // The array is sized from the configured input count. The list below must not hold
            // more entries than that count, and if it holds fewer, the last slots stay null.
            TableRow[] tableRows = new TableRow[mFileData.Config.GetDiscreteInCount() + 1];
            tableRows[0] = CreateTableRow(true, mDefaultRowHeight, mDefaultCellWidth, "Клеммы/разъемы", "Наименование", "Состояние входных дискретных цепей");
            int offset = 1;
            foreach(var input in mFileData.DiscreteIn.DiscreteInList)
            {
                string discterOutTerminal;
                // Inputs on X13 pair terminal + 6 with the shared X13:15(16); for example,
                // Terminal 2 gives "X13:8; X13:15(16)". Other connectors use terminals 2n − 1 and
                // 2n, so "X5" with Terminal 3 gives "X5:5; X5:6".
                if (input.NumberHallmarks == "X13")
                    discterOutTerminal = $"X13:{input.Terminal + 6}; X13:15(16)";
                else
                    discterOutTerminal = $"{input.NumberHallmarks}:{input.Terminal * 2 - 1}; {input.NumberHallmarks}:{input.Terminal * 2}";
                tableRows[offset++] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, discterOutTerminal, input.ElementName, "исправное");
            }
            AppendRows(table2, tableRows);
            return table2;
        }

        /// <summary>
        /// Discrete output table with the same layout as the input table, one row per output.
        /// </summary>
        private Table CreateDiscreteOutputTable()
        {
            TableProperties tableProperties = new TableProperties(new TableWidth() { Width = "3817", Type = TableWidthUnitValues.Pct },
                new TableJustification() { Val = TableRowAlignmentValues.Center }, mTableLook.CloneNode(true));
            Table table2 = new Table(tableProperties.CloneNode(true));
            // Sized from the configured output count; DiscreteOutList must not have more entries
            // than that.
            TableRow[] tableRows = new TableRow[mFileData.Config.GetDiscreteOutCount() + 1];
            tableRows[0] = CreateTableRow(true, mDefaultRowHeight, mDefaultCellWidth, "Клеммы/разъемы", "Наименование", "Состояние выходных дискретных цепей");
            int offset = 1;

            foreach (var output in mFileData.DiscreteOut.DiscreteOutList)
            {
                // Every output uses the pair 2n − 1 and 2n; for example, Terminal 4 on "X7" gives
                // "X7:7; X7:8".
                string discterOutTerminal = $"{output.NumberHallmarks}:{output.Terminal * 2 - 1}; {output.NumberHallmarks}:{output.Terminal * 2}";
                tableRows[offset++] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, discterOutTerminal, output.ElementName, "исправное");
            }
            AppendRows(table2, tableRows);
            return table2;
        }

        /// <summary>
        /// Table of four alarm contact rows. The connector number and the order of the two status
        /// labels depend on the type of board E11.
        /// </summary>
        private Table CreateAlarmCircuitsTable()
        {
            int alarmCircuitsCount = 4; // Количество цепей сигнализации
            BoardTypeEnum m11BoardType = mFileData.Config.E11.Value;

            //свойства таблицы
            TableProperties tableProperties = new TableProperties(
                new TableWidth() { Width = "3817", Type = TableWidthUnitValues.Pct },
                new TableJustification() { Val = TableRowAlignmentValues.Center }, mTableLook.CloneNode(true));
            
            Table table2 = new Table(tableProperties.CloneNode(true));
            // One header row plus alarmCircuitsCount rows; all five slots are filled below.
            TableRow[] tableRows = new TableRow[alarmCircuitsCount + 1];
            tableRows[0] = CreateTableRow(true, mDefaultRowHeight, mDefaultCellWidth, "Клеммы/разъемы", "Наименование", "Состояние выходных дискретных цепей");
            int offset = 0;
            
            // PB_Type_1 uses connector 13, and PB_Type_2 or SPB_Type_1 use 14. Any other type
            // leaves 0, which gives texts such as "X0:1; X0:2".
            if (m11BoardType == BoardTypeEnum.PB_Type_1)
            {
                offset = 13;
            }
            else if (m11BoardType == BoardTypeEnum.PB_Type_2 || m11BoardType == BoardTypeEnum.SPB_Type_1)
            {
                offset = 14;
            }

            tableRows[1] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, $"X{offset}:1; X{offset}:2", "Неисправность / авария терминала", "исправное");
            tableRows[2] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, $"X{offset}:3; X{offset}:2", "Исправность терминала", "исправное");
            // On connector 14 the labels of rows 3 and 4 are swapped relative to the other
            // connectors, so the status meaning of contacts 4–6 depends on the board type.
            tableRows[3] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, $"X{offset}:4; X{offset}:5", (offset != 14) ? "Исправность терминала" : "Неисправность / авария терминала", "исправное");
            tableRows[4] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, $"X{offset}:6; X{offset}:5", (offset != 14) ? "Неисправность / авария терминала" : "Исправность терминала", "исправное");

            // Appends the rows directly and skips null slots instead of calling AppendRows.
            for (int i = 0; i < tableRows.Length; i++)
            {
                if (tableRows[i] != null)
                    table2.Append(tableRows[i]);
            }

            return table2;
        }

        /// <summary>
        /// Table of measuring instruments: a five-column header, then one row per entry of
        /// mVerifiedDevicesList in list order.
        /// </summary>
        private Table CreateVerifiedDevicesTable()
        {
            //свойства таблицы
            TableProperties tableProperties = new TableProperties(new TableWidth() { Width = "10165", Type = TableWidthUnitValues.Dxa }, 
                new TableJustification() { Val = TableRowAlignmentValues.Center }, mTableLook.CloneNode(true));

            Table table2 = new Table(tableProperties.CloneNode(true));
            TableRow[] tableRows = new TableRow[mVerifiedDevicesList.Count + 1];
            tableRows[0] = CreateTableRow(true, mDefaultRowHeight, mDefaultCellWidth, "Обозначение и наименование", "Тип", "Зав. №", "Номер свидетельства о поверке", "Номер свидетельства о поверке");

            for (int i = 0; i < mVerifiedDevicesList.Count; i++)
            {
                // Row i + 1 holds device i, because row 0 is the header. The fields fill the five
                // columns in header order.
                tableRows[i + 1] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, mVerifiedDevicesList[i].Name, mVerifiedDevicesList[i].Type, mVerifiedDevicesList[i].ManufacturedNumber, mVerifiedDevicesList[i].SertificateNumber, mVerifiedDevicesList[i].DateOfNextVerification);
            }

            AppendRows(table2, tableRows);
            return table2;
        }

        /// <summary>
        /// Passes the stop request to the signals estimator.
        /// </summary>
        public override void Stop()
        {
            mSignalsEstimator.Stop();
        }
    }
}
