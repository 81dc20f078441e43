using System;
using System.Collections.Generic;
using System.Linq;
using VALMELIX.Configuration;
using VALMELIX.Helpers;

namespace VALMELIX.CommonViewModels
{
    public partial class ApplicationTextViewModel : TextViewModelBase
    {
        public partial class CommonDataContainer : ApplicationViewModelBase
        {
            #region Constructors

            /// <summary>
            /// Создание списков и словарей; словари заполняются по смене культуры (SetSupportedCulture)
            /// </summary>
            public CommonDataContainer(ApplicationTextViewModel appText) : base(appText)
            {
                ApplicationTypeItemsSource = CreateItems(EnumKeys<ApplicationTypeEnum>(), key => new ApplicationTypeTextViewModel(appText, key));
                SchemeTypeItemsSource = CreateItems(EnumKeys<SchemeTypeEnum>(), key => new SchemeTypeTextViewModel(appText, key));
                TerminalTypeItemsSource = CreateItems(EnumKeys<TerminalTypeEnum>(), key => new TerminalTypeTextViewModel(appText, key));
                StreamTypeItemsSource = CreateItems(EnumKeys<StreamTypeEnum>(), key => new StreamTypeTextViewModel(appText, key));
                ActiveSettingsGroupItemsSource = CreateItems(EnumKeys<ActiveSettingsGroupEnum>(), key => new ActiveSettingsGroupTextViewModel(appText, key));
                VoltageSchemeItemsSource = CreateItems(EnumKeys<VoltageSchemeEnum>(), key => new VoltageSchemeTextViewModel(appText, key));
                VoltageV0ItemsSource = CreateItems(EnumKeys<VoltageV0Enum>(), key => new VoltageV0TextViewModel(appText, key));
                BoardTypeItemsSource = CreateItems(EnumKeys<BoardTypeEnum>(), key => new BoardTypeTextViewModel(appText, key));
                ConfirmationOptionItemsSource = CreateItems(Enumerable.Range(0, 4), key => new ConfirmationOptionTextViewModel(appText, key));
                ConfirmationOption2ItemsSource = CreateItems(EnumKeys<Conformation50NEnum>(), key => new Type50NTextViewModel(appText, key));
                OperationMode21FLItemsSource = CreateItems(EnumKeys<OperationMode21FLEnum>(), key => new OperationMode21FLTextViewModel(appText, key));
                NumberOfLineSections21FLItemsSource = CreateItems(EnumKeys<NumberOfLineSectionsEnum>(), key => new NumberOfLineSections21FLTextViewModel(appText, key));
                CBSupervisionItemsSource = CreateItems(EnumKeys<CBSupervisionEnum>(), key => new CBSupervisionTextViewModel(appText, key));
                ConfirmationOption3ItemsSource = CreateItems(EnumKeys<Confirmation50NFEnum>(), key => new Type50NFTextViewModel(appText, key));
                MeasuringI0ItemsSource = CreateItems(Enumerable.Range(0, 2), key => new MeasuringI0TextViewModel(appText, key));
                DirectionType1ItemsSource = CreateItems(Enumerable.Range(0, 2), key => new DirectionType1TextViewModel(appText, key));
                DirectionType2ItemsSource = CreateItems(Enumerable.Range(0, 2), key => new DirectionType2TextViewModel(appText, key));
                DirectionType3ItemsSource = CreateItems(Enumerable.Range(0, 2), key => new DirectionType3TextViewModel(appText, key));
                DirectionType4ItemsSource = CreateItems(Enumerable.Range(0, 2), key => new DirectionType4TextViewModel(appText, key));
                TimeUnitItemsSource = CreateItems(new double[] { 1, 1000 }, key => new TimeUnitTextViewModel(appText, key));
                CurrentUnitItemsSource = CreateItems(new double[] { 1, 1000 }, key => new CurrentUnitTextViewModel(appText, key));
                ActivePowerUnitItemsSource = CreateItems(new double[] { 1, 1000, 1000000 }, key => new ActivePowerUnitTextViewModel(appText, key));
                ReactivePowerUnitItemsSource = CreateItems(new double[] { 1, 1000, 1000000 }, key => new ReactivePowerUnitTextViewModel(appText, key));
                FullPowerUnitItemsSource = CreateItems(new double[] { 1, 1000 }, key => new FullPowerUnitTextViewModel(appText, key));
                VoltageUnitItemsSource = CreateItems(new double[] { 1, 1000 }, key => new VoltageUnitTextViewModel(appText, key));
                ResistanceUnitItemsSource = CreateItems(new double[] { 1, 1000 }, key => new ResistanceUnitTextViewModel(appText, key));
                VoltageModeItemsSource = CreateItems(EnumKeys<VoltageModeEnum>(), key => new VoltageModeTextViewModel(appText, key));
                CtTypeItemsSource = CreateItems(EnumKeys<CtTypeEnum>(), key => new CtTypeTextViewModel(appText, key));
                VtTypeItemsSource = CreateItems(EnumKeys<VtTypeEnum>(), key => new VtTypeTextViewModel(appText, key));
                LevelDirectionItemsSource = CreateItems(Enumerable.Range(0, 2), key => new LevelDirectionTextViewModel(appText, key));
                VoltageSourceItemsSource = CreateItems(EnumKeys<VoltageSourceEnum>(), key => new VoltageSourceTextViewModel(appText, key));
                FrequencyItemsSource = CreateItems(EnumKeys<FrequencyEnum>(), key => new FrequencyTextViewModel(appText, key));
                CurveMalfunctionItemsSource = CreateItems(Enumerable.Range(0, 14), key => new CurveMalfunctionTextViewModel(appText, key));
                // значения коэффициентов в исходниках не заданы, список никто не читает
                CurrentSettingItemsSource = new List<CoefficientTextViewModel>();
                Type67NItemsSource = CreateItems(Enumerable.Range(0, 3), key => new Type67NTextViewModel(appText, key));
                TypePowerItemsSource = CreateItems(Enumerable.Range(0, 2), key => new TypePowerTextViewModel(appText, key));
                TripLogicItemsSource = CreateItems(Enumerable.Range(0, 2), key => new TripLogicTextViewModel(appText, key));
                OperationModeItemsSource = CreateItems(Enumerable.Range(0, 5), key => new OperationModeTextViewModel(appText, key));
                CycleCountItemsSource = CreateItems(Enumerable.Range(0, 2), key => new CycleCountTextViewModel(appText, key));
                StatusCyclesItemsSource = CreateItems(Enumerable.Range(0, 3), key => new StatusCyclesTextViewModel(appText, key));
                FaultLocatorStatusItemsSource = CreateItems(Enumerable.Range(0, 2), key => new FaultLocatorStatusTextViewModel(appText, key));
                WattHoursUnitItemsSource = CreateItems(new double[] { 1000, 1000000, 1000000000, 1000000000000 }, key => new WattHoursUnitTextViewModel(appText, key));
                VarHoursUnitItemsSource = CreateItems(new double[] { 1000, 1000000, 1000000000, 1000000000000 }, key => new VarHoursUnitTextViewModel(appText, key));
                PeriodUnitItemsSource = CreateItems(EnumKeys<EnergyZone>(), key => new PeriodUnitTextViewModel(appText, key));
                PowerDirectionRelayItemsSource = CreateItems(Enumerable.Range(0, 2), key => new PowerDirectionRelayUnitTextViewModel(appText, key));
                WindingGroupItemsSource = CreateItems(EnumKeys<WindingGroupEnum>(), key => new WindingGroupTextViewModel(appText, key));
                OscModeItemsSource = CreateItems(EnumKeys<OscModeEnum>(), key => new OscModeTextViewModel(appText, key));
                LedModeItemsSource = CreateItems(EnumKeys<LedModeEnum>(), key => new LedModeTextViewModel(appText, key));
                RelayTypeItemsSource = CreateItems(EnumKeys<RelayTypeEnum>(), key => new RelayTypeViewModel(appText, key));
                Type21ItemsSource = CreateItems(Enumerable.Range(0, 2), key => new Type21ViewModel(appText, key));
                SyncSourceItemsSource = CreateItems(EnumKeys<SyncSourceEnum>(), key => new SyncSourceTextViewModel(appText, key));
                ParityItemsSource = CreateItems(EnumKeys<ParityEnum>(), key => new ParityTextViewModel(appText, key));
                BaudRateItemsSource = CreateItems(EnumKeys<BaudRateEnum>(), key => new BaudRateTextViewModel(appText, key));
                TimezoneItemsSource = CreateItems(EnumKeys<TimezoneEnum>(), key => new TimezoneTextViewModel(appText, key));
                DisplayTimeItemsSource = CreateItems(EnumKeys<DisplayTimeEnum>(), key => new DisplayTimeTextViewModel(appText, key));
                TypeSignalHarmonicItemsSource = CreateItems(Enumerable.Range(0, 2), key => new TypeSignalHarmonicTextViewModel(appText, key));
                TypeSignalItemsSource = CreateItems(Enumerable.Range(0, 2), key => new TypeSignalTextViewModel(appText, key));
                OutputTypeItemsSource = CreateItems(EnumKeys<OutputTypeEnum>(), key => new OutputTypeViewModel(appText, key));
                CheckDeadTimeItemsSource = CreateItems(EnumKeys<CheckDeadTimeEnum>(), key => new CheckDeadTimeViewModel(appText, key));
                GroupNumberItemsSource = CreateItems(Enumerable.Range(0, 2), key => new GroupNumberTextViewModel(appText, key));
                SwitchingTimeItemsSource = CreateItems(Enumerable.Range(0, 3), key => new SwitchingTimeTextViewModel(appText, key));
                BlockingCurrentItemsSource = CreateItems(Enumerable.Range(0, 1), key => new BlockingCurrentTextViewModel(appText, key));
                LoadTypeTextItemsSource = CreateItems(Enumerable.Range(0, 2), key => new LoadTypeTextViewModel(appText, key));
                NeutralGroundTypeItemsSource = CreateItems(Enumerable.Range(0, 2), key => new NeutralGroundTypeTextViewModel(appText, key));
                ResetBlockItemsSource = CreateItems(EnumKeys<ResetBlockEnum>(), key => new ResetBlockViewModel(appText, key));

                LocalFunctionRpa1ItemsSource = new Dictionary<VI, ElementLib>();
                LocalFunctionRpa2ItemsSource = new Dictionary<VI, ElementLib>();
                LocalFunctionRpa3ItemsSource = new Dictionary<VI, ElementLib>();
                LocalFunctionRpa4ItemsSource = new Dictionary<VI, ElementLib>();
                LocalFunctionRpa5ItemsSource = new Dictionary<VI, ElementLib>();
                LocalFunctionFabt1ItemsSource = new Dictionary<VI, ElementLib>();
                LocalFunctionFabt2ItemsSource = new Dictionary<VI, ElementLib>();
                LocalFunctionFabt3ItemsSource = new Dictionary<VI, ElementLib>();
                LocalFunctionAbt2ItemsSource = new Dictionary<VI, ElementLib>();
                FunctionInputRpa1ItemsSource = new Dictionary<V, ElementLib>();
                FunctionInputRpa2ItemsSource = new Dictionary<V, ElementLib>();
                FunctionInputRpa3ItemsSource = new Dictionary<V, ElementLib>();
                FunctionInputRpa4ItemsSource = new Dictionary<V, ElementLib>();
                FunctionInputRpa5ItemsSource = new Dictionary<V, ElementLib>();
                FunctionInputFabt1ItemsSource = new Dictionary<V, ElementLib>();
                FunctionInputFabt2ItemsSource = new Dictionary<V, ElementLib>();
                FunctionInputFabt3ItemsSource = new Dictionary<V, ElementLib>();
                FunctionInputAbt2ItemsSource = new Dictionary<V, ElementLib>();
                FunctionOutputRpa1ItemsSource = new Dictionary<V, ElementLib>();
                FunctionOutputRpa2ItemsSource = new Dictionary<V, ElementLib>();
                FunctionOutputRpa3ItemsSource = new Dictionary<V, ElementLib>();
                FunctionOutputRpa4ItemsSource = new Dictionary<V, ElementLib>();
                FunctionOutputRpa5ItemsSource = new Dictionary<V, ElementLib>();
                FunctionOutputFabt1ItemsSource = new Dictionary<V, ElementLib>();
                FunctionOutputFabt2ItemsSource = new Dictionary<V, ElementLib>();
                FunctionOutputFabt3ItemsSource = new Dictionary<V, ElementLib>();
                FunctionOutputAbt2ItemsSource = new Dictionary<V, ElementLib>();
                LegacyRpa1ItemsSource = new Dictionary<string, string>();
                LegacyRpa2ItemsSource = new Dictionary<string, string>();
                LegacyRpa3ItemsSource = new Dictionary<string, string>();
                LegacyRpa4ItemsSource = new Dictionary<string, string>();
                LegacyRpa5ItemsSource = new Dictionary<string, string>();
                LegacyFabt1ItemsSource = new Dictionary<string, string>();
                LegacyFabt2ItemsSource = new Dictionary<string, string>();
                LegacyFabt3ItemsSource = new Dictionary<string, string>();
                LegacyAbt2ItemsSource = new Dictionary<string, string>();
                LogicInputRpa1ItemsSource = new Dictionary<RDI, ElementLib>();
                LogicInputRpa2ItemsSource = new Dictionary<RDI, ElementLib>();
                LogicInputRpa3ItemsSource = new Dictionary<RDI, ElementLib>();
                LogicInputRpa4ItemsSource = new Dictionary<RDI, ElementLib>();
                LogicInputRpa5ItemsSource = new Dictionary<RDI, ElementLib>();
                LogicInputFabt1ItemsSource = new Dictionary<RDI, ElementLib>();
                LogicInputFabt2ItemsSource = new Dictionary<RDI, ElementLib>();
                LogicInputFabt3ItemsSource = new Dictionary<RDI, ElementLib>();
                LogicInputAbt2ItemsSource = new Dictionary<RDI, ElementLib>();
                HMIRpa1ItemsSource = new Dictionary<HMI, ElementLib>();
                HMIRpa2ItemsSource = new Dictionary<HMI, ElementLib>();
                HMIRpa3ItemsSource = new Dictionary<HMI, ElementLib>();
                HMIRpa4ItemsSource = new Dictionary<HMI, ElementLib>();
                HMIRpa5ItemsSource = new Dictionary<HMI, ElementLib>();
                HMIFabt1ItemsSource = new Dictionary<HMI, ElementLib>();
                HMIFabt2ItemsSource = new Dictionary<HMI, ElementLib>();
                HMIFabt3ItemsSource = new Dictionary<HMI, ElementLib>();
                HMIAbt2ItemsSource = new Dictionary<HMI, ElementLib>();
                TisRpa1ItemsSource = new Dictionary<string, ElementLib>();
                TisRpa2ItemsSource = new Dictionary<string, ElementLib>();
                TisRpa3ItemsSource = new Dictionary<string, ElementLib>();
                TisRpa4ItemsSource = new Dictionary<string, ElementLib>();
                TisRpa5ItemsSource = new Dictionary<string, ElementLib>();
                TisFabt1ItemsSource = new Dictionary<string, ElementLib>();
                TisFabt2ItemsSource = new Dictionary<string, ElementLib>();
                TisFabt3ItemsSource = new Dictionary<string, ElementLib>();
                TisAbt2ItemsSource = new Dictionary<string, ElementLib>();
                ZonesInfoItemsSource = new Dictionary<string, ElementLib>();
                StatusInfoItemsSource = new Dictionary<STATUS, ElementLib>();
                TCRpa1ItemsSource = new Dictionary<TC, ElementLib>();
                TCRpa2ItemsSource = new Dictionary<TC, ElementLib>();
                TCRpa3ItemsSource = new Dictionary<TC, ElementLib>();
                TCRpa4ItemsSource = new Dictionary<TC, ElementLib>();
                TCRpa5ItemsSource = new Dictionary<TC, ElementLib>();
                TCFabt1ItemsSource = new Dictionary<TC, ElementLib>();
                TCFabt2ItemsSource = new Dictionary<TC, ElementLib>();
                TCFabt3ItemsSource = new Dictionary<TC, ElementLib>();
                TCAbt2ItemsSource = new Dictionary<TC, ElementLib>();
                VItemsSource = new Dictionary<V, ElementLib>();
                VLItemsSource = new Dictionary<VL, ElementLib>();
                VEItemsSource = new Dictionary<VE, ElementLib>();
                IdZoneInfoItemsSource = new Dictionary<string, ElementLib>();
                SyncZoneItemsSource = new Dictionary<string, ElementLib>();
                EnergyZoneItemsSource = new Dictionary<string, ElementLib>();
                NDIInfoRpa1ItemsSource = new Dictionary<NDI, ElementLib>();
                NDIInfoRpa2ItemsSource = new Dictionary<NDI, ElementLib>();
                NDIInfoRpa3ItemsSource = new Dictionary<NDI, ElementLib>();
                NDIInfoRpa4ItemsSource = new Dictionary<NDI, ElementLib>();
                NDIInfoRpa5ItemsSource = new Dictionary<NDI, ElementLib>();
                NDIInfoFabt1ItemsSource = new Dictionary<NDI, ElementLib>();
                NDIInfoFabt2ItemsSource = new Dictionary<NDI, ElementLib>();
                NDIInfoFabt3ItemsSource = new Dictionary<NDI, ElementLib>();
                NDIInfoAbt2ItemsSource = new Dictionary<NDI, ElementLib>();
                AEInfoFabtItemsSource = new Dictionary<string, ElementLib>();
                AEInfoRpaItemsSource = new Dictionary<string, ElementLib>();
                AEInfoAbtItemsSource = new Dictionary<string, ElementLib>();
                AIInfoItemsSource = new Dictionary<string, ElementLib>();
            }
            #endregion

