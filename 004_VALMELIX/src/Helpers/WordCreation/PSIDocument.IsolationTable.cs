/*
 * Builds the insulation-test table as an Open XML table whose middle rows depend on the two
 * configured board types. A header row and a fixed operating-current row enclose four slots. The
 * first board fills slots 1 and 3 with circuit names and terminal ranges. The second board fills
 * slots 2 and 4 with terminal ranges only, and these are then joined to the row above with
 * MergeRows.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using LanguageHelper;
using VALMELIX.Configuration;
using VALMELIX.Misc;
using System;
using System.Linq;

namespace VALMELIX.Helpers.WordCreation
{
    public partial class PSIDocument : WordDocument, ICanContinue
    {
        public Table CreateIsolationTable()
        {
            const string firstStr = "Цепь переменного напряжения";
            const string secondStr = "Цепь переменного тока IНН";

            var board1 = mFileData.Config.E1.Value;
            var board2 = mFileData.Config.E2.Value;

            // Dxa widths are twentieths of a point, so 10065 is about 503 pt. The fixed layout
            // keeps columns at their set widths whatever the content. The table look is cloned so
            // that this table gets its own copy of the node.
            var tableProperties = new TableProperties
            (
                new TableWidth { Width = "10065", Type = TableWidthUnitValues.Dxa },
                new TableIndentation { Width = 28, Type = TableWidthUnitValues.Dxa },
                new TableLayout { Type = TableLayoutValues.Fixed },
                new TableJustification { Val = TableRowAlignmentValues.Center },
                mTableLook.CloneNode(true)
            );
            var table = new Table(tableProperties);
            // Slots 1 to 4 start null and are filled below only for the listed board types. Each
            // second-board row sits directly under the first-board row it is merged with.
            var rows = new TableRow[6]
            {
                CreateTableRow(true, mDefaultRowHeight, mDefaultCellWidth, new string[] { "Название цепей", "Клеммы устройства" }),
                null,
                null,
                null,
                null,
                CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, new string[] { "Цепи оперативного тока", "X12:1(2) – X12:3(4)" })
            };
            if (board1 == BoardTypeEnum.AB_Type_1)
            {
                rows[1] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, new string[] { secondStr, "X1.1:1 – X1.1:8" });

                var firstCell = rows[1].ChildElements[1].ChildElements.Where(it => it.InnerText == "НН").FirstOrDefault();
                ChangeScriptFormat(firstCell, "НН", VerticalPositionValues.Subscript);
                // AB_Type_1 also gets a voltage row with the X1.2 range in slot 3.
                rows[3] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, new string[] { firstStr, "X1.2:1 – X1.2:16" });
            }
            else if (board1 == BoardTypeEnum.AB_Type_2)
            {
                rows[1] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, new string[] { secondStr, "X1.1:1 – X1.1:8" });
                var firstCell = rows[1].ChildElements[1].ChildElements.Where(it => it.InnerText == "НН").FirstOrDefault();
                ChangeScriptFormat(firstCell, "НН", VerticalPositionValues.Subscript);
            }
            else if (board1 == BoardTypeEnum.AB_Type_3)
            {
                // AB_Type_3 puts its voltage row in slot 1 instead.
                rows[1] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, new string[] { firstStr, "X1.2:1 – X1.2:16" });
            }

            if (board2 == BoardTypeEnum.AB_Type_1)
            {
                // The name is null because these rows take their name from the first-board row
                // they are merged with.
                rows[2] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, new string[] { null, "X2.1:1 – X2.1:8" });
                rows[4] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, new string[] { null, "X2.2:1 – X2.2:16" });
            }
            else if (board2 == BoardTypeEnum.AB_Type_2)
            {
                rows[2] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, new string[] { null, "X2.1:1 – X2.1:8" });
            }
            else if (board2 == BoardTypeEnum.AB_Type_3)
            {
                rows[2] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, new string[] { null, "X2.2:1 – X2.2:16" });
            }

            // Example: with E1 = AB_Type_3 and E2 = AB_Type_1, rows[3] is null, so only slots 1
            // and 2 merge and slot 4 stays a separate row with no name.
            if (board2 == BoardTypeEnum.AB_Type_1)
            {
                MergeRows(rows[1].ChildElements[1], rows[2].ChildElements[1]);
                if (rows[3] != null)
                    MergeRows(rows[3].ChildElements[1], rows[4].ChildElements[1]);
            }
            else if (board2 == BoardTypeEnum.AB_Type_2)
            {
                MergeRows(rows[1].ChildElements[1], rows[2].ChildElements[1]);
            }

            else if (board2 == BoardTypeEnum.AB_Type_3)
            {
                MergeRows(rows[1].ChildElements[1], rows[2].ChildElements[1]);
            }

            // AppendRows receives the whole array, including any slots still null.
            AppendRows(table, rows);
            return table;
        }
    }
}
