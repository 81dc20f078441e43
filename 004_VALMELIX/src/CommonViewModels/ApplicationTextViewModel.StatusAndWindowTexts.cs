/*
 * Holds, as one part of the partial ApplicationTextViewModel, a flat set of public string
 * properties for display texts: status-board and status-handle messages, terminal-client captions,
 * window labels, project-check texts, and one text per library return code. Every member here is
 * an auto-implemented property with a public getter and setter. Each one starts as null and keeps
 * whatever was last assigned, and nothing in this part assigns, reads or checks them. The regions
 * only group members for readers and change nothing at run time. Because the setters are
 * auto-implemented, assigning a text raises no change notification from these members themselves.
 */
using System.Windows;

namespace VALMELIX.CommonViewModels
{
    public partial class ApplicationTextViewModel : TextViewModelBase
    {
        #region Status Board

        /// <summary>
        /// Status Board texts hold one message per status flag named in the property. Each stays
        /// null until something assigns it, so a WPF text element bound to an unassigned one shows
        /// an empty string rather than failing.
        /// </summary>
        public string STATUS_BOARD_E8_ERROR { get; set; }
        public string STATUS_BOARD_E9_ERROR { get; set; }
        public string STATUS_BOARD_E11_ERROR { get; set; }
        public string STATUS_BOARD_E12_ERROR { get; set; }
        public string STATUS_BOARD_E13_ERROR { get; set; }
        /// <summary>
        /// STATUS_HSE_ERROR through STATUS_ETHERNET1_ERROR follow the same upper-case pattern
        /// without the BOARD prefix. The identifier is the public member name, so renaming one
        /// changes what every binding path or name-based reference must spell.
        /// </summary>
        public string STATUS_HSE_ERROR { get; set; }
        public string STATUS_LSE_ERROR { get; set; }
        public string STATUS_RTC_ERROR { get; set; }
        public string STATUS_MICRO_SD_MISS { get; set; }
        /// <summary>
        /// The two SDRAM bank texts are separate properties rather than one text with a bank number
        /// inserted. Each must be assigned on its own for both messages to appear.
        /// </summary>
        public string STATUS_SDRAM_BANK1_ERROR { get; set; }
        public string STATUS_SDRAM_BANK2_ERROR { get; set; }
        public string STATUS_REV_ERROR { get; set; }
        public string STATUS_FLASH_ERROR { get; set; }
        /// <summary>
        /// Stream errors and stream sync errors come as four distinct properties, streams 1 and 2
        /// for each kind. None of them falls back to another when left null.
        /// </summary>
        public string STATUS_SV_STREAM_1_ERROR { get; set; }
        public string STATUS_SV_STREAM_2_ERROR { get; set; }
        public string STATUS_MICRO_SD_ERROR { get; set; }
        public string STATUS_SV_STREAM_1_SYNC_ERROR { get; set; }
        public string STATUS_SV_STREAM_2_SYNC_ERROR { get; set; }
        public string STATUS_ETHERNET1_ERROR { get; set; }

        #endregion

        #region Status Handle

        /// <summary>
        /// Status Handle texts use the same naming style as the Status Board group. Across all
        /// parts of a partial class each property name must be unique, so adding a text whose name
        /// already exists in another part of ApplicationTextViewModel stops compilation with a
        /// duplicate-member error.
        /// </summary>
        public string STATUS_HANDLE_ERROR { get; set; }
        public string STATUS_FATFS_ERROR { get; set; }
        public string STATUS_CONFIG_LOAD_ERROR { get; set; }
        public string STATUS_MODBUS_RTU_ERROR { get; set; }
        public string STATUS_MODBUS_TCP_ERROR { get; set; }
        public string STATUS_OSC_ERROR { get; set; }
        /// <summary>
        /// The OSC, LOG and REC statuses each have an ERROR and an OVERFLOW property. These are
        /// independent strings, so assigning the error text leaves the overflow text null and the
        /// other way round.
        /// </summary>
        public string STATUS_OSC_OVERFLOW { get; set; }
        public string STATUS_ETHERNET2_ERROR { get; set; }
        public string STATUS_CALIBRATE_LOAD_ERROR { get; set; }
        public string STATUS_OPER_VOLTAGE_ERROR { get; set; }
        public string STATUS_CYCLE_TIME_OVERFLOW { get; set; }
        public string STATUS_LOG_ERROR { get; set; }
        public string STATUS_LOG_OVERFLOW { get; set; }
        public string STATUS_REC_ERROR { get; set; }
        public string STATUS_REC_OVERFLOW { get; set; }
        public string STATUS_COMTRADE_TEST_ERROR { get; set; }

        #endregion

        #region Terminal Client

        /// <summary>
        /// Terminal-client captions and messages are stored as plain data with no formatting step.
        /// Any placeholder a text carries is filled only by the code that formats it.
        /// </summary>
        public string ErrorTerminalText { get; set; }
        public string MessageSendFileUpdateTerminalText { get; set; }
        public string TerminalFirmwareUpdatedText { get; set; }
        public string SendingFirmwareFailedText { get; set; }
        public string FailedTestLedMessageFabtBoxText { get; set; }
        public string StartOscilloscopeButtonText { get; set; }
        /// <summary>
        /// ResetButtonText is separate from ResetText and ResetMeasurementsText declared further
        /// down. Changing one wording does not affect the others.
        /// </summary>
        public string ResetButtonText { get; set; }
        public string ResetInternalILogicSignalsText { get; set; }
        public string ErrorResponceCommandText { get; set; }
        public string CommandCompleteText { get; set; }
        /// <summary>
        /// VectorDiagramsText closes the terminal-client group. Like its neighbours it is read and
        /// written freely, with no guard against an empty or null value.
        /// </summary>
        public string VectorDiagramsText { get; set; }

        #endregion

        #region Diagnostic Oscilloscope Reboot