            #region Methods

            private static List<TItem> CreateItems<TKey, TItem>(IEnumerable<TKey> keys, Func<TKey, TItem> create)
            {
                return keys.Select(create).ToList();
            }

            private static IEnumerable<T> EnumKeys<T>()
            {
                return Enum.GetValues(typeof(T)).Cast<T>();
            }

            /// <summary>
            /// Таблицы сигналов по исполнениям терминала в исходниках отсутствуют:
            /// каждое исполнение получает все именованные (не резервные) сигналы диапазона
            /// </summary>
            private void InitVariantDictionaries<T>(Dictionary<T, ElementLib>[] dictionaries, IEnumerable<T> keys, ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText, bool isDefault = true)
            {
                foreach (T key in keys.Where(k => !k.ToString().Contains("_RESERVE_")))
                {
                    foreach (Dictionary<T, ElementLib> dictionary in dictionaries)
                    {
                        InitDictionary(dictionary, localAppText, enAppText, isDefault, key);
                    }
                }
            }

            /// <summary>
            /// Входы функций: V с номерами 48..303 (после пользовательских переменных)
            /// </summary>
            private void CreateFunctionInputList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                var functionInputs = EnumKeys<V>().Skip(Constants.V_VariableCount).Take(Constants.V_InputVariableCount);
                InitVariantDictionaries(new[] { FunctionInputRpa1ItemsSource, FunctionInputRpa2ItemsSource, FunctionInputRpa3ItemsSource, FunctionInputRpa4ItemsSource, FunctionInputRpa5ItemsSource, FunctionInputFabt1ItemsSource, FunctionInputFabt2ItemsSource, FunctionInputFabt3ItemsSource, FunctionInputAbt2ItemsSource },
                    functionInputs, localAppText, enAppText);
            }

