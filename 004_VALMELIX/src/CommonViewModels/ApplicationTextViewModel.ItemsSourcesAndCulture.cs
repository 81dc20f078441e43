/*
 * Supplies the localized texts and selectable-value collections for the VALMELIX environment's
 * views. The nested CommonDataContainer holds lists and dictionaries used as item sources, plus a
 * fixed map from SRESULT codes to English messages. The outer class holds settable text
 * properties. The constructor creates one container bound to this instance. SetSupportedCulture
 * first gives the base class a chance to update, then fills every public property of
 * ApplicationTextViewModel by looking up a resource named after it. Last, it builds the
 * ProtectionCaption strings from long and short names, appending the short name only for ru-RU,
 * and copies several of them into alias properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LanguageHelper;
using VALMELIX.Configuration;
using VALMELIX.Helpers;

namespace VALMELIX.CommonViewModels
{
    /// <summary>
    /// Модель текстов для среды VALMELIX
    /// </summary>
    public partial class ApplicationTextViewModel:TextViewModelBase
    {
        public partial class CommonDataContainer : ApplicationViewModelBase
        {
            /// <summary>
            /// Модели представления о типах ПрАРМ
            /// </summary>
            public List<ApplicationTypeTextViewModel> ApplicationTypeItemsSource { get; }

            /// <summary>
            /// Like every item-source collection in this container, this property is get-only with
            /// no initializer here. By language rule it can only be assigned in a
            /// CommonDataContainer constructor, so it is null until that constructor sets it and
            /// cannot be replaced afterwards. Only its contents can change.
            /// </summary>
            public List<SchemeTypeTextViewModel> SchemeTypeItemsSource { get; }

            public List<TerminalTypeTextViewModel> TerminalTypeItemsSource { get; }

            public List<StreamTypeTextViewModel> StreamTypeItemsSource { get; }

            /// <summary>
            /// Модели представления о группах уставок
            /// </summary>
            public List<ActiveSettingsGroupTextViewModel> ActiveSettingsGroupItemsSource { get; }

            /// <summary>
            /// Модели представления о схеме напряжений
            /// </summary>
            public List<VoltageSchemeTextViewModel> VoltageSchemeItemsSource { get; }

            /// <summary>
            /// Модели представления о напряжении V0
            /// </summary>
            public List<VoltageV0TextViewModel> VoltageV0ItemsSource { get; }

            /// <summary>
            /// Модели представления о моделях модулей
            /// </summary>
            public List<BoardTypeTextViewModel> BoardTypeItemsSource { get; }

            /// <summary>
            /// Модели представления о подтверждении действия
            /// </summary>
            public List<ConfirmationOptionTextViewModel> ConfirmationOptionItemsSource { get; }

            /// <summary>
            /// The property name says ConfirmationOption2, but its elements are
            /// Type50NTextViewModel. Views binding to this path get Type50N items.
            /// </summary>
            public List<Type50NTextViewModel> ConfirmationOption2ItemsSource { get; }

            /// <summary>
            /// Each list here has its own element type, so items from one source cannot be placed
            /// in another without a compile error.
            /// </summary>
            public List<OperationMode21FLTextViewModel> OperationMode21FLItemsSource { get; }

            public List<NumberOfLineSections21FLTextViewModel> NumberOfLineSections21FLItemsSource { get; }

            public List<CBSupervisionTextViewModel> CBSupervisionItemsSource { get; }

            /// <summary>
            /// Its elements are Type50NFTextViewModel, not the Type50NTextViewModel used by
            /// ConfirmationOption2ItemsSource.
            /// </summary>
            public List<Type50NFTextViewModel> ConfirmationOption3ItemsSource { get; }

            public List<MeasuringI0TextViewModel> MeasuringI0ItemsSource { get; }

            /// <summary>
            /// Модели представления о направлениях действия
            /// </summary>
            public List<DirectionType1TextViewModel> DirectionType1ItemsSource { get; }

            /// <summary>
            /// DirectionType1 through DirectionType4 each have a separate element type and a
            /// separate list. A view must bind to the one matching the setting it edits.
            /// </summary>
            public List<DirectionType2TextViewModel> DirectionType2ItemsSource { get; }

            public List<DirectionType3TextViewModel> DirectionType3ItemsSource { get; }

            public List<DirectionType4TextViewModel> DirectionType4ItemsSource { get; }

            /// <summary>
            /// Модели представления об единицах измерения времени
            /// </summary>
            public List<TimeUnitTextViewModel> TimeUnitItemsSource { get; }

            /// <summary>
            /// Модели представления об единицах измерения тока
            /// </summary>
            public List<CurrentUnitTextViewModel> CurrentUnitItemsSource { get; }

            /// <summary>
            /// Модели представления об единицах измерения активной мощности
            /// </summary>
            public List<ActivePowerUnitTextViewModel> ActivePowerUnitItemsSource { get; }

            /// <summary>
            /// Модели представления об единицах измерения реактивной мощности
            /// </summary>
            public List<ReactivePowerUnitTextViewModel> ReactivePowerUnitItemsSource { get; }

            /// <summary>
            /// Модели представления об единицах измерения полной мощности
            /// </summary>
            public List<FullPowerUnitTextViewModel> FullPowerUnitItemsSource { get; }

            /// <summary>
            /// Модели представления о единицах измерения напряжения
            /// </summary>
            public List<VoltageUnitTextViewModel> VoltageUnitItemsSource { get; }

            /// <summary>
            /// Модели представления об единицах измерения сопротивления
            /// </summary>
            public List<ResistanceUnitTextViewModel> ResistanceUnitItemsSource { get; }

            /// <summary>
            /// Модели представления о режимах измерения напряжения
            /// </summary>
            public List<VoltageModeTextViewModel> VoltageModeItemsSource { get; }

            /// <summary>
            /// Модели представления о типах ТТ
            /// </summary>
            public List<CtTypeTextViewModel> CtTypeItemsSource { get; }

            /// <summary>
            /// Модели представления о типах ТН
            /// </summary>
            public List<VtTypeTextViewModel> VtTypeItemsSource { get; }

            /// <summary>
            /// Модели представления об уровнях срабатывания и возврата реле
            /// </summary>
            public List<LevelDirectionTextViewModel> LevelDirectionItemsSource { get; }

            /// <summary>
            /// This list and FrequencyItemsSource follow the same get-only pattern as the
            /// documented lists above.
            /// </summary>
            public List<VoltageSourceTextViewModel> VoltageSourceItemsSource { get; }

            public List<FrequencyTextViewModel> FrequencyItemsSource { get; }

            /// <summary>
            /// Модели представления о типе кривой
            /// </summary>
            public List<CurveMalfunctionTextViewModel> CurveMalfunctionItemsSource { get; }

            /// <summary>
            /// Модели представления о коэффициентах
            /// </summary>
            public List<CoefficientTextViewModel> CurrentSettingItemsSource { get; }


            /// <summary>
            /// Модели представления о типах реле
            /// </summary>
            public List<Type67NTextViewModel> Type67NItemsSource { get; }

            /// <summary>
            /// The lists from here down to ResetBlockItemsSource have no summary. Their contents
            /// come only from whatever assigns them when the container is constructed.
            /// </summary>
            public List<TypePowerTextViewModel> TypePowerItemsSource { get; }

            public List<TripLogicTextViewModel> TripLogicItemsSource { get; }

            public List<OperationModeTextViewModel> OperationModeItemsSource { get; }

            public List<CycleCountTextViewModel> CycleCountItemsSource { get; }

            public List<StatusCyclesTextViewModel> StatusCyclesItemsSource { get; }

            public List<FaultLocatorStatusTextViewModel> FaultLocatorStatusItemsSource { get; }

            public List<WattHoursUnitTextViewModel> WattHoursUnitItemsSource { get; }

            public List<VarHoursUnitTextViewModel> VarHoursUnitItemsSource { get; }

            /// <summary>
            /// Модели представления об периоде измерения энергии
            /// </summary>
            public List<PeriodUnitTextViewModel> PeriodUnitItemsSource { get; }

            /// <summary>
            /// Модели представления об направлении работы реле
            /// </summary>
            public List<PowerDirectionRelayUnitTextViewModel> PowerDirectionRelayItemsSource { get; }

            public List<WindingGroupTextViewModel> WindingGroupItemsSource { get; }

            public List<OscModeTextViewModel> OscModeItemsSource { get; }

            public List<LedModeTextViewModel> LedModeItemsSource { get; }

            /// <summary>
            /// RelayTypeViewModel, Type21ViewModel, OutputTypeViewModel, CheckDeadTimeViewModel and
            /// ResetBlockViewModel drop the TextViewModel suffix that the other element types
            /// carry. Search for them by their exact names.
            /// </summary>
            public List<RelayTypeViewModel> RelayTypeItemsSource { get; }

            public List<Type21ViewModel> Type21ItemsSource { get; }

            public List<SyncSourceTextViewModel> SyncSourceItemsSource { get; }

            public List<ParityTextViewModel> ParityItemsSource { get; }

            public List<BaudRateTextViewModel> BaudRateItemsSource { get; }

            public List<TimezoneTextViewModel> TimezoneItemsSource { get; }

            public List<DisplayTimeTextViewModel> DisplayTimeItemsSource { get; }

            public List<TypeSignalHarmonicTextViewModel> TypeSignalHarmonicItemsSource { get; }

            public List<TypeSignalTextViewModel> TypeSignalItemsSource { get; }

            public List<OutputTypeViewModel> OutputTypeItemsSource { get; }

            public List<CheckDeadTimeViewModel> CheckDeadTimeItemsSource { get; }

            public List<GroupNumberTextViewModel> GroupNumberItemsSource { get; }

            public List<SwitchingTimeTextViewModel> SwitchingTimeItemsSource { get; }

            public List<BlockingCurrentTextViewModel> BlockingCurrentItemsSource { get; }

            /// <summary>
            /// Unlike its neighbours, this property's name contains "Text"
            /// (LoadTypeTextItemsSource). Binding paths must use that exact spelling.
            /// </summary>
            public List<LoadTypeTextViewModel> LoadTypeTextItemsSource { get; }

            public List<NeutralGroundTypeTextViewModel> NeutralGroundTypeItemsSource { get; }

            public List<ResetBlockViewModel> ResetBlockItemsSource { get; }



            /// <summary>
            /// The collection initializer calls Dictionary.Add for each pair while each container
            /// is being constructed, so a repeated SRESULT key throws ArgumentException at that
            /// point. The texts are fixed English strings. SetSupportedCulture reflects only over
            /// ApplicationTextViewModel's properties, so these messages do not change with the
            /// culture. Reading an SRESULT that is absent from the map through the indexer throws
            /// KeyNotFoundException.
            /// </summary>
            public Dictionary<SRESULT, string> ErrorMessages { get; } = new Dictionary<SRESULT, string>()
            {
                { SRESULT.SR_MODIFIED, "Modified." },
                { SRESULT.SR_MODIFIEDRESTART, "Modified. Restart required." },
                { SRESULT.SR_SIFCHANGED, "Invalidfunction argument. Changed is being set." },
                { SRESULT.SR_SIFCOMMAND, "Invalidfunction argument. Command is being set." },
                { SRESULT.SR_SIFADDRESS, "Invalidfunction argument. Address is being set" },
                { SRESULT.SR_SIMSIZE, "Invalidfunction argument. Size is being set" },
                { SRESULT.SR_SINOCONTROL, "Invalidfunction argument. NoControl value is being received forvalue changing command" },
                { SRESULT.SR_NOTSUPPORTMODULE, "Fail channel number. Device do not have additional channel" },
                { SRESULT.SR_NOTSUPPORTADC, "Fail channel number. Device do not have ADC channel" },
                { SRESULT.SR_NOTSUPPORTDAC, "Fail channel number. Device do not have DAC channel" },
                { SRESULT.SR_NOTSUPPORTEC, "Fail channel number. Device do not have EC channel" },
                { SRESULT.SR_NOTSUPPORTCHW, "Invalidcommand. Write in read-only channel" },
                { SRESULT.SR_NOTSUPPORTCHR, "Invalidcommand. Read from write-only channel" },
                { SRESULT.SR_DAT1_CLOSE, "Invalidcommand. Receivedatafromclosedchannel of ADC" },
                { SRESULT.SR_DAT1_INVALIDE, "Invalidcommand. Receivedatafrominernallyinvalidchannel of ADC" },
                { SRESULT.SR_DAT2_INVALIDE, "Invalidcommand. Receivedatafrominvalidchannel of ADC" },
                { SRESULT.SR_CH_NOSELECTED, "Corrupted data structure of group for receiving data from group of protection function" },
                { SRESULT.SR_NOCORRECTACD, "Invalidcommand. Set current value of DAC channel in uncorrected channel" },
                { SRESULT.SR_NOTSUPPORTFUN, "Invalidcommand. Set faulted value" },
                { SRESULT.SR_FLASHERASE, "Fail programming or erasing flash. Not ready" },
                { SRESULT.SR_FLASHPROT, "Fail erasing flash-memory - Flash is protected" },
                { SRESULT.SR_SECFUN_EXISTS, "Security key is already set" },
                { SRESULT.SR_SINOLEM, "Invalidfunction argument. Sizeoffunction data exceedsfunctionmemory" },
                { SRESULT.SR_SINOLEFM, "Invalidfunction argument. Sizeoffirmwaredata exceedsfirmwarememory" },
                { SRESULT.SR_SINOLEP, "Invalidfunction argument. Sizeofdatafornon-firmwaretablesexceedsprotectionmemory" },
                { SRESULT.SR_FMC_NOSYNCH, "Functionixecution interrupted first, but Function has not been able to resurrect the core from the pulse area, because of the response of the operating system" },
                { SRESULT.SR_FMC_SYNCH, "Functionixecution interrupted and Function is activated from the pulse memory area" },
                { SRESULT.SR_FM_SYNCHRONIZATION, "Loss of synchronization of triggering patterns" },
                { SRESULT.SR_FM_RESTORE, "Recovery of trigger synchronization" },
                { SRESULT.SR_FM_ALL_NOMATCH, "The wrong pulse!" },

            };

            /// <summary>
            /// The dictionaries from here to FunctionOutputAbt2ItemsSource come in groups of nine,
            /// suffixed Rpa1 to Rpa5, Fabt1 to Fabt3 and Abt2. The LocalFunction group is keyed by
            /// VI, and the FunctionInput and FunctionOutput groups are keyed by V. All of them map
            /// to ElementLib.
            /// </summary>
            public Dictionary<VI, ElementLib> LocalFunctionRpa1ItemsSource { get; }

            public Dictionary<VI, ElementLib> LocalFunctionRpa2ItemsSource { get; }

            public Dictionary<VI, ElementLib> LocalFunctionRpa3ItemsSource { get; }

            public Dictionary<VI, ElementLib> LocalFunctionRpa4ItemsSource { get; }

            public Dictionary<VI, ElementLib> LocalFunctionRpa5ItemsSource { get; }

            public Dictionary<VI, ElementLib> LocalFunctionFabt1ItemsSource { get; }

            public Dictionary<VI, ElementLib> LocalFunctionFabt2ItemsSource { get; }

            public Dictionary<VI, ElementLib> LocalFunctionFabt3ItemsSource { get; }

            public Dictionary<VI, ElementLib> LocalFunctionAbt2ItemsSource { get; }

            /// <summary>
            /// The FunctionInput group is keyed by V, the same key type as the FunctionOutput group
            /// and VItemsSource. Keys of one type can therefore be used to look up any of these
            /// dictionaries.
            /// </summary>
            public Dictionary<V, ElementLib> FunctionInputRpa1ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionInputRpa2ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionInputRpa3ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionInputRpa4ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionInputRpa5ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionInputFabt1ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionInputFabt2ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionInputFabt3ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionInputAbt2ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionOutputRpa1ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionOutputRpa2ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionOutputRpa3ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionOutputRpa4ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionOutputRpa5ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionOutputFabt1ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionOutputFabt2ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionOutputFabt3ItemsSource { get; }

            public Dictionary<V, ElementLib> FunctionOutputAbt2ItemsSource { get; }

            /// <summary>
            /// Unlike the other dictionary groups, the Legacy group maps strings to strings and
            /// holds no ElementLib values. It has the same nine suffixes.
            /// </summary>
            public Dictionary<string, string> LegacyRpa1ItemsSource { get; }

            public Dictionary<string, string> LegacyRpa2ItemsSource { get; }

            public Dictionary<string, string> LegacyRpa3ItemsSource { get; }

            public Dictionary<string, string> LegacyRpa4ItemsSource { get; }

            public Dictionary<string, string> LegacyRpa5ItemsSource { get; }

            public Dictionary<string, string> LegacyFabt1ItemsSource { get; }

            public Dictionary<string, string> LegacyFabt2ItemsSource { get; }

            public Dictionary<string, string> LegacyFabt3ItemsSource { get; }

            public Dictionary<string, string> LegacyAbt2ItemsSource { get; }

            /// <summary>
            /// LogicInput is keyed by RDI, and the following HMI group is keyed by HMI. Both keep
            /// the nine-suffix layout.
            /// </summary>
            public Dictionary<RDI, ElementLib> LogicInputRpa1ItemsSource { get; }

            public Dictionary<RDI, ElementLib> LogicInputRpa2ItemsSource { get; }

            public Dictionary<RDI, ElementLib> LogicInputRpa3ItemsSource { get; }

            public Dictionary<RDI, ElementLib> LogicInputRpa4ItemsSource { get; }

            public Dictionary<RDI, ElementLib> LogicInputRpa5ItemsSource { get; }

            public Dictionary<RDI, ElementLib> LogicInputFabt1ItemsSource { get; }

            public Dictionary<RDI, ElementLib> LogicInputFabt2ItemsSource { get; }

            public Dictionary<RDI, ElementLib> LogicInputFabt3ItemsSource { get; }

            public Dictionary<RDI, ElementLib> LogicInputAbt2ItemsSource { get; }

            public Dictionary<HMI, ElementLib> HMIRpa1ItemsSource { get; }

            public Dictionary<HMI, ElementLib> HMIRpa2ItemsSource { get; }

            public Dictionary<HMI, ElementLib> HMIRpa3ItemsSource { get; }

            public Dictionary<HMI, ElementLib> HMIRpa4ItemsSource { get; }

            public Dictionary<HMI, ElementLib> HMIRpa5ItemsSource { get; }

            public Dictionary<HMI, ElementLib> HMIFabt1ItemsSource { get; }

            public Dictionary<HMI, ElementLib> HMIFabt2ItemsSource { get; }

            public Dictionary<HMI, ElementLib> HMIFabt3ItemsSource { get; }

            public Dictionary<HMI, ElementLib> HMIAbt2ItemsSource { get; }

            /// <summary>
            /// The Tis group is keyed by plain strings, so lookups depend on exact, case-sensitive
            /// text under the default comparer.
            /// </summary>
            public Dictionary<string, ElementLib> TisRpa1ItemsSource { get; }

            public Dictionary<string, ElementLib> TisRpa2ItemsSource { get; }

            public Dictionary<string, ElementLib> TisRpa3ItemsSource { get; }

            public Dictionary<string, ElementLib> TisRpa4ItemsSource { get; }

            public Dictionary<string, ElementLib> TisRpa5ItemsSource { get; }

            public Dictionary<string, ElementLib> TisFabt1ItemsSource { get; }

            public Dictionary<string, ElementLib> TisFabt2ItemsSource { get; }

            public Dictionary<string, ElementLib> TisFabt3ItemsSource { get; }

            public Dictionary<string, ElementLib> TisAbt2ItemsSource { get; }

            /// <summary>
            /// ZonesInfo, IdZoneInfo, SyncZone and EnergyZone are single string-keyed dictionaries
            /// with no per-suffix variants. StatusInfo is keyed by STATUS.
            /// </summary>
            public Dictionary<string, ElementLib> ZonesInfoItemsSource { get; }

            public Dictionary<STATUS, ElementLib> StatusInfoItemsSource { get; }

            /// <summary>
            /// The TC group repeats the nine-suffix pattern, with TC as the key type.
            /// </summary>
            public Dictionary<TC, ElementLib> TCRpa1ItemsSource { get; }

            public Dictionary<TC, ElementLib> TCRpa2ItemsSource { get; }

            public Dictionary<TC, ElementLib> TCRpa3ItemsSource { get; }

            public Dictionary<TC, ElementLib> TCRpa4ItemsSource { get; }

            public Dictionary<TC, ElementLib> TCRpa5ItemsSource { get; }

            public Dictionary<TC, ElementLib> TCFabt1ItemsSource { get; }

            public Dictionary<TC, ElementLib> TCFabt2ItemsSource { get; }

            public Dictionary<TC, ElementLib> TCFabt3ItemsSource { get; }

            public Dictionary<TC, ElementLib> TCAbt2ItemsSource { get; }

            /// <summary>
            /// VItemsSource, VLItemsSource and VEItemsSource are single dictionaries keyed by V, VL
            /// and VE respectively.
            /// </summary>
            public Dictionary<V, ElementLib> VItemsSource { get; }

            public Dictionary<VL, ElementLib> VLItemsSource { get; }

            public Dictionary<VE, ElementLib> VEItemsSource { get; }

            public Dictionary<string, ElementLib> IdZoneInfoItemsSource { get; }

            public Dictionary<string, ElementLib> SyncZoneItemsSource { get; }

            public Dictionary<string, ElementLib> EnergyZoneItemsSource { get; }
        }

        #region CommonText

        /// <summary>
        /// Every public property in this region is overwritten on each SetSupportedCulture call by
        /// the resource whose key equals the property name. Renaming a property changes the key
        /// that is looked up, and a missing resource then throws on culture change. The Russian
        /// texts in the summaries describe the expected content, not a default value.
        /// </summary>
        public string FbdDelayTimeText { get; set; }

        /// <summary>
        /// "Не используется"
        /// </summary>
        public string NotUsedText { get; set; }

        /// <summary>
        /// "Тестовый режим"
        /// </summary>
        public string TestMode { get; set; }

        /// <summary>
        /// "Тестовый режим\r\nвыход"
        /// </summary>
        public string TestModeDiscreteOut { get; set; }

        /// <summary>
        /// "Выход виртуального \r\nтестового носителя"
        /// </summary>
        public string TestModeDiscreteOutVirtual { get; set; }

        /// <summary>
        /// "Клеммы"
        /// </summary>
        public string Terminals { get; set; }

        /// <summary>
        /// "Скачать в ZIP-архиве"
        /// </summary>
        public string DownloadAsZIPFile { get; set; }

        /// <summary>
        /// "Показать диалог о загрузки" 
        /// </summary>
        public string ShowBusy { get; set; }

        /// <summary>
        /// "Загрузка успешно завершена"
        /// </summary>
        public string DownloadCompleted { get; set; }

        /// <summary>
        /// "Загрузка отменена"
        /// </summary>
        public string DownloadCancelled { get; set; }

        /// <summary>
        /// "Загрузка неуспешна"
        /// </summary>
        public string DownloadAbortedByError { get; set; }

        /// <summary>
        /// "В порядке выполнения"
        /// </summary>
        public string SortingMode { get; set; }

        /// <summary>
        /// "Подключиться ко всем"
        /// </summary>
        public string ConnectMultipleToolTip { get; set; }

        /// <summary>
        /// "Ошибка подключения ко всем"
        /// </summary>
        public string ConnectMultipleErrorToolTip { get; set; }

        /// <summary>
        /// "Обновление программного обеспечения"
        /// </summary>
        public string SoftwareUpdate { get; set; }

        /// <summary>
        /// "Доступна новая версия"
        /// </summary>
        public string NewVersionAvailable { get; set; }

        /// <summary>
        /// "Загрузить новую версию"
        /// </summary>
        public string NewVersionDownload { get; set; }

        /// <summary>
        /// "Примечания к выпуску"
        /// </summary>
        public string ReleaseNotes { get; set; }

        /// <summary>
        /// "Пропустить эту версию"
        /// </summary>
        public string SkipThisVersion { get; set; }

        /// <summary>
        /// "Напомнить позже"
        /// </summary>
        public string RemindMeLater { get; set; }

        /// <summary>
        /// "Установить обновление"
        /// </summary>
        public string InstallUpdate { get; set; }

        /// <summary>
        /// "Обновление программного обеспечения терминала"
        /// </summary>
        public string TerminalUpdate { get; set; }

        /// <summary>
        /// "CosFiL: Параметры \r\nинструментальной осциллограммы"
        /// </summary>
        public string CosFiLToolTip { get; set; }

        /// <summary>
        /// "CosFiC: Параметры \r\nинструментальной осциллограммы"
        /// </summary>
        public string CosFiCToolTip { get; set; }

        /// <summary>
        /// "Программное обеспечение терминала"
        /// </summary>
        public string TerminalSoftware { get; set; }

        /// <summary>
        /// "Сохранить мнемодиаграмму в формате изображения"
        /// </summary>
        public string SaveMnemoSchemeAsImageToolTip { get; set; }


        #endregion
        /// <summary>
        /// Конструктор модели текстов среды VALMELIX
        /// </summary>
        public ApplicationTextViewModel() : base()
        {
            // The container receives this text model in its constructor. It is created once per
            // instance, after the base constructor has run.
            CommonData = new CommonDataContainer(this);
        }

        /// <summary>
        /// Задание культуры
        /// </summary>
        /// <param name="culture"></param>
        public void SetCustomSupportedCulture(SupportedCultureInfo culture)
        {
            // Public entry point to the protected override. A null argument makes the override
            // fall back to CurrentSupportedCultureContainer.CurrentSupportedCulture.
            SetSupportedCulture(culture);
        }

        /// <summary>
        /// Обновление текстов функции защиты
        /// </summary>
        protected override void SetSupportedCulture(SupportedCultureInfo culture = null)
        {
            // The base class always receives null here, whatever culture was passed in. The
            // explicit argument affects only the lookups and caption building in this override.
            base.SetSupportedCulture(null);
            // The explicit culture wins. For example, calling SetCustomSupportedCulture(x) uses x
            // even when the container holds a different culture.
            var currentCulture = culture ?? CurrentSupportedCultureContainer.CurrentSupportedCulture;

            if (currentCulture == null)
            {
                // With no culture available at all, nothing is updated. Every text and caption
                // keeps its previous value, and no exception is raised.
                return;
            }

            // Because of typeof rather than GetType(), only the public properties visible on
            // ApplicationTextViewModel are visited, including inherited ones. Properties added by
            // a derived class are not visited. Each visited property whose resource exists must be
            // string-typed and have a setter, or SetValue fails.
            foreach (var propertyInfo in typeof(ApplicationTextViewModel).GetProperties())
            {
                // The property name is the resource key, resolved for the chosen culture. For
                // example, the property NotUsedText is filled from the resource named
                // "NotUsedText".
                var newValue = currentCulture.GetString(propertyInfo.Name, currentCulture.Culture);
                if (newValue != null)
                {
                    // Assignment goes through reflection, so the property setters run and replace
                    // whatever the previous culture left.
                    propertyInfo.SetValue(this, newValue);
                }
                else
                {
                    // Properties whose names begin with ProtectionCaption may lack a resource,
                    // because the code after the loop assigns many of them. For any caption that
                    // does have a resource, that value is overwritten later whenever the property
                    // is assigned below.
                    if (!propertyInfo.Name.StartsWith("ProtectionCaption")) //здесь для защит перевод собирается при определенных условиях
                    {
                        // The loop stops at the first missing non-caption resource. Properties
                        // visited earlier already hold the new culture's text, later ones keep the
                        // old text, and the caption building below is skipped. The exception type
                        // is ArgumentNullException, with the property name in its message.
                        throw new ArgumentNullException($"Resources \"{propertyInfo.Name}\" not found!");
                    }
                }
            }

            /// заголовки типов защит с использованием кратких наименований защит
            if(currentCulture.Culture.Name == @"ru-RU" )
            {
                // The culture name is compared exactly, so only "ru-RU" takes this branch. A
                // neutral "ru" or any other region goes to the else branch. For example, with
                // P50LongText "L" and P50ShortText "S", the result is "50/51: L (S)". These lines
                // read the long and short texts that the loop has just filled.
                ProtectionCaption50Text = $"{@"50/51"}{@": "}{P50LongText}{@" ("}{P50ShortText}{@")"}";
                ProtectionCaption50NText = $"{@"50N/51N"}{@": "}{P50NLongText}{@" ("}{P50NShortText}{@")"}";
                ProtectionCaption50BFText = $"{@"50BF"}{@": "}{P50BFLongText}{@" ("}{P50BFShortText}{@")"}";
                ProtectionCaption46Text = $"{@"46"}{@": "}{P46LongText}{@" ("}{P46ShortText}{@")"}";
                ProtectionCaption67Text = $"{@"67"}{@": "}{P67LongText}{@" ("}{P67ShortText}{@")"}";
                ProtectionCaption67NText = $"{@"67N"}{@": "}{P67NLongText}{@" ("}{P67NShortText}{@")"}";
                ProtectionCaption32PText = $"{@"32P"}{@": "}{P32PLongText}{@" ("}{P32PShortText}{@")"}";
                ProtectionCaption32QText = $"{@"32Q"}{@": "}{P32QLongText}{@" ("}{P32QShortText}{@")"}";
                ProtectionCaption37Text = $"{@"37"}{@": "}{P37LongText}{@" ("}{P37ShortText}{@")"}";
                ProtectionCaption48_51LRText = $"{@"48/51LR"}{@": "}{P48_51LRLongText}{@" ("}{P48_51LRShortText}{@")"}";
                ProtectionCaption40Text = $"{@"40"}{@": "}{P40LongText}{@" ("}{P40ShortText}{@")"}";
                ProtectionCaption21Text = $"{@"21"}{@": "}{P21LongText}{@" ("}{P21ShortText}{@")"}";
                ProtectionCaption27RText = $"{@"27R"}{@": "}{P27RLongText}{@" ("}{P27RShortText}{@")"}";
                ProtectionCaption27Text = $"{@"27/27S"}{@": "}{P27LongText}{@" ("}{P27ShortText}{@")"}";
                ProtectionCaption59Text = $"{@"59"}{@": "}{P59LongText}{@" ("}{P59ShortText}{@")"}";
                ProtectionCaption59NText = $"{@"59N"}{@": "}{P59NLongText}{@" ("}{P59NShortText}{@")"}";
                ProtectionCaption47Text = $"{@"47"}{@": "}{P47LongText}{@" ("}{P47ShortText}{@")"}";
                ProtectionCaption81HText = $"{@"81H"}{@": "}{P81HLongText}{@" ("}{P81HShortText}{@")"}";
                ProtectionCaption81LText = $"{@"81L"}{@": "}{P81LLongText}{@" ("}{P81LShortText}{@")"}";
                ProtectionCaption79Text = $"{@"79"}{@": "}{P79LongText}{@" ("}{P79ShortText}{@")"}";
                ProtectionCaption25Text = $"{@"25"}{@": "}{P25LongText}{@" ("}{P25ShortText}{@")"}";
                ProtectionCaption49Text = $"{@"49"}{@": "}{P49LongText}{@" ("}{P49ShortText}{@")"}";
                ProtectionCaption87TText = $"{@"87T"}{@": "}{P87TLongText}{@" ("}{P87TShortText}{@")"}";
                ProtectionCaption87MText = $"{@"87M"}{@": "}{P87MLongText}{@" ("}{P87MShortText}{@")"}";
                ProtectionCaption21FLText = $"{@"21FL"}{@": "}{P21FLLongText}{@" ("}{P21FLShortText}{@")"}";
                ProtectionCaption66Text = $"{@"66"}{@": "}{P66LongText}{@" ("}{P66ShortText}{@")"}";
                // The SCB caption takes its texts from PSCBFLongText and PSCBFShortText, but its
                // prefix is "SCB" without the F.
                ProtectionCaptionSCBFText = $"{@"SCB"}{@": "}{PSCBFLongText}{@" ("}{PSCBFShortText}{@")"}";
            }
            else
            {
                // For every culture other than ru-RU, the short name is omitted. The same "L"
                // input gives "50/51: L".
                ProtectionCaption50Text = $"{@"50/51"}{@": "}{P50LongText}";
                ProtectionCaption50NText = $"{@"50N/51N"}{@": "}{P50NLongText}";
                ProtectionCaption50BFText = $"{@"50BF"}{@": "}{P50BFLongText}";
                ProtectionCaption46Text = $"{@"46"}{@": "}{P46LongText}";
                ProtectionCaption67Text = $"{@"67"}{@": "}{P67LongText}";
                ProtectionCaption67NText = $"{@"67N"}{@": "}{P67NLongText}";
                ProtectionCaption32PText = $"{@"32P"}{@": "}{P32PLongText}";
                ProtectionCaption32QText = $"{@"32Q"}{@": "}{P32QLongText}";
                ProtectionCaption37Text = $"{@"37"}{@": "}{P37LongText}";
                ProtectionCaption48_51LRText = $"{@"48/51LR"}{@": "}{P48_51LRLongText}";
                ProtectionCaption40Text = $"{@"40"}{@": "}{P40LongText}";
                ProtectionCaption21Text = $"{@"21"}{@": "}{P21LongText}";
                ProtectionCaption27RText = $"{@"27R"}{@": "}{P27RLongText}";
                ProtectionCaption27Text = $"{@"27/27S"}{@": "}{P27LongText}";
                ProtectionCaption59Text = $"{@"59"}{@": "}{P59LongText}";
                ProtectionCaption59NText = $"{@"59N"}{@": "}{P59NLongText}";
                ProtectionCaption47Text = $"{@"47"}{@": "}{P47LongText}";
                ProtectionCaption81HText = $"{@"81H"}{@": "}{P81HLongText}";
                ProtectionCaption81LText = $"{@"81L"}{@": "}{P81LLongText}";
                ProtectionCaption79Text = $"{@"79"}{@": "}{P79LongText}";
                ProtectionCaption25Text = $"{@"25"}{@": "}{P25LongText}";
                ProtectionCaption49Text = $"{@"49"}{@": "}{P49LongText}";
                ProtectionCaption87TText = $"{@"87T"}{@": "}{P87TLongText}";
                ProtectionCaption87MText = $"{@"87M"}{@": "}{P87MLongText}";
                ProtectionCaption21FLText = $"{@"21FL"}{@": "}{P21FLLongText}";
                ProtectionCaption66Text = $"{@"66"}{@": "}{P66LongText}";
                // Both branches assign the same 27 captions, so each one is defined whichever
                // culture is active.
                ProtectionCaptionSCBFText = $"{@"SCB"}{@": "}{PSCBFLongText}";
            }
            // The alias copies must come after the if/else. Placed before it, they would copy the
            // captions left over from the previous culture or from the resource loop.
            ProtectionCaption50FText = ProtectionCaption50Text;
            // The PDRF and PDRSF captions have no code prefix and always include the short name,
            // whatever the culture. For example, a long text "L" and a short text "S" give "L
            // (S)".
            ProtectionCaptionPDRFText = $"{PPDRLongText}{@" ("}{PPDRShortText}{@")"}";
            ProtectionCaptionPDRSFText = $"{PPDRSLongText}{@" ("}{PPDRSShortText}{@")"}";
            ProtectionCaption37FText = ProtectionCaption37Text;
            ProtectionCaption27FText = ProtectionCaption27Text;
            ProtectionCaption59FText = ProtectionCaption59Text;
            // The FiF caption is the short text alone, with no prefix and no long name.
            ProtectionCaptionFiFText = PFiFShortText;
            ProtectionCaption59NFText = ProtectionCaption59NText;
            ProtectionCaption47FText = ProtectionCaption47Text;
            ProtectionCaption81LFText = ProtectionCaption81LText;
            ProtectionCaption25FText = ProtectionCaption25Text;
            ProtectionCaption32QFText = ProtectionCaption32QText;
            ProtectionCaption50NFText = ProtectionCaption50NText;
            ProtectionCaption67NFText = ProtectionCaption67NText;
            // The V-suffixed and A-suffixed captions are plain copies of the base captions, so
            // they change whenever the base captions are rebuilt.
            ProtectionCaption59VText = ProtectionCaption59Text;
            ProtectionCaption59NVText = ProtectionCaption59NText;
            ProtectionCaption25VText = ProtectionCaption25Text;
            ProtectionCaption50VText = ProtectionCaption50Text;
            ProtectionCaption25AText = ProtectionCaption25Text;
            ProtectionCaption50AText = ProtectionCaption50Text;
            ProtectionCaption27AText = ProtectionCaption27Text;
            ProtectionCaption59AText= ProtectionCaption59Text;
            // This is the last alias assignment. After it returns, each caption assigned in this
            // method reflects the culture resolved at the start.
            ProtectionCaption59NAText = ProtectionCaption59NText;
        }
    }
}