        /// <summary>
        /// The Rise, Fall and RiseFall texts are three unrelated strings. No enum or index ties
        /// them together here, so the order of any selector built from them comes from the code
        /// that lists them.
        /// </summary>
        public string OscModeRiseText { get; set; }
        public string OscModeFallText { get; set; }
        public string OscModeRiseFallText { get; set; }
        public string OscModeSignalText { get; set; }
        /// <summary>
        /// LedModeChecked, Latch and Pulse texts are independent values. This class does not limit
        /// which of them a caller shows together.
        /// </summary>
        public string LedModeCheckedText { get; set; }
        public string LedModeLatchText { get; set; }
        public string LedModePulseText { get; set; }
        /// <summary>
        /// The numbers 1 to 3 exist in the names only. There is no array behind them, so a fourth
        /// mode needs a new property rather than a new element.
        /// </summary>
        public string StatusLedMode1LongText { get; set; }
        public string StatusLedMode2LongText { get; set; }
        public string StatusLedMode3LongText { get; set; }

        #endregion

        #region Project - Protection

        /// <summary>
        /// WarningEditTypeOrSchemeText sits directly under the Project - Protection heading, ahead
        /// of the nested groups. It is grouped with them for reading only.
        /// </summary>
        public string WarningEditTypeOrSchemeText { get; set; }

        #region Очевидные технологические элементы в Protection.ini

        /// <summary>
        /// Going by the region title, these labels match elements of Protection.ini. The class
        /// stores only their texts and neither reads nor writes that file.
        /// </summary>
        public string SignalNameText { get; set; }        
        public string ChartCountText { get; set; }
        public string ColorText { get; set; }
        /// <summary>
        /// The voltage and current percentage labels are two separate properties. A units or
        /// wording change has to be made in both.
        /// </summary>
        public string PercentVoltageNominalText { get; set; }
        public string PercentCurrentNominalText { get; set; }
        public string TypeLineText { get; set; }
        public string ChannelsText { get; set; }
        public string AngleReportsText { get; set; }
        public string ShowSignaturesText { get; set; }
        public string DirectionOnlyText { get; set; }
        public string AdaptiveThresholdsText { get; set; }
        public string ActivateAdjustmentOfFimsText { get; set; }
        public string TransportDelayText { get; set; }
        public string ActivateAdjustmentAngleText { get; set; }
        public string ShortCircuitCurrentThresholdText { get; set; }
        public string ActivateAdjustmentCurrentThresholdText { get; set; }
        public string SafetyFactorText { get; set; }
        public string PerUnitText { get; set; }
        /// <summary>
        /// ReplaceText, SkipText, SameFileNameText and AllSameFileNameText are independent strings.
        /// Any dialog that shows them together chooses their order and pairing itself.
        /// </summary>
        public string ReplaceText { get; set; }
        public string SkipText { get; set; }
        public string SameFileNameText { get; set; }
        public string AllSameFileNameText { get; set; }
        /// <summary>
        /// The singular and plural breaker-parameter texts are kept as two properties. A caller
        /// picks one explicitly, so both must be assigned for either wording to appear.
        /// </summary>
        public string BreakerParametersText { get; set; }
        public string BreakersParametersText { get; set; }
        public string EnableCalculateText { get; set; }
        public string LineParametersText { get; set; }

        #endregion

        #region Разное

        /// <summary>
        /// The time captions in this group are separate strings with no shared format pattern. Each
        /// one must hold its full wording.
        /// </summary>
        public string RealTimeText { get; set; }
        public string NominalTimeText { get; set; }
        public string CloseTimeText { get; set; }
        public string OpenTimeText { get; set; }
        /// <summary>
        /// IFBText is kept under the name as it stands. It is a single settable string like its
        /// neighbours.
        /// </summary>
        public string IFBText { get; set; }
        public string NotMeasuredText { get; set; }


        #endregion

        #region Файловый менеджер

        /// <summary>
        /// DownloadFilesText is the only member in the file-manager group.
        /// </summary>
        public string DownloadFilesText { get; set; }

        #endregion

        /// <summary>
        /// Используется только для панели "InfoPanel"
        /// </summary>
        #region Панель статуса включения
        public string UseBreakerTimeText { get; set; }
        /// <summary>
        /// The doc comment above the region heading binds only to UseBreakerTimeText, because XML
        /// documentation attaches to the next member. This plural counterpart and the timing texts
        /// after it carry no documentation of their own.
        /// </summary>
        public string UseBreakersTimeText { get; set; }
        public string SumTimeOnSsToolTipText { get; set; }
        /// <summary>
        /// Each breaker-combination timing text is its own property, named after the combination it
        /// labels. There is no template with substituted breaker names, so every variant must be
        /// assigned in full.
        /// </summary>
        public string TimeCloseIfbText { get; set; }
        public string TimeOpenIfbAndCloseIfbText { get; set; }
        public string TimeCloseBcText { get; set; }
        public string TimeCloseBcBypassText { get; set; }
        public string TimeClose1Bc2BcText { get; set; }
        public string TimeClose3Ifb4IfbText { get; set; }
        /// <summary>
        /// The open-and-close variants repeat the close-only combinations above with an open step
        /// added. Each pairing is still a distinct property.
        /// </summary>
        public string TimeOpenIfbAndCloseBcText { get; set; }
        public string TimeOpenIfbAndCloseBcBypassText { get; set; }
        public string TimeOpenIfbAndClose1Bc2BcText { get; set; }
        public string TimeOpen1Ifb2IfbAndClose3Ifb4IfbText { get; set; }

        #endregion

        #region Окно "ControlCircuitSetting"

        /// <summary>
        /// OutputRelayTypeText and the four relay-kind texts after it are unrelated strings here.
        /// Any list built from them takes its membership and order from the caller.
        /// </summary>
        public string OutputRelayTypeText { get; set; }
        public string ElectromechanicalText { get; set; }
        public string SolidStateText { get; set; }
        public string ConfigurableText { get; set; }
        public string PowerSolidStateText { get; set; }
        public string TimeBlockingLongRecordingText { get; set; }
        public string LlcApsText { get; set; }
        /// <summary>
        /// Сообщение об ошибке "Не удалось загрузить файл конфигурации".
        /// </summary>
        public string ErrorLoadConfigurationText { get; set; }
        /// <summary>
        /// ControlCircuitSettingText is separate from ErrorLoadConfigurationText above and from
        /// ErrorLoadConfigurationFileText further down. The three texts are set and read
        /// independently.
        /// </summary>
        public string ControlCircuitSettingText { get; set; }
        public string SavePathText { get; set; }
        public string OpenFolderText { get; set; }
        /// <summary>
        /// The downloading and uploading error texts are a pair of independent properties. A
        /// direction-specific message needs the matching one assigned.
        /// </summary>
        public string ErrorDownloadingFileText { get; set; }
        public string ErrorUploadingFileText { get; set; }
        public string LogsText { get; set; }

