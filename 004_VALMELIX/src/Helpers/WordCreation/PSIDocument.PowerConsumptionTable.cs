/*
 * Builds two Word tables for the PSI document and stops an ongoing run. The power consumption
 * table gets one header row, then a fixed 13-row block per analog board from mFileData.Config. Its
 * cells are filled from mPowerRefValues, using keys made of a prefix plus the 1-based board
 * number. The verified devices table gets a header row plus one row per entry of
 * mVerifiedDevicesList. Both methods fill a TableRow array using the shared row height, cell width
 * and cloned mTableLook, then hand the array to AppendRows. Stop cancels mTokenSource and
 * disconnects mTesterHelper from the tester.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using VALMELIX.Configuration;
using VALMELIX.Misc;
using VALMELIX.Windows;
using Newtonsoft.Json;
using SearchOption = System.IO.SearchOption;

namespace VALMELIX.Helpers.WordCreation
{
    public partial class PSIDocument : WordDocument, ICanContinue
    {
        /// <summary>
        /// Returns a table, or null when there are no analog boards. Each board fills rows 1 to 13
        /// of its own block, starting at 13 times its zero-based index. Label and admissible-power
        /// cells are passed to MergeRows per phase group. Subscript is applied to the label
        /// suffixes.
        /// </summary>
        Table CreatePowerConsumptionTable()
        {
            var analogBoardList = mFileData.Config.AnalogBoardList;
            // With no boards there is nothing to list, so callers must handle a null table rather
            // than an empty one.
            if (analogBoardList.Count == 0)
                return null;
            // Sums the input counts of every board; this only affects how large the row array is
            // made.
            int capacity = 0;
            for (int boardIndex = 0; boardIndex < analogBoardList.Count; ++boardIndex)
                capacity += mFileData.Config.GetAnalogBoardInputCount(boardIndex);
            // Block size per board: four НН rows, four СШ rows, four КЛ rows and one СРАБ row.
            const int rowInIteration = 13;
            // Widths are in dxa, twentieths of a point, so 10065 is about seven inches. mTableLook
            // is cloned so the shared field itself is never attached to this table and stays
            // reusable.
            TableProperties tableProperties = new TableProperties(new TableWidth
            {
                Width = "10065",
                Type = TableWidthUnitValues.Dxa
            }, new TableIndentation
            {
                Width = 28,
                Type = TableWidthUnitValues.Dxa
            }, new TableLayout
            {
                Type = TableLayoutValues.Fixed
            }, new TableJustification
                {
                    Val = TableRowAlignmentValues.Center
                },
                mTableLook.CloneNode(true));
            Table table = new Table(tableProperties);
            // For two boards, 13 * 2 + 1 = 27 slots unless the input count is larger. With a
            // capacity of 30 the array has 32 slots, and slots 27 to 31 stay null.
            TableRow[] tableRows = new TableRow[Math.Max(capacity + 2, rowInIteration * analogBoardList.Count + 1)];
            tableRows[0] = CreatePowerConsumptionHeaderRow("Аналоговые величины", "Фаза", "Клеммы/Разъемы", "Напряжение, В", "Ток, А", "Мощность, ВА", "Допустимая мощность, не более, ВА");
            // Strips any TableRowHeight from the header's row properties, leaving the header's
            // height free to follow its wrapped column titles.
            tableRows[0].ChildElements.Where(x => x.GetType() == typeof(TableRowProperties)).ToList().ForEach(x => x.RemoveAllChildren<TableRowHeight>());
            for (int boardIndex = 0; boardIndex < analogBoardList.Count; ++boardIndex)
            {
                // Board 0 writes slots 1 to 13 and board 1 writes slots 14 to 26, so blocks follow
                // each other after the header with no gap.
                int boardRowIndex = rowInIteration * boardIndex;
                // The label appears only in the first phase row; rows B and C pass an empty label
                // but repeat the same API key for the last column. Terminals come from connector
                // X{n}.1, pins 1 to 6.
                tableRows[1 + boardRowIndex] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth,
                    $"IНН{boardIndex + 1}", "AN", $"X{boardIndex + 1}.1:1, X{boardIndex + 1}.1:2",
                    mPowerRefValues[$"UIA{boardIndex + 1}"],
                    mPowerRefValues[$"IA{boardIndex + 1}"],
                    mPowerRefValues[$"PIA{boardIndex + 1}"],
                    mPowerRefValues[$"API{boardIndex + 1}"]);
                tableRows[2 + boardRowIndex] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "",
                    "BN", $"X{boardIndex + 1}.1:3, X{boardIndex + 1}.1:4",
                    mPowerRefValues[$"UIB{boardIndex + 1}"],
                    mPowerRefValues[$"IB{boardIndex + 1}"],
                    mPowerRefValues[$"PIB{boardIndex + 1}"],
                    mPowerRefValues[$"API{boardIndex + 1}"]);
                tableRows[3 + boardRowIndex] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "", 
                    "CN", $"X{boardIndex + 1}.1:5, X{boardIndex + 1}.1:6",
                    mPowerRefValues[$"UIC{boardIndex + 1}"],
                    mPowerRefValues[$"IC{boardIndex + 1}"],
                    mPowerRefValues[$"PIC{boardIndex + 1}"],
                    mPowerRefValues[$"API{boardIndex + 1}"]);
                // Child 1 of a row holds the first column, so the board-specific part of the
                // label, for example НН1 in IНН1, is set as subscript.
                ChangeScriptFormat(tableRows[1 + boardRowIndex].ChildElements[1].ChildElements.Where(x => x.GetType() == typeof(Paragraph)).FirstOrDefault(), $"НН{boardIndex + 1}", VerticalPositionValues.Subscript);
                // Only the three phase rows are passed to MergeRows here, for the first column and
                // for child 7, the admissible power column.
                MergeRows(tableRows[1 + boardRowIndex].ChildElements[1], tableRows[2 + boardRowIndex].ChildElements[1], tableRows[3 + boardRowIndex].ChildElements[1]);
                MergeRows(tableRows[1 + boardRowIndex].ChildElements[7], tableRows[2 + boardRowIndex].ChildElements[7], tableRows[3 + boardRowIndex].ChildElements[7]);
                // The H-K row stays outside that merge and has its own APIN key, while using the
                // same subscripted НН suffix.
                tableRows[4 + boardRowIndex] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth,
                    $"I0НН{boardIndex + 1}", "H-K", $"X{boardIndex + 1}.1:7, X{boardIndex + 1}.1:8",
                    mPowerRefValues[$"UIN{boardIndex + 1}"],
                    mPowerRefValues[$"IN{boardIndex + 1}"],
                    mPowerRefValues[$"PIN{boardIndex + 1}"],
                    mPowerRefValues[$"APIN{boardIndex + 1}"]);
                ChangeScriptFormat(tableRows[4 + boardRowIndex].ChildElements[1].ChildElements.Where(x => x.GetType() == typeof(Paragraph)).FirstOrDefault(), $"НН{boardIndex + 1}", VerticalPositionValues.Subscript);

                // For AB_Type_2 boards, slots 5 to 13 of the block are never assigned and stay
                // null.
                if (analogBoardList[boardIndex].Value != BoardTypeEnum.AB_Type_2)
                {
                    // The СШ group uses connector X{n}.2, pins 1 to 8. Its current keys IAU, IBU
                    // and ICU are reused by the КЛ group below.
                    tableRows[5 + boardRowIndex] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth,
                        $"UСШ{boardIndex + 1}", "AN", $"X{boardIndex + 1}.2:1, X{boardIndex + 1}.2:2",
                        mPowerRefValues[$"UASH{boardIndex + 1}"],
                        mPowerRefValues[$"IAU{boardIndex + 1}"],
                        mPowerRefValues[$"PUSH{boardIndex + 1}"],
                        mPowerRefValues[$"APUSH{boardIndex + 1}"]);
                    tableRows[6 + boardRowIndex] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "",
                        "BN", $"X{boardIndex + 1}.2:3, X{boardIndex + 1}.2:4",
                        mPowerRefValues[$"UBSH{boardIndex + 1}"],
                        mPowerRefValues[$"IBU{boardIndex + 1}"],
                        mPowerRefValues[$"PUSH{boardIndex + 1}"],
                        mPowerRefValues[$"APUSH{boardIndex + 1}"]);
                    tableRows[7 + boardRowIndex] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "",
                        "CN", $"X{boardIndex + 1}.2:5, X{boardIndex + 1}.2:6",
                        mPowerRefValues[$"UCSH{boardIndex + 1}"],
                        mPowerRefValues[$"ICU{boardIndex + 1}"],
                        mPowerRefValues[$"PUSH{boardIndex + 1}"],
                        mPowerRefValues[$"APUSH{boardIndex + 1}"]);
                    tableRows[8 + boardRowIndex] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "", 
                        "H-K", $"X{boardIndex + 1}.2:7, X{boardIndex + 1}.2:8",
                        mPowerRefValues[$"U0SH{boardIndex + 1}"],
                        mPowerRefValues[$"INU0{boardIndex + 1}"],
                        mPowerRefValues[$"PU0SH{boardIndex + 1}"],
                        mPowerRefValues[$"APU0SH{boardIndex + 1}"]);
                    ChangeScriptFormat(tableRows[5 + boardRowIndex].ChildElements[1].ChildElements.Where(x => x.GetType() == typeof(Paragraph)).FirstOrDefault(), $"СШ{boardIndex + 1}", VerticalPositionValues.Subscript);
                    // Unlike the НН group, the H-K row is included here, so four rows are passed
                    // to MergeRows for the СШ group.
                    MergeRows(tableRows[5 + boardRowIndex].ChildElements[1], tableRows[6 + boardRowIndex].ChildElements[1], tableRows[7 + boardRowIndex].ChildElements[1], tableRows[8 + boardRowIndex].ChildElements[1]);
                    MergeRows(tableRows[5 + boardRowIndex].ChildElements[7], tableRows[6 + boardRowIndex].ChildElements[7], tableRows[7 + boardRowIndex].ChildElements[7], tableRows[8 + boardRowIndex].ChildElements[7]);
                    // The КЛ group continues on connector X{n}.2 with pins 9 to 16 and uses the
                    // same four-row MergeRows pattern.
                    tableRows[9 + boardRowIndex] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth,
                        $"UКЛ{boardIndex + 1}", "AN", $"X{boardIndex + 1}.2:9, X{boardIndex + 1}.2:10", 
                        mPowerRefValues[$"UACL{boardIndex + 1}"],
                        mPowerRefValues[$"IAU{boardIndex + 1}"],
                        mPowerRefValues[$"PUCL{boardIndex + 1}"],
                        mPowerRefValues[$"APCL{boardIndex + 1}"]);
                    tableRows[10 + boardRowIndex] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "",
                        "BN", $"X{boardIndex + 1}.2:11, X{boardIndex + 1}.2:12",
                        mPowerRefValues[$"UBCL{boardIndex + 1}"],
                        mPowerRefValues[$"IBU{boardIndex + 1}"],
                        mPowerRefValues[$"PUCL{boardIndex + 1}"],
                        mPowerRefValues[$"APCL{boardIndex + 1}"]);
                    tableRows[11 + boardRowIndex] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "",
                        "CN", $"X{boardIndex + 1}.2:13, X{boardIndex + 1}.2:14",
                        mPowerRefValues[$"UCСL{boardIndex + 1}"],
                        mPowerRefValues[$"ICU{boardIndex + 1}"],
                        mPowerRefValues[$"PUCL{boardIndex + 1}"],
                        mPowerRefValues[$"APCL{boardIndex + 1}"]);
                    tableRows[12 + boardRowIndex] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, "",
                        "H-K", $"X{boardIndex + 1}.2:15, X{boardIndex + 1}.2:16",
                        mPowerRefValues[$"U0СL{boardIndex + 1}"],
                        mPowerRefValues[$"INU0{boardIndex + 1}"],
                        mPowerRefValues[$"PU0СL{boardIndex + 1}"],
                        mPowerRefValues[$"APU0CL{boardIndex + 1}"]);
                    // The СРАБ row repeats the terminals of the КЛ H-K row (pins 15 and 16), and
                    // its label carries no board number.
                    tableRows[13 + boardRowIndex] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, 
                        "UСРАБ*", "H-K", $"X{boardIndex + 1}.2:15, X{boardIndex + 1}.2:16",
                        mPowerRefValues[$"Usr{boardIndex + 1}"],
                        mPowerRefValues[$"IUsr{boardIndex + 1}"],
                        mPowerRefValues[$"PUsr{boardIndex + 1}"],
                        mPowerRefValues[$"APUsr{boardIndex + 1}"]);
                    ChangeScriptFormat(tableRows[9 + boardRowIndex].ChildElements[1].ChildElements.Where(x => x.GetType() == typeof(Paragraph)).FirstOrDefault(), $"КЛ{boardIndex + 1}", VerticalPositionValues.Subscript);
                    ChangeScriptFormat(tableRows[13 + boardRowIndex].ChildElements[1].ChildElements.Where(x => x.GetType() == typeof(Paragraph)).FirstOrDefault(), $"СРАБ", VerticalPositionValues.Subscript);
                    MergeRows(tableRows[9 + boardRowIndex].ChildElements[1], tableRows[10 + boardRowIndex].ChildElements[1], tableRows[11 + boardRowIndex].ChildElements[1], tableRows[12 + boardRowIndex].ChildElements[1]);
                    MergeRows(tableRows[9 + boardRowIndex].ChildElements[7], tableRows[10 + boardRowIndex].ChildElements[7], tableRows[11 + boardRowIndex].ChildElements[7], tableRows[12 + boardRowIndex].ChildElements[7]);
                }
            }

            // Slots left unassigned, such as AB_Type_2 blocks or spare capacity, are passed to
            // AppendRows as null entries.
            AppendRows(table, tableRows);

            return table;
        }

        /// <summary>
        /// Lists the verified measuring devices. It needs no early exit: an empty list still yields
        /// a table with just the header row.
        /// </summary>
        Table CreateVerifiedDevicesTable()
        {
            TableProperties tableProperties = new TableProperties(
                new TableWidth
                {
                    Width = "10165",
                    Type = TableWidthUnitValues.Dxa
                },
                new TableJustification
                {
                    Val = TableRowAlignmentValues.Center
                },
                mTableLook.CloneNode(true));
            // The properties are cloned before use, so the local tableProperties object is not
            // itself attached to the table.
            Table table = new Table(tableProperties.CloneNode(true));
            TableRow[] tableRows = new TableRow[mVerifiedDevicesList.Count + 1];
            // Only this header row passes true as the first CreateTableRow argument; every data
            // row passes false.
            tableRows[0] = CreateTableRow(true, mDefaultRowHeight, mDefaultCellWidth,
                "Обозначение и наименование", "Тип", "Зав. №", 
                "Номер свидетельства о поверке", "Дата следующей поверки");
            // Slot i holds list entry i - 1, because slot 0 is taken by the header.
            for (int i = 1; i <= mVerifiedDevicesList.Count; ++i)
                tableRows[i] = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth,
                    mVerifiedDevicesList[i - 1].Name, mVerifiedDevicesList[i - 1].Type,
                    mVerifiedDevicesList[i - 1].SerialNumber, mVerifiedDevicesList[i - 1].SertificateNumber,
                    mVerifiedDevicesList[i - 1].DateOfNextVerification);

            AppendRows(table, tableRows);

            return table;
        }

        /// <summary>
        /// Signals cancellation first, if a token source exists, and then disconnects from the
        /// tester. When mTokenSource is null, only the disconnect runs.
        /// </summary>
        public override void Stop()
        {
            mTokenSource?.Cancel();
            mTesterHelper.DisconnectFromTester();
        }
    }
}
