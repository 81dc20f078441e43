/*
 * Checks a connected terminal for active error statuses and reports them as a failed result.
 * Execute scans the terminal's status flags from index 145 upward and turns each set flag into a
 * localized message or its bare number. It then joins these into one failure text, and runs only
 * when a connection and Modbus link exist.
 */
using VALMELIX.Helpers;
using VALMELIX.ViewModels;
using System;
using System.Collections.Generic;

namespace VALMELIX.Misc
{
    /// <summary>
    /// TYPE - ПРОВЕРКА СТРАНИЦЫ ОШИБКИ
    /// </summary>
    public class TerminalErrorCheckOption : OptionBase
    {
        private readonly ConfigurationFileViewModel mDocument;
        /// <summary>
        /// Holds the texts gathered during Execute and is cleared before each scan of the status
        /// list.
        /// </summary>
        private readonly List<string> mErrors = new List<string>();

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="TerminalErrorCheckOption"/>
        /// </summary>
        /// <param name="document">Модель файла конфигурации <see cref="ConfigurationFileViewModel"/></param>
        public TerminalErrorCheckOption(ConfigurationFileViewModel document)
        {
            Name = "Проверка ошибок терминала";
            mDocument = document;
        }
        /// <inheritdoc/>
        public override void Execute()
        {
            var statusInfo = Singleton.Instance.AppText.CommonData.StatusInfoItemsSource;

            Result.Clear();
            Stage = mInProgressString;
            Running = true;
            // Without a connection or Modbus link nothing is checked, so Result stays cleared and
            // Running drops back to false.
            if (mDocument.IsConnect && (mDocument.ConnectionTerminal.Modbus is not null))
            {
                try
                {
                    var terminal = mDocument.ConnectionTerminal;
                    if (terminal.StatusList is not null)
                    {
                        mErrors.Clear();
                        // Indexes are cast to STATUS, so flags below 145 and flag 168 are never
                        // reported.
                        for (int i = 145; i < terminal.StatusList.Count; ++i)
                        {
                            if (terminal.StatusList[(STATUS)i] && i != 168)
                            {
                                if (statusInfo.ContainsKey((STATUS)i))
                                {
                                    mErrors.Add(statusInfo[(STATUS)i].MessageCurrentLanguage);
                                }
                                else
                                {
                                    // A status with no lookup entry is reported by its number, so
                                    // 150 becomes "150".
                                    mErrors.Add(i.ToString());
                                }
                            }
                        }
                    }
                }
                catch(Exception ex)
                {
                    // The report below still runs after an exception, so errors found before it
                    // are included.
                    SetFailed($"[{Name}]" + ex.ToString());
                }

                if (mErrors.Count > 0)
                {
                    // For example, errors A and B give "[name]\nA\nB".
                    string errorInfo = $"[{Name}]\n" + string.Join("\n", mErrors);
                    SetFailed(errorInfo);
                }
            }
            Running = false;
        }
    }
}
