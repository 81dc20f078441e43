/*
 * Builds the tables of discrete input, discrete output and alarm circuits for the test report, and
 * marks signal cells whose values fail the reference check. Each table builder has the same steps:
 * it sets a centered table width and a copy of the shared table look, fills a header row, adds one
 * row per item from the loaded file data, then appends the rows. Every data row gets the same
 * fixed status text.
 */
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Misc;
using System;
using System.Linq;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace VALMELIX.Helpers.WordCreation
{
    public partial class PSIDocument : WordDocument, ICanContinue
    {
        #region Отчет по тестированию ТНПА
        /// <summary>
        /// Проверить значение на совпадении с эталонным
        /// </summary>
        /// <param name="tableCell">Ячейка таблицы</param>
        /// <param name="signalKey">Ключ сигнала</param>
        private void CheckSignalValue(W.TableCell tableCell, string signalKey)
        {
            // Keys that have no recorded signal leave the cell unchanged.
            if (!mSignalsDictionary.ContainsKey(signalKey))
                return;

            // Only the first run of the first paragraph is recolored, so any later runs in the
            // cell keep their font.
            var run = tableCell.GetFirstChild<W.Paragraph>().GetFirstChild<W.Run>();

            var keyValuepair = mSignalsDictionary.FirstOrDefault(x => x.Key == signalKey);
            
            // Two separate checks run on the same run. The first compares the secondary value
            // against the reference values using the configured tolerance. The second compares the
            // angle against the reference angles. Each check that returns false passes "FF0000" to
            // ReplaceFont, so either failure alone is enough to change the cell's font.
            if (!mSignalsEstimator.GetMismatchAnalogValues(keyValuepair, mRefValues, mValuesTolerance, MeasureType.Secondary))
                ReplaceFont(run, "FF0000");

            // The angle tolerance is 2 for keys containing "IPN" and 1 for all other keys.
            if (!mSignalsEstimator.GetMismatchAnalogValues(keyValuepair, mAnglesRefValues, signalKey.Contains("IPN") ? 2 : 1, MeasureType.Angle))
                ReplaceFont(run, "FF0000");
        }


        private W.Table CreateDiscreteInputTable()
        {
            // Создаем и задаем свойства таблицы
            var tableProperties = new W.TableProperties(
                new W.TableWidth { Width = "3817", Type = W.TableWidthUnitValues.Dxa },
                new W.TableJustification { Val = W.TableRowAlignmentValues.Center },
                mTableLook.CloneNode(true));

            // Создаем таблицу с указанными выше свойствами
            var table = new W.Table(tableProperties.CloneNode(true));

            // Начиняем таблицу строчками
            var rows = new W.TableRow[mFileData.DiscreteIn.ItemList.Count + 1];

            // Row 0 is the header, so the array holds one slot more than the item count. For
            // example, 3 inputs give 4 rows.
            rows[0] = CreateTableRow(true, mDefaultRowHeight, mDefaultCellWidth,
                "Клеммы/разъемы", "Наименование", "Состояние входных дискретных цепей");

            int j = 1;
            foreach (var di in mFileData.DiscreteIn.ItemList)
            {
                // The post-increment writes item k into slot k+1, just after the header.
                rows[j++] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth,
                    di.Hallmarks, di.ElementName, "исправное");
            }
            
            AppendRows(table, rows);

            return table;
        }

        private W.Table CreateDiscreteOutputTable()
        {
            // Создаем и задаем свойства таблицы
            var tableProperties = new W.TableProperties(
                new W.TableWidth { Width = "3817", Type = W.TableWidthUnitValues.Dxa },
                new W.TableJustification { Val = W.TableRowAlignmentValues.Center },
                mTableLook.CloneNode(true));

            // Создаем таблицу с указанными выше свойствами
            var table = new W.Table(
                tableProperties.CloneNode(true));

            // Начиняем таблицу строчками
            var rows = new W.TableRow[mFileData.DiscreteOut.ItemList.Count + 1];

            rows[0] = CreateTableRow(true, mDefaultRowHeight, mDefaultCellWidth,
                "Клеммы/разъемы", "Наименование", "Состояние выходных дискретных цепей");

            int j = 1;
            foreach (var di in mFileData.DiscreteOut.ItemList)
            {
                // Items named "WD" get no row. The array is still sized from the full count, so
                // each skipped item leaves an unfilled slot at the end. For example, 5 outputs
                // including one "WD" fill slots 0 to 4 of 6.
                if (di.ElementName == "WD")
                    continue;

                rows[j++] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth,
                    di.Hallmarks, di.ElementName, "исправное");
            }

            AppendRows(table, rows);

            return table;
        }

        private W.Table CreateAlarmCircuitsTable()
        {
            // The alarm table always has four data rows, so this count does not depend on the file
            // data.
            var rowsNumber = 4;

            // Создаем и задаем свойства таблицы
            var tableProperties = new W.TableProperties(
                new W.TableWidth { Width = "3817", Type = W.TableWidthUnitValues.Dxa },
                new W.TableJustification { Val = W.TableRowAlignmentValues.Center },
                mTableLook.CloneNode(true));

            // Создаем таблицу с указанными выше свойствами
            var table = new W.Table(
                tableProperties.CloneNode(true));

            // Начиняем таблицу строчками
            var rows = new W.TableRow[rowsNumber + 1];

            rows[0] = CreateTableRow(true, mDefaultRowHeight, mDefaultCellWidth,
                "Клеммы/разъемы", "Наименование", "Состояние выходных дискретных цепей");

            // Every terminal label uses the connector of the last discrete output. Last() throws
            // if the output list is empty.
            var lastValue = mFileData.DiscreteOut.ItemList.Last().NumberHallmarks;

            rows[1] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth,
                $"{lastValue}:1; {lastValue}:2", "Неисправность / авария терминала", "исправное");

            rows[2] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth,
                $"{lastValue}:3; {lastValue}:2", "Исправность терминала", "исправное");

            // For connector "X14", the labels of the last two rows are swapped. With "X12", the
            // pins 4;5 row reads "Исправность терминала". With "X14", it reads "Неисправность /
            // авария терминала".
            rows[3] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth,
                $"{lastValue}:4; {lastValue}:5", lastValue != "X14" ? "Исправность терминала" : "Неисправность / авария терминала", "исправное");

            rows[4] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth,
                $"{lastValue}:6; {lastValue}:5", lastValue != "X14" ? "Неисправность / авария терминала" : "Исправность терминала", "исправное");

            // All five slots are filled above, so the null check skips nothing here.
            for (int j = 0; j < rows.Length; j++)
                if (rows[j] != null)
                    table.Append(rows[j]);

            return table;
        }
        #endregion
    }
}