        #endregion

        #region Окно "SwitchOn" - вкладка "Функции УРОВ"
        /// <summary>
        /// AllowedTimeText and AllowedTimeOverflowText share a prefix only. The overflow wording is
        /// not derived from the base text.
        /// </summary>
        public string AllowedTimeText { get; set; }        
        public string RelayTimeText { get; set; }
        /// <summary>
        /// A ToolTip suffix marks the longer hover text that goes with the caption before it, but
        /// nothing in code links the two. Changing one leaves the other as it was.
        /// </summary>
        public string RelayTimeToolTipText { get; set; }
        public string AllowedTimeOverflowText { get; set; }
        #endregion

        #region Окно "SettSetTransfer"

        /// <summary>
        /// "Ошибка: Требуемая версия прошивки терминала не соответствует загруженной"
        /// </summary>
        public string WarningTerminalVersionText { get; set; }
        
        /// <summary>
        /// "Ошибка: Отсутствует соединение с терминалом. Загрузка проекта доступна только при наличии связи."
        /// </summary>
        public string WarningTerminalNotConnectText { get; set; }
        /// <summary>
        /// ResetMeasurementsText and ResetText are two more reset wordings next to ResetButtonText
        /// in the terminal-client group. Each is a separate value.
        /// </summary>
        public string ResetMeasurementsText { get; set; }
        public string ResetText { get; set; }

        #region Группа функций "Пуск УРОВ" и БДЗ" и Группа функций "Пуск 1" и "Пуск 2"

        /// <summary>
        /// Общий Combobox с состовляющими подгрупп
        /// "Пуск УРОВ"
        /// "Пуск 1"
        /// "Пуск 2"
        /// </summary>
        public string AdaptivityText { get; set; }

        /// <summary>
        /// CheckBox подгруппы "Пуск 1"
        /// </summary>
        public string ManualBusTransferText { get; set; }

        /// <summary>
        /// Подгруппа ввода времени срабатывания контроля отсутствия напряжения (напряжения и тока прямой 
        /// последовательности) для обоих АВР ( АВР 1 и АВР 2)
        /// </summary>
        public string DeadTimeText { get; set; }

        /// <summary>
        /// Подгруппа контроля мертвой паузы 
        /// </summary>
        public string CheckDeadTimeText { get; set; }

        /// <summary>
        /// Подгруппа ввода времени срабатывания контроля БДЗ
        /// </summary>
        public string ManualRnmText { get; set; }

        /// <summary>
        /// Главное время БДЗ
        /// </summary>
        public string ParallelTimeText { get; set; }

        /// <summary>
        /// Команда на перевод РНМ в режим повышенной готовности
        /// </summary>
        public string ManualRnmToolTipText { get; set; }

        /// <summary>
        /// Контроль повторного включения и АЧР/ЧАПВ
        /// </summary>
        public string ControlOfEngineStartsToolTipText { get; set; }

        /// <summary>
        /// Количество запусков мотора под рабочей нагрузкой
        /// </summary>
        public string TheNumberOfHotStartsToolTipText { get; set; }

        #endregion

        /// <summary>
        /// Выбор выключателей:
        /// Ввод текста надписи "Выбор выключателей" 
        /// </summary>
        public string SelectionOfSwitchesText { get; set; }
        /// <summary>
        /// This tooltip pairs by name with SelectionOfSwitchesText above and carries no
        /// documentation of its own.
        /// </summary>
        public string SelectionOfSwitchesToolTipText { get; set; }

        #region
        /// <summary>
        /// Надпись "Контроль включения выключателя"
        /// </summary>
        public string SectionBreakerSupervisionText { get; set; }

        /// <summary>
        /// Надпись "БК, сработала от РЗА"
        /// </summary>
        public string P50BfFabtText { get; set; }

        /// <summary>
        /// Команда на отключение выключателя: "БK, сработала от пусков МИРАПС"
        /// </summary>
        public string P50BfAbtText { get; set; }

        /// <summary>
        /// Группа уставок-таймаутов "контроль включения выключателей"
        ///  Надпись "БК, контроль по времени включения"
        /// </summary>
        public string ClosingBCSupervisionText { get; set; }

        /// <summary>
        /// Надпись "БК, уставка по времени включения с обходом"
        /// </summary>
        public string ClosingTimeBCBypassText { get; set; }
        #endregion

        #endregion

        #region Project - Registration
        /// <summary>
        /// Форма конфигурации. Окно конфигурации регистратора.
        /// Подгруппа "Регистрация сигналов". Надпись "Сигналы, регистрируемые функциями РНМ, рзар, захват в реальном времени:": 
        /// </summary>
        public string SignalRecordingText { get; set; }
        #endregion

        #region Project - Device Parameters

        #region Единицы измерения

        /// <summary>
        /// "работает автономно" (без необходимости подключения RTC шин: V1, I1, V2, I2 и захвата в реальном времени.
        /// </summary>
        public string RnmOperationTimeToolTipText { get; set; }

        /// <summary>
        /// "Не использовать трансформаторы тока для токовых измерений (токовые входы Iа1-Ic2 могут быть отключены)"
        /// </summary>
        public string WorkWithoutCurrentText { get; set; }

        /// <summary>
        /// Ошибка: Не удалось открыть файл.
        /// </summary>
        public string ErrorTitleLoadConfigurationFileText { get; set; }

        /// <summary>
        /// Ошибка: Не удалось открыть файл "Параметры режима.ini"!
        /// </summary>
        public string ErrorLoadConfigurationFileText { get; set; }

        /// <summary>
        /// "Файл параметров режима доступен для изменения в папке установленного программного обеспечения "/Config/Mode.ini". 
        /// После сохранения изменений необходимо заново открыть соответствующую вкладку."
        /// </summary>
        public string OpenFolderConfigurationFileText { get; set; }

        #endregion

