/*
 * Base class for protection and automation sections. The constructor derives every display and
 * file name from the ANSI code, protection code and automation type, and reads bus, level and
 * group counts from ProtectionInfo. InitVariables uses reflection to find the public "V" fields,
 * which may be single parameters or lists nested up to three deep, and names each element with
 * FieldNameToFileName. Level checks read the subclass's V1 field by reflection, and its shape
 * depends on the concrete type. Signals added with AddTis are collected in TisList and turned into
 * TisTree once. The Validate helpers reset enum parameters to an allowed value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IniParser.Model;
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    public abstract class VariableGroup : Section
    {
        #region Кэшированные значения

        /// <summary>
        /// Taken from the file's settings in the constructor and indexed by bus number in the BBVT
        /// and CLVT mode checks.
        /// </summary>
        private protected readonly List<ConfigBus> mBusSectionList;

        #endregion
        /// <summary>
        /// ANSI-код защиты.
        /// </summary>
        public readonly string AnsiCode;

        public readonly string ANSI;

        /// <summary>
        /// Имя защиты.
        /// </summary>
        public readonly string TisName;

        public string Title;

        public readonly string Header;

        /// <summary>
        /// Сокращенное имя защиты.
        /// </summary>
        public readonly string ShortName;

        /// <summary>
        /// Префикс защиты.
        /// </summary>
        public readonly string Prefix;

        public readonly string TisPrefix;

        /// <summary>
        /// Код защиты.
        /// </summary>
        public readonly ProtectionEnum ProtectionCode;

        /// <summary>
        /// Тип автоматики.
        /// </summary>
        public readonly AutomaticTypeEnum AutomaticType;

        /// <summary>
        /// Количество блоков микропроцессора. 
        /// </summary>
        public int BusCount;

        /// <summary>
        /// Количество ступеней защит.
        /// </summary>
        public int LevelCount;

        /// <summary>
        /// Количество групп.
        /// </summary>
        public int GroupCount;

        /// <summary>
        /// Filled by AddTis; InitTisTree reads it to build TisTree.
        /// </summary>
        public List<ProtectionTis> TisList = new List<ProtectionTis>();

        public SignalTreeModel TisTree;

        #region Переменные настроек

        /// <summary>
        /// Activation flag of the whole protection; every level and signal enable check combines it
        /// with AND.
        /// </summary>
        public ParamBool V0;

        #endregion

        #region Конструкторы

        public VariableGroup(FileData fileData, string ansiCode, ProtectionEnum protectionCode, AutomaticTypeEnum automaticType, string shortName, bool fileNameWithPrefix = true)
            : base(fileData, ansiCode)
        {
            mBusSectionList = mFileData.Settings.BusSectionList;

            AnsiCode = ansiCode;
            ProtectionCode = protectionCode;
            AutomaticType = automaticType;
            ShortName = shortName;
            
            // For PCTS or any Rpa section the code is used unchanged. Otherwise its last character
            // is dropped, so a four-character code gives three. That case needs a non-empty code,
            // because Remove(-1) throws.
            ANSI = ProtectionCode == ProtectionEnum.PCTS || AutomaticType == AutomaticTypeEnum.Rpa ? AnsiCode : AnsiCode.Remove(AnsiCode.Length - 1);
            Title = ANSI + " (" + ShortName + ")";
            // The Rpa check comes first, so an Rpa section always gets the plain ANSI name even if
            // its protection code is one of those below.
            if (AutomaticType == AutomaticTypeEnum.Rpa)
            {
                TisName = ANSI;
            }
            else if (ProtectionCode == ProtectionEnum.P50F || ProtectionCode == ProtectionEnum.P27F ||
                     ProtectionCode == ProtectionEnum.P59F || ProtectionCode == ProtectionEnum.P59NF ||
                     ProtectionCode == ProtectionEnum.P25F || ProtectionCode == ProtectionEnum.P32QF ||
                     ProtectionCode == ProtectionEnum.P50NF || ProtectionCode == ProtectionEnum.P67NF)
            {
                TisName = ANSI + " " + mAppText.ApplicationTypeFabtText;
            }
            else if (ProtectionCode == ProtectionEnum.P59V || ProtectionCode == ProtectionEnum.P59NV ||
                     ProtectionCode == ProtectionEnum.P25V || ProtectionCode == ProtectionEnum.P50V)
            {
                TisName = ANSI + " " + mAppText.RnmText;
            }
            else if (ProtectionCode == ProtectionEnum.P50A || ProtectionCode == ProtectionEnum.P27A ||
                     ProtectionCode == ProtectionEnum.P59A || ProtectionCode == ProtectionEnum.P59NA ||
                     ProtectionCode == ProtectionEnum.P25A)
            {
                TisName = ANSI + " " + mAppText.AbtText;
            }
            else if (ProtectionCode == ProtectionEnum.PPDRF || ProtectionCode == ProtectionEnum.PPDRSF || ProtectionCode == ProtectionEnum.PFiF)
            {
                TisName = ShortName;
            }
            else
            {
                TisName = ANSI;
            }

            // PPDRF, PPDRSF and PFiF use ShortName for both Caption (via TisName) and Header. All
            // others get "TisName (ShortName)" as caption and ANSI as header.
            Caption = ProtectionCode == ProtectionEnum.PPDRF || ProtectionCode == ProtectionEnum.PPDRSF || ProtectionCode == ProtectionEnum.PFiF ? TisName : TisName + " (" + ShortName + ")";
            Header = ProtectionCode == ProtectionEnum.PPDRF || ProtectionCode == ProtectionEnum.PPDRSF || ProtectionCode == ProtectionEnum.PFiF ? ShortName : ANSI;

            // BusCount also depends on the file data, while level and group counts depend only on
            // the protection code.
            BusCount = ProtectionInfo.Instance.GetBusCount(protectionCode, mFileData);
            LevelCount = ProtectionInfo.Instance.GetLevelCount(protectionCode);
            GroupCount = ProtectionInfo.Instance.GetGroupCount(protectionCode);

            // With ansiCode "1" and the default flag, Prefix is "PR1_" and TisPrefix is "TIS1_".
            // Without the flag, Prefix is "1_".
            Prefix = (fileNameWithPrefix ? "PR" : "") + AnsiCode + "_";
            TisPrefix = "TIS" + AnsiCode + "_";

            V0 = new ParamBool(false, "") { Title = mAppText.ActivateProtectionText };
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Проверяет является ли ступень включенной.
        /// </summary>
        /// <param name="bus">Номер блока.</param>
        /// <param name="level">Номер ступени.</param>
        /// <returns>True, если ступень включена.</returns>
        public virtual bool IsEnableTis(int bus, int level)
        {
            // A level's signal is enabled only when the protection, the bus and the level are all
            // on. Bus and level are zero-based indices here.
            return V0.Value && IsEnabledBus(bus) && IsEnabledLevel(bus, level);
        }

        /// <summary>
        /// Генерация имени файла по имени поля.
        /// Форматы имен
        /// PR{1}_{2}
        /// {1} - Буква защиты.
        /// {2} - Название переменной.
        /// Пример: PR1_1_W_1_U
        /// </summary>
        public override string FieldNameToFileName(string fieldName)
        {
            // Uses 0 for the missing level (and bus). For Prefix "PR1_" and field "V3" the result
            // is "PR1_0_3" without a bus or "PR1_0_0_3" with one. TrimStart removes every leading
            // 'V', not just one.
            if (FileNameWithoutBus())
                return $"{Prefix}" + "0_" + fieldName.TrimStart('V');
            return $"{Prefix}" + "0_0_" + fieldName.TrimStart('V');
        }

        /// <summary>
        /// Генерация имени файла по имени поля.
        /// Форматы имен
        /// PR{1}_{2}_{3}
        /// {1} - Буква защиты.
        /// {2} - Номер ступени.
        /// {3} - Название переменной.
        /// Пример: PR1_1_1_W_1_U
        /// </summary>
        public override string FieldNameToFileName(string fieldName, int bus, int level)
        {
            // Indices are zero-based and the name is one-based. Bus 0, level 1, field "V2" gives
            // "PR1_1_2_2" with a bus and "PR1_2_2" without. A bus of -1 becomes 0 in the name.
            if (FileNameWithoutBus())
                return $"{Prefix}{level + 1}_" + fieldName.TrimStart('V');
            return $"{Prefix}{bus + 1}_{level + 1}_" + fieldName.TrimStart('V');
        }

        /// <summary>
        /// Генерация имени файла по имени поля.
        /// Форматы имен
        /// PR{1}_{2}_{3}
        /// {1} - Буква защиты.
        /// {2} - Номер ступени.
        /// {3} - Название переменной.
        /// {4} - Индекс группы.
        /// Пример: PR1_1_W_1_UA, PR1_1_W_1_UG
        /// </summary>
        public string FieldNameToFileName(string fieldName, int bus, int level, int group)
        {
            // Group 0 is suffixed 'A' and every other group index 'B'. Level 0 of field "V4" in
            // group 1, without a bus, gives "PR1_1_4_B".
            if (FileNameWithoutBus())
                return $"{Prefix}{level + 1}_" + fieldName.TrimStart('V') + "_" + (group == 0 ? 'A' : 'B');
            return $"{Prefix}{bus + 1}_{level + 1}_" + fieldName.TrimStart('V') + "_" + (group == 0 ? 'A' : 'B');
        }

        /// <summary>
        /// Метод формирования полного заголовка сигнала с учетом номера ступени и номера шкафа.
        /// </summary>
        /// <param name="name"> Имя защиты.</param>
        /// <param name="busNumber"> Номер блока микропроцессора.</param>
        /// <param name="levelNumber"> Номер ступени защиты.</param>
        /// <returns></returns>
        public string GetTisFullHeader(string name, int busNumber, int levelNumber)
        {
            // The level suffix is left out for R79, for level 0 and when the protection has a
            // single level. The bus suffix is left out for bus 0. Name "X", level 2 and bus 1 give
            // "X 2<level text> B1".
            string level = this is R79 || levelNumber == 0 || LevelCount == 1 ? "" : $" {levelNumber}{mAppText.ProtectionLevelShortText}";

            if (TisNameWithoutBus())
                return name + level;

            string bus = busNumber == 0 ? "" : $" B{busNumber}";
            return name + level + bus;
        }

        /// <summary>
        /// Used by AddTis for R37F, R50NF, R67NF and RPDRF. It always adds the bus suffix when
        /// busNumber is non-zero, whatever TisNameWithoutBus says.
        /// </summary>
        public string GetTisFullHeader(string name, int busNumber, int levelNumber, int number)
        {
            string level = levelNumber == 0 || LevelCount == 1 ? "" : $" {levelNumber}{mAppText.ProtectionLevelShortText}";
            // Signal number 73 gets the BBText label before the bus number instead of "B".
            string bus = busNumber == 0 ? "" : number == 73 ? $" {mAppText.BBText}{busNumber}" : $" B{busNumber}";
            return name + level + bus;
        }

        /// <summary>
        /// Метод формирования полного имени сигнала с учетом номера ступени и номера шкафа.
        /// </summary>
        /// <param name="busNumber"> Номер блока микропроцессора.</param>
        /// <param name="levelNumber"> Номер ступени защиты.</param>
        /// <param name="number"> Порядковый номер сигнала в группе.</param>
        /// <returns></returns>
        public string GetTisName(int busNumber, int levelNumber, int number)
        {
            // With TisPrefix "TIS1_", bus 1, level 2 and number 5 this gives "TIS1_2_5" without a
            // bus or "TIS1_1_2_5" with one.
            if (TisNameWithoutBus())
                return $"{TisPrefix}{levelNumber}_{number}";

            return $"{TisPrefix}{busNumber}_{levelNumber}_{number}";
        }

        public List<bool> GetCheckedLevelsList()
        {
            List<bool>  checkedLevelsList = new List<bool>();

            // R79 always yields two entries: V0, then whether the first V1 integer equals 1 and V0
            // is on. V1 must be a public List<ParamInt> field.
            if (this is R79)
            {
                checkedLevelsList.Add(V0.Value);
                checkedLevelsList.Add(((List<ParamInt>)GetType().GetField("V1").GetValue(this))[0].Value == 1 && V0.Value);
            }
            else
            {
                // For other sections, one entry per bus and level with bus as the outer loop. Two
                // buses and three levels give six entries, ordered bus 0 levels 0–2, then bus 1.
                for (int busIndex = 0; busIndex < BusCount; ++busIndex)
                {
                    for (int levelIndex = 0; levelIndex < LevelCount; ++levelIndex)
                    {
                        checkedLevelsList.Add(IsEnabledLevel(busIndex, levelIndex) && V0.Value);
                    }
                }
            }

            return checkedLevelsList;
        }

        public bool IsEnabledLevel(int bus,int level)
        {
            // V1 is read by reflection, so the subclass must declare a public V1 field of the
            // shape used here. Rpa sections with a bus use [bus][level], Rpa sections without one
            // use [level], R50NF and R67NF use [bus][level], and other non-Rpa sections use
            // [level] and ignore bus.
            if (AutomaticType == AutomaticTypeEnum.Rpa)
            {
                if (WithoutLevel())
                {
                    return true;
                }
                if (WithoutBus())
                {
                    return ((List<ParamBool>)GetType().GetField("V1").GetValue(this))[level].Value;
                }
                return ((List<List<ParamBool>>)GetType().GetField("V1").GetValue(this))[bus][level].Value;
            }
            if (WithoutLevel())
            {
                return true;
            }
            if (this is R50NF || this is R67NF)
            {
                return ((List<List<ParamBool>>)GetType().GetField("V1").GetValue(this))[bus][level].Value;
            }
            return ((List<ParamBool>)GetType().GetField("V1").GetValue(this))[level].Value;
        }

        /// <summary>
        /// Sections reported here have no V1 level switches, so IsEnabledLevel treats their levels
        /// as always on.
        /// </summary>
        public bool WithoutLevel()
        {
            if (AutomaticType == AutomaticTypeEnum.Rpa)
            {
                return this is R79 || this is R21FL;
            }
            return this is RFiF; 
        }

        /// <summary>
        /// For these sections V1 and the two-dimensional parameter lists have no bus dimension. The
        /// outer index is the level instead.
        /// </summary>
        public bool WithoutBus()
        {
            if (AutomaticType == AutomaticTypeEnum.Rpa)
            {
                return this is R25 || this is R87T || this is R87M || this is R66;
            }
            return this is SectionAsc;
        }

        /// <summary>
        /// The first true IsRpa flag decides, so the order of checks matters if more than one is
        /// set. Under IsRpa3, P87M and PCTS keep the bus in signal names.
        /// </summary>
        public bool TisNameWithoutBus()
        {
            if (mFileData.IsRpa1)
                return true;
            if (mFileData.IsRpa2)
                return false;
            if (mFileData.IsRpa3)
                return ProtectionCode != ProtectionEnum.P87M && (ProtectionCode != ProtectionEnum.PCTS);
            if (mFileData.IsRpa4)
                return true;
            if (mFileData.IsRpa5)
                return true;

            return false;
        }

        /// <summary>
        /// PCTS and PVTS always keep the bus in file names, before any IsRpa flag is looked at.
        /// Under IsRpa3 only P87M also keeps it.
        /// </summary>
        public bool FileNameWithoutBus()
        {
            if (ProtectionCode == ProtectionEnum.PCTS || ProtectionCode == ProtectionEnum.PVTS)
                return false;
            if (mFileData.IsRpa1)
                return true;
            if (mFileData.IsRpa2)
                return false;
            if (mFileData.IsRpa3)
                return ProtectionCode != ProtectionEnum.P87M;
            if (mFileData.IsRpa4)
                return true;
            if (mFileData.IsRpa5)
                return true;
            return false;
        }

        #endregion

        #region Переопределенные методы

        /// <summary>
        /// Инициализация защиты.
        /// </summary>
        public override void InitVariables()
        {
            // V0 is initialised separately and excluded from the loop below, so it is never
            // initialised twice.
            InitVariable(V0, "V0");

            // Every public field whose name starts with "V" is examined, whatever its declared
            // type. Values that fit none of the four shapes in the switch are skipped.
            foreach (FieldInfo fieldInfo in GetType().GetFields().Where(f => f.Name != "V0" && f.Name.StartsWith("V")))
            {
                int listLayerCount = 0;
                var fieldValue = fieldInfo.GetValue(this);

                // The list nesting depth found here tells CastToBaseParam which Param-based shape
                // to produce. The switch below then picks the matching InitVariable overload.
                GetListLayerCount(fieldValue, ref listLayerCount);
                var castObject = CastToBaseParam(fieldValue, listLayerCount);

                switch (castObject)
                {
                    case Param param:
                        InitVariable(param, fieldInfo.Name);
                        break;
                    case List<Param> paramList:
                        InitVariable(paramList, fieldInfo.Name);
                        break;
                    case List<List<Param>> doubleParamList:
                        InitVariable(doubleParamList, fieldInfo.Name);
                        break;
                    case List<List<List<Param>>> tripleParamList:
                        InitVariable(tripleParamList, fieldInfo.Name);
                        break;
                }
            }
        }

        /// <summary>
        /// Инициализация списка настроек.
        /// </summary>
        /// <param name="list"> Список настроек.</param>
        /// <param name="fieldName"> Название поля.</param>
        protected override void InitVariable<T>(List<T> list, string fieldName)
        {
            // A one-dimensional list is indexed by level. The bus is passed as -1 and shows as 0
            // in a bus-style name. IsIndexOf returns the first match, so the same Param object
            // listed twice gets the first position's name both times.
            list.ForEach(
                l =>
                {
                    InitVariable(l, fieldName, FieldNameToFileName(fieldName, -1, list.IndexOf(l)));
                });
        }

        /// <summary>
        /// Инициализация двумерного списка настроек.
        /// </summary>
        /// <param name="list"> Двумерный список настроек.</param>
        /// <param name="fieldName"> Название поля.</param>
        protected override void InitVariable<T>(List<List<T>> list, string fieldName)
        {
            // Without a bus the two indices are level and group, and the group name form ('A'/'B'
            // suffix) is used. Otherwise they are bus and level.
            if (WithoutBus())
            {
                list.ForEach(l => l.ForEach(g =>
                {
                    InitVariable(g, fieldName, FieldNameToFileName(fieldName, -1, list.IndexOf(l), l.IndexOf(g)));
                }));
            }
            else
            {
                list.ForEach(b => b.ForEach(l =>
                {
                    InitVariable(l, fieldName, FieldNameToFileName(fieldName, list.IndexOf(b), b.IndexOf(l)));
                }));
            }
        }

        /// <summary>
        /// Инициализация трехмерного списка настроек.
        /// </summary>
        /// <param name="list"> Трехмерный список настроек.</param>
        /// <param name="fieldName"> Название поля.</param>
        protected void InitVariable<T>(List<List<List<T>>> list, string fieldName) where T:Param
        {
            // The three indices are bus, level and group, giving names such as "PR1_2_1_5_A" with
            // a bus.
            list.ForEach(
                b => b.ForEach(
                    l => l.ForEach(g =>
                    {
                        InitVariable(g, fieldName, FieldNameToFileName(fieldName, list.IndexOf(b), b.IndexOf(l), l.IndexOf(g)));
                    })));
        }

        /// <summary>
        ///     Вычисляет включена ли защита.
        /// </summary>
        public virtual bool IsEnabled()
        {
            // Returns true here; subclasses may override it.
            return true;
        }

        /// <summary>
        ///     Вычисляет включен ли блок.
        /// </summary>
        /// <param name="bus"></param>
        public virtual bool IsEnabledBus(int bus)
        {
            return true;
        }

        /// <summary>
        /// In Rpa files phase mode needs the 3Uph scheme. Otherwise the 3Ul and 2Ul schemes also
        /// qualify when the V0 measurement is Meas3 or MeasV3. The bus index must be valid for the
        /// cached section list.
        /// </summary>
        public bool IsEnabledPhaseModeByBBVT(int bus)
        {
            if (mFileData.IsRpa)
            {
                return mBusSectionList[bus].BBVT_Scheme.Value == VoltageSchemeEnum._3Uph;
            }

            return mBusSectionList[bus].BBVT_Scheme.Value == VoltageSchemeEnum._3Uph ||
                   ((mBusSectionList[bus].BBVT_Scheme.Value == VoltageSchemeEnum._3Ul || mBusSectionList[bus].BBVT_Scheme.Value == VoltageSchemeEnum._2Ul) &&
                    (mBusSectionList[bus].BBVT_V0Measurement.Value == VoltageV0Enum.Meas3 || mBusSectionList[bus].BBVT_V0Measurement.Value == VoltageV0Enum.MeasV3));
        }

        public bool IsEnabledPhaseModeByCLVT(int bus)
        {
            if (mFileData.IsRpa)
            {
                return mBusSectionList[bus].CLVT_Scheme.Value == VoltageSchemeEnum._3Uph;
            }
            return mBusSectionList[bus].CLVT_Scheme.Value == VoltageSchemeEnum._3Uph ||
                   ((mBusSectionList[bus].CLVT_Scheme.Value == VoltageSchemeEnum._3Ul || mBusSectionList[bus].CLVT_Scheme.Value == VoltageSchemeEnum._2Ul) &&
                    (mBusSectionList[bus].CLVT_V0Measurement.Value == VoltageV0Enum.Meas3 || mBusSectionList[bus].CLVT_V0Measurement.Value == VoltageV0Enum.MeasV3));
        }

        /// <summary>
        /// Positive-sequence mode is allowed for every scheme except _Ul.
        /// </summary>
        public bool IsEnabledPositiveSeqModeByBBVT(int bus)
        {
            return mBusSectionList[bus].BBVT_Scheme.Value != VoltageSchemeEnum._Ul;
        }

        public bool IsEnabledPositiveSeqModeByCLVT(int bus)
        {
            return mBusSectionList[bus].CLVT_Scheme.Value != VoltageSchemeEnum._Ul;
        }

        public void InitTisTree()
        {
            // The tree is built only once, and only when signals exist. Signals added later are
            // not reflected unless TisTree is cleared first.
            if (TisTree == null && TisList.Count > 0)
            {
                TisTree = new SignalTreeModel(Title, ProtectionCode, false);
                TisTree.InitTisTree(TisList, TisNameWithoutBus());
            }
        }

        protected void AddTis(string name, int busNumber, int levelNumber, int number, Func<int, int, bool> isEnableFunc = null, bool isMatrix = false, bool isRecord = false, bool blockMessage = false)
        {
            string elementName = GetTisName(busNumber, levelNumber, number);
            string fullHeader = this is R37F || this is R50NF || this is R67NF || this is RPDRF ? GetTisFullHeader(name, busNumber, levelNumber, number) : GetTisFullHeader(name, busNumber, levelNumber);
            // Without a custom check, IsEnableTis decides visibility. ProtectionTis.IsVisible
            // subtracts 1 from the bus and level numbers, so numbers passed here are one-based.
            TisList.Add(new ProtectionTis(this, name, busNumber, levelNumber, number, isEnableFunc ?? IsEnableTis, elementName, fullHeader, isMatrix, isRecord, blockMessage));
        }

        public void ValidateVoltageSource(ParamEnum<VoltageSourceEnum> value, bool isEnabledLevelByBBVT, bool isEnabledLevelByCLVT, bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // The source is switched only when the current one cannot serve the level and the
            // other can. If both or neither work, the value is left as it is.
            if (value.Value == VoltageSourceEnum.BBVT && !isEnabledLevelByBBVT && isEnabledLevelByCLVT)
            {
                value.Reset(VoltageSourceEnum.CLVT, isResetEnable, errorList, resetList);
                return;
            }

            if (value.Value == VoltageSourceEnum.CLVT && isEnabledLevelByBBVT && !isEnabledLevelByCLVT)
            {
                value.Reset(VoltageSourceEnum.BBVT, isResetEnable, errorList, resetList);
                return;
            }
        }

        public void ValidateSyncSource(ParamEnum<SyncSourceEnum> value, List<SyncSourceEnum> availableValues, bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // An unavailable value is reset to the first allowed one. An empty list leaves the
            // value unchanged.
            if (!availableValues.Contains(value.Value) && availableValues.Count > 0)
            {
                value.Reset(availableValues[0], isResetEnable, errorList, resetList);
                return;
            }
        }

        public void ValidateVoltageMode(ParamEnum<VoltageModeEnum> value, VoltageSourceEnum source, int bus, bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // The key list always contains Interphase, so index 0 exists. It is Phase when phase
            // mode is allowed and Interphase otherwise.
            var availableValues = GetVoltageModeKeyList(bus, source);
            if (!availableValues.Contains(value.Value))
            {
                value.Reset(availableValues[0], isResetEnable, errorList, resetList);
                return;
            }
        }

        /// <summary>
        /// Возвращает список ключей для выбора схемы контроля напряжения.
        /// </summary>
        /// <param name="bus"></param>
        /// <param name="source"> Источник напряжения. </param>
        /// <returns></returns>
        public virtual List<VoltageModeEnum> GetVoltageModeKeyList(int bus, VoltageSourceEnum source)
        {
            var keys = new List<VoltageModeEnum>();
            // BBVT uses the busbar transformer checks, and every other source value falls back to
            // the CLVT checks.
            switch (source)
            {
                case VoltageSourceEnum.BBVT:
                    if (IsEnabledPhaseModeByBBVT(bus))
                    {
                        keys.Add(VoltageModeEnum.Phase);
                    }
                    keys.Add(VoltageModeEnum.Interphase);
                    if (IsEnabledPositiveSeqModeByBBVT(bus))
                    {
                        keys.Add(VoltageModeEnum.PositiveSeq);
                    }
                    break;
                default:
                    if (IsEnabledPhaseModeByCLVT(bus))
                    {
                        keys.Add(VoltageModeEnum.Phase);
                    }
                    keys.Add(VoltageModeEnum.Interphase);
                    if (IsEnabledPositiveSeqModeByCLVT(bus))
                    {
                        keys.Add(VoltageModeEnum.PositiveSeq);
                    }
                    break;
            }
            return keys;
        }

        public VoltageSourceEnum GetVoltageSource(SyncSourceEnum syncSource)
        {
            // Sync source values are paired per bus: even values map to source 0 and odd values to
            // source 1. Value 3 gives (VoltageSourceEnum)1 on bus 1 from GetVoltageSourceBus.
            return (VoltageSourceEnum)((int)syncSource%2);
        }

        public int GetVoltageSourceBus(SyncSourceEnum syncSource)
        {
            return (int)syncSource / 2;
        }
        #endregion
    }

    /// <summary>
    /// Describes one signal of a protection: its names, one-based bus, level and number, display
    /// flags and the check that decides whether it is shown.
    /// </summary>
    public class ProtectionTis
    {
        public VariableGroup Protection;

        public string Name;

        public string FullHeader;

        public string ElementName;

        public int BusNumber;

        public int LevelNumber;

        public int Number;

        public Func<int, int, bool> IsEnableFunc;

        /// <summary>
        /// A signal with no check is always visible. Otherwise the one-based bus and level are
        /// turned back into zero-based indices for the check.
        /// </summary>
        public bool IsVisible => IsEnableFunc == null || IsEnableFunc(BusNumber - 1, LevelNumber - 1);

        public bool IsMatrix;

        public bool IsRecord;

        public bool BlockMessage;

        public ProtectionTis(VariableGroup protection, string name, int busNumber, int levelNumber, int number, Func<int, int, bool> isEnableFunc, string elementName, string fullHeader, bool isMatrix, bool isRecord, bool blockMessage)
        {
            Protection = protection;
            Name = name;
            BusNumber = busNumber;
            LevelNumber = levelNumber;
            Number = number;
            IsEnableFunc = isEnableFunc;
            ElementName = elementName;
            FullHeader = fullHeader;
            IsMatrix = isMatrix;
            IsRecord = isRecord;
            BlockMessage = blockMessage;
        }
    }
}