            /// <summary>
            /// Выходы функций: V с номерами 304..559
            /// </summary>
            private void CreateFunctionOutputList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                var functionOutputs = EnumKeys<V>().Skip(Constants.V_VariableCount + Constants.V_InputVariableCount).Take(Constants.V_OutputVariableCount);
                // Выбран: какие выходы дают сообщение матрицы по умолчанию, в исходниках нет; все 232 не помещаются
                // в [Message]/[MatrixMsg] (не более 128 строк) - по умолчанию ни один
                InitVariantDictionaries(new[] { FunctionOutputRpa1ItemsSource, FunctionOutputRpa2ItemsSource, FunctionOutputRpa3ItemsSource, FunctionOutputRpa4ItemsSource, FunctionOutputRpa5ItemsSource, FunctionOutputFabt1ItemsSource, FunctionOutputFabt2ItemsSource, FunctionOutputFabt3ItemsSource, FunctionOutputAbt2ItemsSource },
                    functionOutputs, localAppText, enAppText, false);
            }

            /// <summary>
            /// Входы управления (VI)
            /// </summary>
            private void CreateLocalFunctionList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                InitVariantDictionaries(new[] { LocalFunctionRpa1ItemsSource, LocalFunctionRpa2ItemsSource, LocalFunctionRpa3ItemsSource, LocalFunctionRpa4ItemsSource, LocalFunctionRpa5ItemsSource, LocalFunctionFabt1ItemsSource, LocalFunctionFabt2ItemsSource, LocalFunctionFabt3ItemsSource, LocalFunctionAbt2ItemsSource },
                    EnumKeys<VI>(), localAppText, enAppText);
            }

            /// <summary>
            /// Логические сигналы дискретных входов (RDI)
            /// </summary>
            private void CreateInputList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                InitVariantDictionaries(new[] { LogicInputRpa1ItemsSource, LogicInputRpa2ItemsSource, LogicInputRpa3ItemsSource, LogicInputRpa4ItemsSource, LogicInputRpa5ItemsSource, LogicInputFabt1ItemsSource, LogicInputFabt2ItemsSource, LogicInputFabt3ItemsSource, LogicInputAbt2ItemsSource },
                    EnumKeys<RDI>(), localAppText, enAppText);
            }

            /// <summary>
            /// Переименованные сигналы старых версий файла: старое имя -> новое
            /// (V_ABT_BLOCK -> V_RNM_BLOCK до версии 1.29.0, см. SectionMatrixOsc.Legacy, SectionMatrixMsg)
            /// </summary>
            private void CreateLegacyList()
            {
                foreach (Dictionary<string, string> dictionary in new[] { LegacyRpa1ItemsSource, LegacyRpa2ItemsSource, LegacyRpa3ItemsSource, LegacyRpa4ItemsSource, LegacyRpa5ItemsSource, LegacyFabt1ItemsSource, LegacyFabt2ItemsSource, LegacyFabt3ItemsSource, LegacyAbt2ItemsSource })
                {
                    dictionary[V.V_ABT_BLOCK.ToString()] = V.V_RNM_BLOCK.ToString();
                }
            }
            #endregion
        }
    }
}