        #region "Допустимые значения"
        /// <summary>
        /// AllowableValuesText is the only member of its region.
        /// </summary>
        public string AllowableValuesText { get; set; }
        #endregion

        /// <summary>
        /// These two texts sit outside any nested region inside the device-parameters group.
        /// Placement changes nothing but readability.
        /// </summary>
        public string LockedRotorTimeDelayText { get; set; }
        public string BlockingWhileStartingEngineToolTipText { get; set; }

        /// <summary>
        /// The digit in DirectionTranslate2Text is part of the identifier. There is no related
        /// indexed set of properties in this part.
        /// </summary>
        public string DirectionTranslate2Text { get; set; }
        public string OffsetScInEndProtectedObjectText { get; set; }
        public string LoadSectorText { get; set; }
        public string ThresholdByText { get; set; }
        public string ResistanceLoadText { get; set; }
        public string NoiseLevelToText { get; set; }
        /// <summary>
        /// ParametersCtVtText and AutomaticComputationText are separate captions. A caption that
        /// combines them has to be built by the caller.
        /// </summary>
        public string ParametersCtVtText { get; set; }
        public string AutomaticComputationText { get; set; }
        public string VoltageNominalLineText { get; set; }

        /// <summary>
        /// CalculateText and CalculationCompletedText further down are independent. Showing the
        /// completion text does not depend on the first being set.
        /// </summary>
        public string CalculateText { get; set; }
        public string ThresholdToolTipText { get; set; }
        /// <summary>
        /// The _0 and _1 suffixes are part of the names, not array positions. A further option
        /// needs its own property, and code that picks one from a number must name them explicitly.
        /// </summary>
        public string Type21Text { get; set; }
        public string Type21_0Text { get; set; }
        public string Type21_1Text { get; set; }
        public string ThresholdByResistanceToolTipText { get; set; }
        public string CalculationCompletedText { get; set; }

        #region Технологические переменные
        /// <summary>
        /// These are captions for technical values. The values themselves, such as the CPU load and
        /// its minimum and maximum, are not held here.
        /// </summary>
        public string CpuLoadText { get; set; }
        public string SelectionNumberText { get; set; }
        public string CurrentText { get; set; }
        public string MinText { get; set; }
        public string MaxText { get; set; }
        public string DownTimeText { get; set; }
        public string CpuLoadHelpText { get; set; }
        /// <summary>
        /// GoToSiteToolTipText and OpenFileToolTipText hold hover texts only. No link target or
        /// file path is stored with them.
        /// </summary>
        public string GoToSiteToolTipText { get; set; }
        public string OpenFileToolTipText { get; set; }
        #endregion

        #region Загрузить завод. установки
        /// <summary>
        /// «Параметры режима»
        /// </summary>
        public string ElectricMachineSettingsText { get; set; }

        /// <summary>
        /// Номинальная полная мощность, кВ
        /// </summary>
        public string PowerRatioText { get; set; }

        /// <summary>
        /// Номинальная активная мощность, МВт
        /// </summary>
        public string NominalActivePowerText { get; set; }

        /// <summary>
        /// Настройки параметров трансформатора
        /// </summary>
        public string PowerTransformerSettingsText { get; set; }

        /// <summary>
        /// Номинальная полная мощность, МВА
        /// </summary>
        public string NominalFullPowerText { get; set; }

        /// <summary>
        /// "Базовый ток, A
        /// </summary>
        public string BaseCurrentText { get; set; }

        /// <summary>
        /// Группа соединения
        /// </summary>
        public string GroupNumberText { get; set; }

        /// <summary>
        /// Угол смешения, град
        /// </summary>
        public string OffsetAngleText { get; set; }

        /// <summary>
        /// Номинальный ток, А
        /// </summary>
        public string NominalCurrentText { get; set; }

        /// <summary>
        /// Номинальное напряжение, кВ
        /// </summary>
        public string NominalVoltageText { get; set; }

        /// <summary>
        /// Обмотка
        /// </summary>
        public string WindingText { get; set; }

        #endregion
        #endregion

        #region Logic Editor - Compiler
        /// <summary>
        /// These two texts report the maximum line count and the maximum character count being
        /// exceeded. The limits are not defined in this class, so any number written into a text
        /// has to match wherever the limit is actually enforced.
        /// </summary>
        public string MaximumLineCountHasBeenExceededText { get; set; }
        public string MaximumCharCountHasBeenExceededText { get; set; }
        #endregion

        #region "Project Check"

        #region Unprocessed log

        /// <summary>
        /// Between 4.2 to 4.7
        /// </summary>
        public string LegacyVariableWarning { get; set; }

        /// <summary>
        /// Unused input variable "{0}"!
        /// </summary>
        public string UnusedInputVariableWarning { get; set; }

        /// <summary>
        /// Not used variable "{0}"!
        /// </summary>
        public string UnusedVariableWarning { get; set; }

        /// <summary>
        /// Not used latch variable "{0}"!
        /// </summary>
        public string UnusedLatchVariableWarning { get; set; }

        /// <summary>
        /// Duplicate LA variable "{0}"!
        /// </summary>
        public string DuplicateLatchWarning { get; set; }

        /// <summary>
        /// Reassigned but unused variable "{0}"!
        /// </summary>
        public string ReassignedWithoutUsedWarning { get; set; }

        #endregion

        #region Log User Interface
        /// <summary>
        /// "Строка:"
        /// </summary>
        public string LogEntryLineText { get; set; }

        /// <summary>
        /// "Положение:"
        /// </summary>
        public string LogEntryPositionText { get; set; }

        /// <summary>
        /// "Описание:"
        /// </summary>
        public string LogEntryDescriptionText { get; set; }

        /// <summary>
        /// "Ожидаемый результат:"
        /// </summary>
        public string ExpectedResultText { get; set; }
        #endregion

        #endregion

        #region LibProtect - Return Types

