using VALMELIX.ViewModels;
using System;

namespace VALMELIX.Misc
{
    /// <summary>
    /// TYPE - ПРОВЕРКА ВЕРСИИ ТЕРМИНАЛА: зона идентификации читается, версия ПО задана, ревизия материнской платы совпадает с настройками
    /// </summary>
    public class TerminalVersionCheckOption : OptionBase
    {
        private readonly ConfigurationFileViewModel mDocument;

        public TerminalVersionCheckOption(ConfigurationFileViewModel document)
        {
            Name = "Проверка версии терминала";
            mDocument = document;
        }

        /// <inheritdoc/>
        public override void Execute()
        {
            Result.Clear();
            Stage = mInProgressString;
            Running = true;
            try
            {
                var terminal = mDocument.ConnectionTerminal;
                if (!terminal.UpdateIdZone())
                {
                    SetFailed($"[{Name}]Не удалось прочитать зону идентификации терминала");
                }
                else if (terminal.IdZone.Version <= new Version(0, 0, 0))
                {
                    SetFailed($"[{Name}]Версия ПО терминала не задана");
                }
                else if (terminal.IdZone.MB_Revision != mDocument.FileData.Debug.MB_Revision.Value)
                {
                    SetFailed($"[{Name}]Ревизия материнской платы {terminal.IdZone.MB_Revision} не совпадает с настройками ({mDocument.FileData.Debug.MB_Revision.Value})");
                }
                else
                {
                    Stage = mWellDoneString;
                }
            }
            catch (Exception ex)
            {
                SetFailed($"[{Name}]{ex.Message}");
            }
            Running = false;
        }
    }
}
