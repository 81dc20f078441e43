/*
 * Checks a fixed set of boards for error flags in the connected terminal's status list and reports
 * the faulty ones. The constructor pairs each board code with its error-status index and a
 * configuration value. Execute then refreshes each board's Status from the live list and writes
 * the codes of boards whose Status is false into the result.
 */
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels;
using VALMELIX.ViewModels.Diagnostic;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALMELIX.Misc
{
    public class BoardStatusCheckOption : OptionBase
    {
        /// <summary>
        /// Holds twelve entries, E1 to E13 with no E10. This order is the order in which codes
        /// appear in the failure report.
        /// </summary>
        private readonly List<DiagnosticMirViewModel.Board> mBoardList = new List<DiagnosticMirViewModel.Board>();

        private readonly ConfigurationFileViewModel mDocument;
        private readonly FileData mFileData;

        public BoardStatusCheckOption(ConfigurationFileViewModel document)
        {
            Name = "Диагностика плат";
            mDocument = document;
            mFileData = document.FileData;
            mBoardList.Add(new DiagnosticMirViewModel.Board("E1", STATUS.STATUS_BOARD_E1_ERROR, mFileData.Config.E1.Value));
            mBoardList.Add(new DiagnosticMirViewModel.Board("E2", STATUS.STATUS_BOARD_E2_ERROR, mFileData.Config.E2.Value));
            mBoardList.Add(new DiagnosticMirViewModel.Board("E3", STATUS.STATUS_BOARD_E3_ERROR, mFileData.Config.E3.Value));
            mBoardList.Add(new DiagnosticMirViewModel.Board("E4", STATUS.STATUS_BOARD_E4_ERROR, mFileData.Config.E4.Value));
            mBoardList.Add(new DiagnosticMirViewModel.Board("E5", STATUS.STATUS_BOARD_E5_ERROR, mFileData.Config.E5.Value));
            mBoardList.Add(new DiagnosticMirViewModel.Board("E6", STATUS.STATUS_BOARD_E6_ERROR, mFileData.Config.E6.Value));
            mBoardList.Add(new DiagnosticMirViewModel.Board("E7", STATUS.STATUS_BOARD_E7_ERROR, mFileData.Config.E7.Value));
            mBoardList.Add(new DiagnosticMirViewModel.Board("E8", STATUS.STATUS_BOARD_E8_ERROR, mFileData.Config.E8.Value));
            mBoardList.Add(new DiagnosticMirViewModel.Board("E9", STATUS.STATUS_BOARD_E9_ERROR, mFileData.Config.E9.Value));
            mBoardList.Add(new DiagnosticMirViewModel.Board("E11", STATUS.STATUS_BOARD_E11_ERROR, mFileData.Config.E11.Value));
            mBoardList.Add(new DiagnosticMirViewModel.Board("E12", STATUS.STATUS_BOARD_E12_ERROR, mFileData.Config.E12.Value));
            mBoardList.Add(new DiagnosticMirViewModel.Board("E13", STATUS.STATUS_BOARD_E13_ERROR, mFileData.Config.E13.Value));
        }

        public override void Execute()
        {
            // Clearing first keeps text from an earlier run out of this report.
            Result.Clear();
            Stage = mInProgressString;
            Running = true;

            // Without a connection or a Modbus client, nothing is read and no broken boards are
            // reported.
            if (mDocument.IsConnect && mDocument.ConnectionTerminal.Modbus != null)
            {
                try
                {
                    var connectionTerminal = mDocument.ConnectionTerminal;
                    // When the list is null, each board keeps the Status it already had.
                    if (connectionTerminal.StatusList != null)
                        foreach (var board in mBoardList)
                            board.Status = !connectionTerminal.StatusList[board.StatusIndex];
                }
                catch (Exception e)
                {
                    // The failure is recorded but execution continues, so boards updated before
                    // the exception are still checked below.
                    SetFailed($"[{Name}]{e}");
                }

                // For example, if only the E2 and E9 flags are set, the report lists E2 and then
                // E9 on separate lines.
                var brokenBoardList = mBoardList.Where(board => !board.Status).ToList();
                if (brokenBoardList.Count > 0)
                {
                    Stage = mFailedString;
                    var str =
                        $"[{Name}]\nНеисправные платы:\n{string.Join("\n", brokenBoardList.Select(board => board.Code))}";
                    WriteInResult(str);
                }
            }

            Running = false;
        }
    }
}