        /// <summary>
        /// Each text matches a library return code by its identifier as it stands. No code in this
        /// class maps a returned value to one of these properties, and each one is just a settable
        /// string.
        /// </summary>
        public string SR_OK { get; set; }
        public string SR_FAILURE_ERROR { get; set; }
        /// <summary>
        /// SR_TRUE and SR_FALSE are ordinary string properties like the error texts, not boolean
        /// values. Their content is whatever was assigned.
        /// </summary>
        public string SR_TRUE { get; set; }
        public string SR_FALSE { get; set; }
        public string SR_HANDLE_ERROR { get; set; }
        public string SR_NULL_PTR { get; set; }
        public string SR_NEED_REBOOT { get; set; }
        public string SR_STRING_LENGTH_ERROR { get; set; }
        public string SR_CRC_ERROR { get; set; }
        public string SR_GET_PTR_ERROR { get; set; }
        public string SR_CREATE_TASK_ERROR { get; set; }
        public string SR_CREATE_QUEUE_ERROR { get; set; }
        public string SR_PRINTF_ERROR { get; set; }
        public string SR_ESCAPE_ERROR { get; set; }
        public string SR_DB_ID_ERROR { get; set; }
        public string SR_DB_TERMINAL_ERROR { get; set; }
        public string SR_DB_TERMINAL_OVERWRITE_ERROR { get; set; }
        public string SR_DB_RDI_ERROR { get; set; }
        public string SR_DB_RDI_OVERWRITE_ERROR { get; set; }
        public string SR_CT_ERROR { get; set; }
        public string SR_ZSCT_ERROR { get; set; }
        public string SR_BBVT_ERROR { get; set; }
        public string SR_CLVT_ERROR { get; set; }
        public string SR_AI_TERMINAL_OVERWRITE_ERROR { get; set; }
        public string SR_AI_CALC_ERROR { get; set; }
        public string SR_AE_CALC_ERROR { get; set; }
        public string SR_CTS_ERROR { get; set; }
        public string SR_VTS_ERROR { get; set; }
        /// <summary>
        /// Identifiers such as SR_25_ERROR and SR_27_27S_ERROR mix digits and underscores. C#
        /// accepts digits after the first character, so they compile as written with no escaping.
        /// </summary>
        public string SR_25_ERROR { get; set; }
        public string SR_27_27S_ERROR { get; set; }
        public string SR_27R_ERROR { get; set; }
        public string SR_46_ERROR { get; set; }
        public string SR_47_ERROR { get; set; }
        public string SR_48_51LR_ERROR { get; set; }
        public string SR_50_51_ERROR { get; set; }
        public string SR_50BF_ERROR { get; set; }
        public string SR_50N_51N_ERROR { get; set; }
        public string SR_59_ERROR { get; set; }
        public string SR_59N_ERROR { get; set; }
        public string SR_67_ERROR { get; set; }
        public string SR_67N_ERROR { get; set; }
        public string SR_79_ERROR { get; set; }
        public string SR_81H_ERROR { get; set; }
        public string SR_81L_ERROR { get; set; }
        public string SR_37_ERROR { get; set; }
        public string SR_32P_ERROR { get; set; }
        public string SR_32Q_ERROR { get; set; }
        public string SR_40_ERROR { get; set; }
        public string SR_21_ERROR { get; set; }
        public string SR_87T_ERROR { get; set; }
        public string SR_87M_ERROR { get; set; }
        public string SR_ASC_ERROR { get; set; }
        public string SR_49_ERROR { get; set; }
        /// <summary>
        /// The file-system and section-related texts here are listed one property per code, with no
        /// shared message template.
        /// </summary>
        public string SR_FS_FAILURE_ERROR { get; set; }
        public string SR_FS_OPEN_ERROR { get; set; }
        public string SR_AI_TERMINAL_ERROR { get; set; }
        public string SR_SECTION_UNKNOWN { get; set; }
        public string SR_SECTION_LESS { get; set; }
        public string SR_SECTION_EMPTY { get; set; }
        public string SR_SECTION_OVERWRITE { get; set; }
        public string SR_SECTION_LIB_ERROR { get; set; }
        /// <summary>
        /// The item overflow, order and zero errors are distinct texts. A null one does not fall
        /// back to a general error text.
        /// </summary>
        public string SR_ITEMS_OVERFLOW_ERROR { get; set; }
        public string SR_ITEMS_ORDER_ERROR { get; set; }
        public string SR_ITEMS_ZERO_ERROR { get; set; }
        /// <summary>
        /// The parameter-related error texts cover separate codes for overwrite, read, format,
        /// length, range, count, incorrect value and precision. Each one must be assigned on its
        /// own.
        /// </summary>
        public string SR_NDI_NAME_ERROR { get; set; }
        public string SR_FORMAT_UNKNOWN_ERROR { get; set; }
        public string SR_PARAM_OVERWRITE_ERROR { get; set; }
        public string SR_PARAM_READ_ERROR { get; set; }
        public string SR_PARAM_FORMAT_ERROR { get; set; }
        public string SR_PARAM_LENGTH_ERROR { get; set; }
        public string SR_PARAM_RANGE_ERROR { get; set; }
        public string SR_PARAM_COUNT_ERROR { get; set; }
        public string SR_PARAM_INCORRECT_ERROR { get; set; }
        public string SR_PARAM_PRECISION_ERROR { get; set; }
        public string SR_ELEMENT_ERROR { get; set; }
        public string SR_READ_ERROR { get; set; }
        public string SR_WRITE_ERROR { get; set; }
        /// <summary>
        /// The token and equation texts below are independent strings, one per code name.
        /// </summary>
        public string SR_TOKEN_ERROR { get; set; }
        public string SR_TOKEN_COUNT_ERROR { get; set; }
        public string SR_EQUAL_ERROR { get; set; }
        public string SR_EQUAL_NONE_ERROR { get; set; }
        public string SR_EQUAL_COUNT_ERROR { get; set; }
        public string SR_EQ_NOTATION_ERROR { get; set; }
        public string SR_NUMBER_ERROR { get; set; }
        /// <summary>
        /// The V, VL and VE groups repeat the format, used and number pattern with different
        /// prefixes. Each combination is still its own property.
        /// </summary>
        public string SR_V_FORMAT_ERROR { get; set; }
        public string SR_V_REUSED_ERROR { get; set; }
        public string SR_V_USED_ERROR { get; set; }
        public string SR_V_NUMBER_ERROR { get; set; }
        public string SR_V_NAME_ERROR { get; set; }
        public string SR_VL_FORMAT_ERROR { get; set; }
        public string SR_VL_USED_ERROR { get; set; }
        public string SR_VL_NUMBER_ERROR { get; set; }
        public string SR_VE_FORMAT_ERROR { get; set; }
        public string SR_VE_USED_ERROR { get; set; }
        public string SR_VE_NUMBER_ERROR { get; set; }
        public string SR_TIS_FORMAT_ERROR { get; set; }
        public string SR_TIS_ANSI_ERROR { get; set; }
        public string SR_TIS_CODE_ERROR { get; set; }
        public string SR_TIS_BUS_ERROR { get; set; }
        public string SR_TIS_STEP_ERROR { get; set; }
        public string SR_TIS_NUMBER_ERROR { get; set; }
        public string SR_TIS_REUSED_ERROR { get; set; }
        public string SR_DI_FORMAT_ERROR { get; set; }
        public string SR_C_FORMAT_ERROR { get; set; }
        public string SR_C_NUMBER_ERROR { get; set; }
        /// <summary>
        /// TON, TOF, TMOC, TMOI, SR and RS each have format, count and argument texts. SR_SR_ keeps
        /// the repeated prefix because the code name itself starts with SR.
        /// </summary>
        public string SR_TON_FORMAT_ERROR { get; set; }
        public string SR_TON_COUNT_ERROR { get; set; }
        public string SR_TON_ARG_ERROR { get; set; }
        public string SR_TOF_FORMAT_ERROR { get; set; }
        public string SR_TOF_COUNT_ERROR { get; set; }
        public string SR_TOF_ARG_ERROR { get; set; }
        public string SR_TMOC_FORMAT_ERROR { get; set; }
        public string SR_TMOC_COUNT_ERROR { get; set; }
        public string SR_TMOC_ARG_ERROR { get; set; }
        public string SR_TMOI_FORMAT_ERROR { get; set; }
        public string SR_TMOI_COUNT_ERROR { get; set; }
        public string SR_TMOI_ARG_ERROR { get; set; }
        public string SR_SR_FORMAT_ERROR { get; set; }
        public string SR_SR_COUNT_ERROR { get; set; }
        public string SR_SR_ARG_ERROR { get; set; }
        public string SR_RS_FORMAT_ERROR { get; set; }
        public string SR_RS_COUNT_ERROR { get; set; }
        public string SR_RS_ARG_ERROR { get; set; }
        public string SR_PULSE_FORMAT_ERROR { get; set; }
        public string SR_PULSE_COUNT_ERROR { get; set; }
        public string SR_PULSE_TIME_ERROR { get; set; }
        public string SR_LATCH_FORMAT_ERROR { get; set; }
        public string SR_LATCH_ARG_ZERO_ERROR { get; set; }
        public string SR_LATCH_ARG_ERROR { get; set; }
        public string SR_VSX_FORMAT_ERROR { get; set; }
        public string SR_DT_SAME_NAME_ERROR { get; set; }
        public string SR_DT_UNDEFINED_ERROR { get; set; }
        public string SR_DT_RANGE_ERROR { get; set; }
        public string SR_AI_FORMAT_ERROR { get; set; }
        public string SR_AI_TYPE_ERROR { get; set; }
        public string SR_AI_NUMBER_ERROR { get; set; }
        public string SR_AE_FORMAT_ERROR { get; set; }
        public string SR_AE_TYPE_ERROR { get; set; }
        public string SR_AE_NUMBER_ERROR { get; set; }
        /// <summary>
        /// The analog and discrete overflow texts come in plain and debug variants, giving four
        /// independent properties.
        /// </summary>
        public string SR_ANALOG_OVERFLOW { get; set; }
        public string SR_DISCRETE_OVERFLOW { get; set; }
        public string SR_ANALOG_DEBUG_OVERFLOW { get; set; }
        public string SR_DISCRETE_DEBUG_OVERFLOW { get; set; }
        public string SR_TIS_USED_ERROR { get; set; }
        /// <summary>
        /// The mixed case in SR_ch_id_LENGTH_ERROR, SR_uu_LENGTH_ERROR and SR_ph_LENGTH_ERROR is
        /// part of each identifier. C# is case-sensitive, so a reference written in all capitals
        /// would not compile.
        /// </summary>
        public string SR_ch_id_LENGTH_ERROR { get; set; }
        public string SR_uu_LENGTH_ERROR { get; set; }
        public string SR_ph_LENGTH_ERROR { get; set; }
        public string SR_BASE_ERROR { get; set; }
        public string SR_FLASH_OVERFLOW_ERROR { get; set; }
        public string SR_MODBUS_ADDRESS_ERROR { get; set; }
        public string SR_STATUS_NAME_ERROR { get; set; }
        public string SR_FLASH_ERROR { get; set; }
        public string SR_CTSF_ERROR { get; set; }
        public string SR_VTSF_ERROR { get; set; }
        /// <summary>
        /// Suffixed codes such as SR_25F_ERROR have properties separate from their unsuffixed forms
        /// like SR_25_ERROR. Assigning one does not fill the other.
        /// </summary>
        public string SR_25F_ERROR { get; set; }
        public string SR_27_27SF_ERROR { get; set; }
        public string SR_47F_ERROR { get; set; }
        public string SR_50_51F_ERROR { get; set; }
        public string SR_59F_ERROR { get; set; }
        public string SR_59NF_ERROR { get; set; }
        public string SR_FiF_ERROR { get; set; }
        public string SR_PDRF_ERROR { get; set; }
        public string SR_PDRSF_ERROR { get; set; }
        public string SR_CCBF_ERROR { get; set; }
        public string SR_37F_ERROR { get; set; }
        public string SR_SCBF_ERROR { get; set; }
        public string SR_59V_ERROR { get; set; }
        public string SR_59NV_ERROR { get; set; }
        public string SR_RNM_ERROR { get; set; }
        /// <summary>
        /// The A-suffixed and V-suffixed codes follow the same rule: each suffix variant is a
        /// distinct property.
        /// </summary>
        public string SR_27_27SA_ERROR { get; set; }
        public string SR_50_51A_ERROR { get; set; }
        public string SR_59A_ERROR { get; set; }
        public string SR_59NA_ERROR { get; set; }
        public string SR_CCBV_ERROR { get; set; }
        public string SR_81LF_ERROR { get; set; }
        public string SR_25A_ERROR { get; set; }
        public string SR_25V_ERROR { get; set; }
        public string SR_32QF_ERROR { get; set; }
        public string SR_50_51V_ERROR { get; set; }
        public string SR_21FL_ERROR { get; set; }
        public string SR_TC_NAME_ERROR { get; set; }
        public string SR_HMI_NAME_ERROR { get; set; }
        public string SR_EQ_LENGTH_ERROR { get; set; }
        public string SR_DI_NUMBER_ERROR { get; set; }
        public string SR_DO_NUMBER_ERROR { get; set; }
        public string SR_EQ_OPERATOR_ERROR { get; set; }
        public string SR_EQ_BRACKET_OPEN_ERROR { get; set; }
        public string SR_EQ_BRACKET_CLOSE_ERROR { get; set; }
        public string SR_EQ_MISS_OPERATOR_ERROR { get; set; }
        public string SR_VI_NAME_ERROR { get; set; }
        public string SR_EMPTY_EXPRESSION { get; set; }
        public string SR_INVALID_NUMBER_USE { get; set; }
        public string SR_INVALID_TIME_USE { get; set; }
        public string SR_PULSE_PULSECOUNTER_ERROR { get; set; }
        public string SR_VERSION_ERROR { get; set; }
        public string SR_TERMINAL_TYPE_ERROR { get; set; }
        public string SR_SCHEME_TYPE_ERROR { get; set; }
        /// <summary>
        /// The COMTRADE texts cover configuration, sample, analog and discrete counts, sizes and
        /// data errors, one property per code name.
        /// </summary>
        public string SR_COMTRADE_CFG_ERROR { get; set; }
        public string SR_COMTRADE_SAMPLE_COUNT_ERROR { get; set; }
        public string SR_COMTRADE_ANALOG_COUNT_ERROR { get; set; }
        public string SR_COMTRADE_DISCRETE_COUNT_ERROR { get; set; }
        public string SR_COMTRADE_SAMPLE_SIZE_OVERFLOW { get; set; }
        public string SR_COMTRADE_DAT_SIZE_OVERFLOW { get; set; }
        public string SR_COMTRADE_ANALOG_NUMBER_ERROR { get; set; }
        public string SR_COMTRADE_DISCRETE_NUMBER_ERROR { get; set; }
        public string SR_COMTRADE_ANALOG_A_ERROR { get; set; }
        public string SR_COMTRADE_ANALOG_B_ERROR { get; set; }
        public string SR_RDI_NAME_ERROR { get; set; }
        public string SR_EQ_AVAILABLE_ERROR { get; set; }
        public string SR_COMTRADE_DAT_ERROR { get; set; }
        public string SR_COMTRADE_DAT_SIZE_ERROR { get; set; }
        /// <summary>
        /// Board revision texts are declared for boards E1, E2, E4, E5, E6, E11, E12 and E13 only.
        /// This group has no property for the numbers in between.
        /// </summary>
        public string SR_BOARD_E1_REVISION_ERROR { get; set; }
        public string SR_BOARD_E2_REVISION_ERROR { get; set; }
        public string SR_BOARD_E4_REVISION_ERROR { get; set; }
        public string SR_BOARD_E5_REVISION_ERROR { get; set; }
        public string SR_BOARD_E6_REVISION_ERROR { get; set; }
        public string SR_BOARD_E11_REVISION_ERROR { get; set; }
        public string SR_BOARD_E12_REVISION_ERROR { get; set; }
        public string SR_BOARD_E13_REVISION_ERROR { get; set; }
        public string SR_50N_51NF_ERROR { get; set; }
        public string SR_67NF_ERROR { get; set; }
        /// <summary>
        /// The codes from SR_MODIFIED onward use names without the _ERROR ending. They are still
        /// plain settable texts.
        /// </summary>
        public string SR_MODIFIED { get; set; }
        public string SR_MODIFIEDRESTART { get; set; }
        public string SR_SIFCHANGED { get; set; }
        public string SR_SIFCOMMAND { get; set; }
        public string SR_SIFADDRESS { get; set; }
        public string SR_SIMSIZE { get; set; }
        public string SR_SINOCONTROL { get; set; }
        public string SR_NOTSUPPORTMODULE { get; set; }
        public string SR_NOTSUPPORTADC { get; set; }
        public string SR_NOTSUPPORTDAC { get; set; }
        public string SR_NOTSUPPORTEC { get; set; }
        public string SR_NOTSUPPORTCHW { get; set; }
        public string SR_NOTSUPPORTCHR { get; set; }
        public string SR_DAT1_CLOSE { get; set; }
        public string SR_DAT1_INVALIDE { get; set; }
        public string SR_DAT2_INVALIDE { get; set; }
        public string SR_CH_NOSELECTED { get; set; }
        public string SR_NOCORRECTACD { get; set; }
        public string SR_NOTSUPPORTFUN { get; set; }
        public string SR_FLASHERASE { get; set; }
        public string SR_FLASHPROT { get; set; }
        public string SR_SECFUN_EXISTS { get; set; }
        public string SR_SINOLEM { get; set; }
        public string SR_SINOLEFM { get; set; }
        public string SR_SINOLEP { get; set; }
        public string SR_FMC_NOSYNCH { get; set; }
        public string SR_FMC_SYNCH { get; set; }
        public string SR_FM_SYNCHRONIZATION { get; set; }
        public string SR_FM_RESTORE { get; set; }
        public string SR_FM_ALL_NOMATCH { get; set; }
        public string SR_CFG_RENTRY_ERROR { get; set; }
        /// <summary>
        /// SR_LIMITATION_MATRIX_MSG ends in MSG rather than ERROR, but it is declared and used the
        /// same way as its neighbours.
        /// </summary>
        public string SR_LIMITATION_MATRIX_MSG { get; set; }
        public string SR_LIST_TO_LONG { get; set; }
        /// <summary>
        /// SR_MAX_ARRAY_ERROR is the last return-code text in this group.
        /// </summary>
        public string SR_MAX_ARRAY_ERROR { get; set; }

