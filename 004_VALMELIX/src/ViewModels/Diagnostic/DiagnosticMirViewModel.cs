using CommonControlsLibrary.Helpers;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Helpers.ModbusAddressUnloader;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace VALMELIX.ViewModels.Diagnostic
{
    /// <summary>
    /// Диагностика МП: исправность установленных плат и действующие флаги состояния терминала (зона Status)
    /// </summary>
    public class DiagnosticMirViewModel : DiagnosticUpdateViewModel
    {
        /// <summary>
        /// Плата в слоте: Status = true - исправна (флаг ошибки платы не установлен)
        /// </summary>
        public class Board : ViewModelBase
        {
            private bool mStatus = true;

            public string Code { get; }

            public STATUS StatusIndex { get; }

            public BoardTypeEnum BoardType { get; }

            public bool Status
            {
                get => mStatus;
                set => Set(ref mStatus, value);
            }

            public Board(string code, STATUS statusIndex, BoardTypeEnum boardType)
            {
                Code = code;
                StatusIndex = statusIndex;
                BoardType = boardType;
            }
        }

        /// <summary>
        /// Установленные платы
        /// </summary>
        public List<Board> BoardList { get; } = new List<Board>();

        /// <summary>
        /// Тексты установленных флагов состояния
        /// </summary>
        public ObservableCollection<string> StatusList { get; } = new ObservableCollection<string>();

        public DiagnosticMirViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            SectionConfig config = document.FileData.Config;
            var boards = new[]
            {
                new Board("E1", STATUS.STATUS_BOARD_E1_ERROR, config.E1.Value),
                new Board("E2", STATUS.STATUS_BOARD_E2_ERROR, config.E2.Value),
                new Board("E3", STATUS.STATUS_BOARD_E3_ERROR, config.E3.Value),
                new Board("E4", STATUS.STATUS_BOARD_E4_ERROR, config.E4.Value),
                new Board("E5", STATUS.STATUS_BOARD_E5_ERROR, config.E5.Value),
                new Board("E6", STATUS.STATUS_BOARD_E6_ERROR, config.E6.Value),
                new Board("E7", STATUS.STATUS_BOARD_E7_ERROR, config.E7.Value),
                new Board("E8", STATUS.STATUS_BOARD_E8_ERROR, config.E8.Value),
                new Board("E9", STATUS.STATUS_BOARD_E9_ERROR, config.E9.Value),
                new Board("E11", STATUS.STATUS_BOARD_E11_ERROR, config.E11.Value),
                new Board("E12", STATUS.STATUS_BOARD_E12_ERROR, config.E12.Value),
                new Board("E13", STATUS.STATUS_BOARD_E13_ERROR, config.E13.Value),
            };
            BoardList.AddRange(boards.Where(g => g.BoardType != BoardTypeEnum.NotInstalled));
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.MirDiagnosticsText;
        }

        protected override void Update()
        {
            int[] status = ReadZone(MbAddress.Status, MbCode.Status);
            if (status == null)
            {
                return;
            }
            foreach (Board board in BoardList)
            {
                board.Status = Utils.GetBit(status, board.StatusIndex) == 0;
            }
            // Тексты флагов: свойства ApplicationTextViewModel с именами значений STATUS
            var texts = new List<string>();
            foreach (STATUS item in Enum.GetValues(typeof(STATUS)))
            {
                if ((int)item < status.Length * 16 && Utils.GetBit(status, item) == 1)
                {
                    var property = typeof(ApplicationTextViewModel).GetProperty(item.ToString());
                    texts.Add(property != null ? (string)property.GetValue(AppText) : item.ToString());
                }
            }
            if (!texts.SequenceEqual(StatusList))
            {
                StatusList.Clear();
                texts.ForEach(StatusList.Add);
            }
        }
    }
}