        #endregion

        #region PortConnectionControl

        /// <summary>
        /// "Ошибка: Вы уже подключены к терминалу за пределами этой программы. Закрыть другие программы и нажмите на подключить."
        /// </summary>
        public string AlreadyConnectedThisProgram { get; set; }

        #endregion

        #region TerminalSignalOscilloscopeViewModel

        /// <summary>
        /// The digits 0 and 1 tell two direction texts apart by name only. Code that chooses one
        /// from a level value has to name the matching property itself.
        /// </summary>
        public string LevelDirection0Text { get; set; }
        public string LevelDirection1Text { get; set; }

        #endregion

        #region Экран "Информация об устройстве"

        /// <summary>
        /// Применяется для заголовка формы "Информция об устройстве"
        /// Здравствуйте, % аутентифицированный пользователь %!
        /// Тип устройства
        /// Серийный номер устройства
        /// Отладочные переменные
        /// Версия ревизии главной платы
        /// Версия ревизии платы питания
        /// Допустимые типы кадра
        /// Допустимые типы схемы
        /// Серийный номер загруженного проекта
        /// Общие параметры:
        /// </summary>
        public string DeviceTypeText { get; set; }
        /// <summary>
        /// The doc comment above lists several labels but documents DeviceTypeText alone.
        /// CommonParameters and the device-information texts further down, from DebugVariablesText
        /// to UndefinedText, are separate properties.
        /// </summary>
        public string CommonParameters { get; set; }

        #endregion

        #region Уровень шумов (ПОДГРУППА Внутренняя логическая схема -> Образцы сигналов)

        /// <summary>
        /// NoiseLevel and CommonParameters above drop the Text suffix most members use. The suffix
        /// is naming style only and changes nothing in behaviour.
        /// </summary>
        public string NoiseLevel { get; set; }
        /// <summary>
        /// The configuration-update error and the update-in-progress warning are two independent
        /// texts. Showing one does not require the other to be set.
        /// </summary>
        public string ErrorNotUpdateConfiguration { get; set; }        
        public string WarningUpdateInProcessText { get; set; }

        #endregion

        #region Ресурсы окна "Контроль сопротивления замыкания фазы на землю"
        /// <summary>
        /// Количество пересечений (n1)
        /// </summary>
        public string NumberOfIntersectionText { get; set; }

        /// <summary>
        /// Верхний порог, Ом
        /// </summary>
        public string HighThresholdText { get; set; }

        /// <summary>
        /// Порог по току 1, А
        /// </summary>
        public string CurrentThreshold1Text { get; set; }

        /// <summary>
        /// Точка перехода (X)
        /// </summary>
        public string SlopeChangePointText { get; set; }

        /// <summary>
        /// Органы торможения и блокировки
        /// </summary>
        public string BlockingCurrentText { get; set; }

        /// <summary>
        /// Выбор блокирующего органа
        /// </summary>
        public string SelectionOfBlockingCurrentText { get; set; }

        /// <summary>
        /// Порог по пусковому току
        /// </summary>
        public string StartedCurrentThresholdText { get; set; }

        /// <summary>
        /// "Характеристический параметры"
        /// </summary>
        public string CharacteristicsParametersText { get; set; }
        #endregion
        #region Ресурсы окна "Дифференциальная токовая защита"

        /// <summary>
        /// BlockingCurrentOption0Text is the only numbered option text in this group. Any further
        /// options would each need a property of their own.
        /// </summary>
        public string BlockingCurrentOption0Text { get; set; }
        /// <summary>
        /// Ток отсечки, I*н
        /// </summary>
        public string CurrentCutOffText { get; set; }

        /// <summary>
        /// CurrentDifferential0Text is undocumented, unlike the cutoff, braking and block current
        /// texts around it.
        /// </summary>
        public string CurrentDifferential0Text { get; set; }

        /// <summary>
        /// Ток начала торможения, I*н
        /// </summary>
        public string CurrentBrakingText { get; set; }

        /// <summary>
        /// Ток блокировки, I*н
        /// </summary>
        public string CurrentBlockText { get; set; }

        #endregion

        /// <summary>
        /// These device-information captions are plain strings, separate from the listing in the
        /// DeviceTypeText documentation.
        /// </summary>
        public string DebugVariablesText { get; set; }
        public string MotherboardRevisionText { get; set; }
        public string PowerboardRevisionText { get; set; }
        public string PermittedTerminalTypesText { get; set; }
        public string PermittedSchemeTypesText { get; set; }
        public string SerialNumberText { get; set; }
        /// <summary>
        /// UndefinedText is one settable string. Whether it is shown for missing values is decided
        /// wherever it is read.
        /// </summary>
        public string UndefinedText { get; set; }

        #endregion

        #region Очистить

        /// <summary>
        /// "Очистить журнал аварий"
        /// </summary>
        public string ClearLogsText { get; set; }

        /// <summary>
        /// "Очистить осциллограммы"
        /// </summary>
        public string ClearOscillogramsText { get; set; }

        /// <summary>
        /// ClearRecorderText goes with the documented logs and oscillograms clear texts above but
        /// has no documented wording of its own.
        /// </summary>
        public string ClearRecorderText { get; set; }

        #endregion

        #region Бинарный файл

        /// <summary>
        /// "Заварсик прошивки"
        /// </summary>
        public string FileTransferText { get; set; }

        #endregion

        /// <summary>
        /// "Для использования необходимо включить все необходимые разрешения в настройках пользовательских прав"
        /// </summary>
        public string EnableAllPermMFTText { get; set; }

        /// <summary>
        /// "Обмен файлами с устройством отключен"
        /// </summary>
        public string EnableAllPermFTPText { get; set; }

        #region Диагностика

        /// <summary>
        /// Настройка контроля активного уровня
        /// </summary>
        public string ActiveLevelText { get; set; }
        /// <summary>
        /// ActiveCtSupervisionText is undocumented, unlike ActiveLevelText before it. The two are
        /// independent values.
        /// </summary>
        public string ActiveCtSupervisionText { get; set; }

        #endregion

        /// <summary>
        /// StatusText is the last member in this part. Because the class is partial, its name must
        /// not repeat a member declared in any other part.
        /// </summary>
        public string StatusText { get; set; }
    }
}
