using System;
using System.Collections.Generic;
using System.Linq;
using IniParser.Exceptions;
using IniParser.Model;
using IniParser.Parser;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Файл конфигурации терминала: все секции, чтение и запись INI-текста.
    /// </summary>
    public class FileData
    {
        /// <summary>
        /// Описание аналогового сигнала (AI/AE) для измерений и мнемосхемы.
        /// </summary>
        public class AnalogData
        {
            public bool IsVisible;
            public bool HasAngle;
            public UnitEnum Unit;
            public string Name;
            public Element Element;
        }

        #region Секции

        public IdZone IdZone;
        public SectionConfig Config;
        public SectionPassword Password;
        public SectionSettings Settings;
        public SectionLogicControl LogicControl;
        public Protections Protections;
        public SectionCts CTS;
        public SectionVts VTS;
        public SectionAsc ASC;
        public SectionFabt Fabt;
        public SectionAbt Abt;
        public SectionRnm Rnm;
        public SectionTwcb TWCB;
        public SectionSerial Serial;
        public SectionNetwork Network;
        public SectionProtocol Protocol;
        public SectionTimeSync TimeSync;
        public SectionDisplay Display;
        public SectionDiscreteIn DiscreteIn;
        public SectionDiscreteOut DiscreteOut;
        public SectionLed Led;
        public SectionLogicEqDt LogicEqDt;
        public SectionLogicEq LogicEq;
        public SectionFbd Fbd;
        public SectionComtrade Comtrade;
        public SectionMnemoScheme MnemoScheme;
        public SectionMessage Message;
        public SectionMatrixMsg MatrixMsg;
        public SectionMatrixOsc MatrixOsc;
        public SectionMatrixOut MatrixOut;
        public SectionMatrixLed MatrixLed;
        public SectionDebug Debug;
        public SectionCrc Crc;

        /// <summary>
        /// Все секции в порядке чтения/записи ([CRC] последняя).
        /// </summary>
        public List<Section> SectionList { get; } = new List<Section>();

        public SyntaxAnalyzer SyntaxAnalyzer;

        #endregion

        #region Источники элементов

        public Dictionary<string, ElementLib> TisItemsSource;
        public Dictionary<V, ElementLib> FunctionOutputItemsSource;
        public Dictionary<V, ElementLib> FunctionInputItemsSource;
        public Dictionary<V, ElementLib> VItemsSource;

        /// <summary>
        /// Сигналы функций (входы и выходы) для редактора уравнений.
        /// </summary>
        public Dictionary<V, ElementLib> ControlFunctionInputList => FunctionInputItemsSource;
        public Dictionary<V, ElementLib> ControlFunctionOutputList => FunctionOutputItemsSource;
        public Dictionary<VL, ElementLib> VLItemsSource;
        public Dictionary<VE, ElementLib> VEItemsSource;
        public Dictionary<VI, ElementLib> VIItemsSource;
        public Dictionary<NDI, ElementLib> NDIItemsSource;
        public Dictionary<HMI, ElementLib> HMIItemsSource;
        public Dictionary<RDI, ElementLib> LogicInputItemsSource;
        public Dictionary<TC, ElementLib> TCItemsSource;
        public Dictionary<STATUS, ElementLib> StatusItemsSource;
        public Dictionary<int, AnalogData> AnalogInItemsSource = new Dictionary<int, AnalogData>();
        public Dictionary<int, AnalogData> AnalogEqItemsSource = new Dictionary<int, AnalogData>();

        #endregion

        #region Тип схемы

        private SchemeTypeEnum SchemeType => Config.SchemeType.Value;

        public bool IsRpa => Config.ApplicationType == ApplicationTypeEnum.Rpa;
        public bool IsRpa1 => SchemeType == SchemeTypeEnum.Rpa1;
        public bool IsRpa2 => SchemeType == SchemeTypeEnum.Rpa2;
        public bool IsRpa3 => SchemeType == SchemeTypeEnum.Rpa3;
        public bool IsRpa4 => SchemeType == SchemeTypeEnum.Rpa4;
        public bool IsRpa5 => SchemeType == SchemeTypeEnum.Rpa5;
        public bool IsFabt => Config.ApplicationType == ApplicationTypeEnum.Fabt;
        public bool IsFabt1 => SchemeType == SchemeTypeEnum.Fabt1;
        public bool IsFabt2 => SchemeType == SchemeTypeEnum.Fabt2;
        public bool IsFabt3 => SchemeType == SchemeTypeEnum.Fabt3;
        public bool IsAbt => Config.ApplicationType == ApplicationTypeEnum.Abt;
        public bool IsAbt1 => SchemeType == SchemeTypeEnum.Abt1;
        public bool IsAbt2 => SchemeType == SchemeTypeEnum.Abt2;
        public bool IsAbt3 => SchemeType == SchemeTypeEnum.Abt3;

        /// <summary>
        /// Ф-1 с обходом ВВ-ШСВ
        /// </summary>
        public bool IsFabt2_Bypass => IsFabt2 && Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass;

        public int BusCount => ConfigurationUtils.GetBusCount(SchemeType, Config.IFBCount);

        /// <summary>
        /// Наличие ТТ, ТТНП, ТН шин и ТН линии по блокам.
        /// </summary>
        public IList<bool> CT_IsAvailable => Enumerable.Range(0, BusCount).Select(g => !IsRpa5).ToList();
        public IList<bool> ZSCT_IsAvailable => Enumerable.Range(0, BusCount).Select(IsBusVT).ToList();
        public IList<bool> BBVT_IsAvailable => Enumerable.Range(0, BusCount).Select(g => IsBusVT(g) || IsLineVT(g)).ToList();
        public IList<bool> CLVT_IsAvailable => Enumerable.Range(0, BusCount).Select(g => IsBusVT(g) || (IsFabt && !IsRpa5)).ToList();

        private bool IsBusVT(int bus) => IsRpa && !IsRpa5 && (!IsRpa3 || bus == 0);

        private bool IsLineVT(int bus) => (IsFabt || IsAbt) && (!IsFabt1 || bus == 0);

        #endregion

        #region Конструкторы

        private FileData(IdZone idZone)
        {
            IdZone = idZone;
        }

        /// <summary>
        /// Новый файл заданной схемы со значениями по умолчанию.
        /// </summary>
        public FileData(SchemeTypeEnum schemeType, TerminalTypeEnum terminalType, IdZone idZone = null) : this(idZone)
        {
            Config = new SectionConfig(this, schemeType, terminalType);
            Config.SetDefaultIFB();
            SetDefault();
        }

        /// <summary>
        /// Новый файл по типу применения (кнопки "Новый FABT/ABT/RPA").
        /// </summary>
        public FileData(ApplicationTypeEnum applicationType)
            : this(applicationType == ApplicationTypeEnum.Fabt ? SchemeTypeEnum.Fabt1 : applicationType == ApplicationTypeEnum.Abt ? SchemeTypeEnum.Abt2 : SchemeTypeEnum.Rpa1,
                   applicationType == ApplicationTypeEnum.Fabt ? TerminalTypeEnum.Type200 : TerminalTypeEnum.Type100)
        {
        }

        #endregion

        #region Построение

        /// <summary>
        /// Создает все секции после того, как известны схема, тип терминала и число шин (секция Config).
        /// </summary>
        private void Build()
        {
            SectionList.Clear();
            var appText = Singleton.Instance.AppText;
            InitItemsSources(appText.CommonData);

            Password = new SectionPassword(this);
            Settings = new SectionSettings(this);
            LogicControl = new SectionLogicControl(this);
            DiscreteIn = new SectionDiscreteIn(this);
            Protections = new Protections(this);
            CTS = new SectionCts(this);
            VTS = new SectionVts(this);
            ASC = new SectionAsc(this) { IsPrint = IsRpa4 };
            Fabt = new SectionFabt(this) { IsPrint = IsFabt };
            Abt = new SectionAbt(this) { IsPrint = IsFabt || IsAbt };
            Rnm = new SectionRnm(this) { IsPrint = (IsFabt || IsAbt) && !Config.ManyIFB };
            TWCB = new SectionTwcb(this) { IsPrint = !IsRpa5 };
            Serial = new SectionSerial(this);
            Network = new SectionNetwork(this);
            Protocol = new SectionProtocol(this);
            TimeSync = new SectionTimeSync(this);
            Display = new SectionDisplay(this);
            DiscreteOut = new SectionDiscreteOut(this);
            Led = new SectionLed(this);
            SyntaxAnalyzer = new SyntaxAnalyzer(this);
            LogicEqDt = new SectionLogicEqDt(this);
            LogicEq = new SectionLogicEq(this);
            Fbd = new SectionFbd(this);
            Comtrade = new SectionComtrade(this);
            MnemoScheme = new SectionMnemoSchemeConfig(this);
            Message = new SectionMessage(this);
            MatrixMsg = new SectionMatrixMsg(this);
            MatrixOsc = new SectionMatrixOsc(this);
            MatrixOut = new SectionMatrixOut(this);
            MatrixLed = new SectionMatrixLed(this);
            Debug = new SectionDebug(this) { IsPrint = false };
            Crc = new SectionCrc(this);

            SectionList.Add(Config);
            SectionList.Add(Password);
            SectionList.Add(Settings);
            SectionList.Add(LogicControl);
            SectionList.Add(DiscreteIn);
            SectionList.AddRange(Protections.ItemList);
            SectionList.AddRange(new Section[] { CTS, VTS, ASC, Fabt, Abt, Rnm, TWCB, Serial, Network, Protocol, TimeSync, Display,
                DiscreteOut, Led, LogicEqDt, LogicEq, Fbd, Comtrade, MnemoScheme, Message, MatrixMsg, MatrixOsc, MatrixOut, MatrixLed, Debug, Crc });

            Protections.ItemList.ForEach(g => g.InitTisTree());
            InitAnalogItemsSources(appText.CommonData);
        }

        private Dictionary<TKey, ElementLib> GetItemsSource<TKey>(ApplicationTextViewModel.CommonDataContainer commonData, string prefix)
        {
            var property = commonData.GetType().GetProperty($"{prefix}{SchemeType}ItemsSource");
            return property?.GetValue(commonData) as Dictionary<TKey, ElementLib> ?? new Dictionary<TKey, ElementLib>();
        }

        private void InitItemsSources(ApplicationTextViewModel.CommonDataContainer commonData)
        {
            TisItemsSource = GetItemsSource<string>(commonData, "Tis");
            FunctionOutputItemsSource = GetItemsSource<V>(commonData, "FunctionOutput");
            FunctionInputItemsSource = GetItemsSource<V>(commonData, "FunctionInput");
            VIItemsSource = GetItemsSource<VI>(commonData, "LocalFunction");
            NDIItemsSource = GetItemsSource<NDI>(commonData, "NDIInfo");
            HMIItemsSource = GetItemsSource<HMI>(commonData, "HMI");
            LogicInputItemsSource = GetItemsSource<RDI>(commonData, "LogicInput");
            TCItemsSource = GetItemsSource<TC>(commonData, "TC");
            VItemsSource = commonData.VItemsSource;
            VLItemsSource = commonData.VLItemsSource;
            VEItemsSource = commonData.VEItemsSource;
            StatusItemsSource = commonData.StatusInfoItemsSource;
        }

        private void InitAnalogItemsSources(ApplicationTextViewModel.CommonDataContainer commonData)
        {
            AnalogInItemsSource.Clear();
            AnalogEqItemsSource.Clear();
            var aeInfo = IsRpa ? commonData.AEInfoRpaItemsSource : IsFabt ? commonData.AEInfoFabtItemsSource : commonData.AEInfoAbtItemsSource;

            for (int bus = 0; bus < BusCount; bus++)
            {
                string busText = BusCount > 1 ? $" B{bus + 1}" : string.Empty;
                foreach (AI ai in Enum.GetValues(typeof(AI)))
                {
                    string name = ai.ToString();
                    bool isCurrent = name.StartsWith("AI_I");
                    bool isVisible = isCurrent ? (name == "AI_In" ? ZSCT_IsAvailable[bus] : CT_IsAvailable[bus])
                        : name.EndsWith("_BB") ? BBVT_IsAvailable[bus] : CLVT_IsAvailable[bus];
                    int index = GetAIIndex(ai, bus);
                    AnalogInItemsSource[index] = new AnalogData
                    {
                        IsVisible = isVisible,
                        HasAngle = true,
                        Unit = isCurrent ? UnitEnum.Current : UnitEnum.Voltage,
                        Name = (commonData.AIInfoItemsSource.TryGetValue(name, out var lib) ? lib.MessageCurrentLanguage : name) + busText,
                        Element = new ElementAnalogIn((AI)index)
                    };
                }

                foreach (AE ae in Enum.GetValues(typeof(AE)))
                {
                    string name = ae.ToString();
                    int index = GetAEIndex(ae, bus);
                    AnalogEqItemsSource[index] = new AnalogData
                    {
                        IsVisible = aeInfo.ContainsKey(name),
                        HasAngle = GetAnalogUnit(name) == UnitEnum.Current || GetAnalogUnit(name) == UnitEnum.Voltage,
                        Unit = GetAnalogUnit(name),
                        Name = (aeInfo.TryGetValue(name, out var lib) ? lib.MessageCurrentLanguage : name) + busText,
                        Element = new ElementAnalogEq((AE)index)
                    };
                }
            }
        }

        private static UnitEnum GetAnalogUnit(string name)
        {
            if (name.StartsWith("AE_Z")) return UnitEnum.Resistance;
            if (name.StartsWith("AE_Energy")) return name.EndsWith("P") ? UnitEnum.ActiveEnergy : UnitEnum.ReactiveEnergy;
            if (name.StartsWith("AE_Power")) return name.EndsWith("P") ? UnitEnum.ActivePower : name.EndsWith("Q") ? UnitEnum.ReactivePower : UnitEnum.FullPower;
            if (name == "AE_cosFi") return UnitEnum.CosFi;
            if (name == "AE_f") return UnitEnum.Frequency;
            if (name.StartsWith("AE_PDR")) return UnitEnum.None;
            if (name.Contains("U")) return UnitEnum.Voltage;
            return UnitEnum.Current;
        }

        /// <summary>
        /// Индекс аналогового входа (ключ AnalogInItemsSource).
        /// </summary>
        public int GetAIIndex(AI index, int bus)
        {
            return (int)index + Enum.GetValues(typeof(AI)).Length * bus;
        }

        /// <summary>
        /// Индекс расчетной величины (ключ AnalogEqItemsSource).
        /// </summary>
        public int GetAEIndex(AE index, int bus)
        {
            return (int)index + Enum.GetValues(typeof(AE)).Length * bus;
        }

        /// <summary>
        /// Значения по умолчанию всех секций; схема, тип терминала и число вводов (секция Config) остаются.
        /// </summary>
        public void SetDefault()
        {
            Build();
            Config.SetDefaultBoards();
            foreach (var section in SectionList.Where(g => g != Config))
            {
                section.SetDefault();
            }
            // Как при открытии файла: новый файл таков, каким его вернет открытие
            Validate(new List<KeyValuePair<string, string>>(), new List<KeyValuePair<string, string>>());
        }

        /// <summary>
        /// Границы значений по текущим настройкам и проверка печатаемых секций со сбросом недопустимых значений.
        /// </summary>
        private void Validate(List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            foreach (var section in SectionList)
            {
                section.UpdateMinMaxValues();
                if (section.IsPrint)
                {
                    section.ValidateAllVariables(true, errorList, resetList);
                }
            }
        }

        #endregion

        #region Чтение

        /// <summary>
        /// Чтение файла конфигурации из текста. Ошибки и сброшенные (недопустимые) значения собираются в списки.
        /// Возвращает null, если текст не разобран.
        /// </summary>
        public static FileData ReadData(string text, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList, IdZone idZone = null)
        {
            IniData iniData;
            try
            {
                var parser = new IniDataParser();
                parser.Configuration.AllowDuplicateKeys = true;
                parser.Configuration.SkipInvalidLines = false;
                iniData = parser.Parse(text);
            }
            catch (ParsingException ex)
            {
                errorList.Add(new KeyValuePair<string, string>(ex.LineNumber.ToString(), ex.Message));
                return null;
            }

            var fileData = new FileData(idZone);
            fileData.Config = new SectionConfig(fileData);
            var configData = iniData.Sections.GetSectionData(fileData.Config.SectionName) ?? new SectionData(fileData.Config.SectionName);
            // Ключи Config, зависящие от схемы (IsPrint), задает конструктор: он строится по схеме и типу терминала из файла
            fileData.Config.ReadVariables(configData, new List<KeyValuePair<string, string>>());
            fileData.Config = new SectionConfig(fileData, fileData.Config.SchemeType.Value, fileData.Config.TerminalType.Value);
            fileData.Config.ReadVariables(configData, errorList);
            fileData.Config.Legacy(iniData, configData, errorList);

            fileData.Build();

            foreach (var section in fileData.SectionList.Where(g => g != fileData.Config))
            {
                var sectionData = iniData.Sections.GetSectionData(section.SectionName);
                if (sectionData != null)
                {
                    section.ReadVariables(sectionData, errorList);
                }
            }

            foreach (var section in fileData.SectionList.Where(g => g != fileData.Config))
            {
                var sectionData = iniData.Sections.GetSectionData(section.SectionName) ?? new SectionData(section.SectionName);
                section.Legacy(iniData, sectionData, errorList);
            }

            fileData.Validate(errorList, resetList);

            fileData.CheckCrc(text, iniData, errorList);

            // Файл приведен к текущей версии
            fileData.Config.Version = Constants.CurrentConfigVersion;
            return fileData;
        }

        private void CheckCrc(string text, IniData iniData, List<KeyValuePair<string, string>> errorList)
        {
            if (iniData.Sections.ContainsSection(Crc.SectionName) && Crc.Checksum.Value != Utils.GetConfigChecksum(text))
            {
                var appText = Singleton.Instance.AppText;
                errorList.Add(new KeyValuePair<string, string>(Crc.SectionName,
                    $"{(ushort)SRESULT.SR_CRC_ERROR}: {appText.CommonData.ErrorMessages[SRESULT.SR_CRC_ERROR]}"));
            }
        }

        #endregion

        #region Запись

        /// <summary>
        /// Текст файла конфигурации (INI) с контрольной суммой в секции [CRC].
        /// </summary>
        public string WriteData()
        {
            var iniData = new IniData();
            foreach (var section in SectionList.Where(g => g.IsPrint))
            {
                iniData.Sections.AddSection(section.SectionName);
                section.WriteVariables(iniData.Sections.GetSectionData(section.SectionName));
            }

            var text = iniData.ToString();
            Crc.Checksum.Value = Utils.GetConfigChecksum(text);
            iniData.Sections.GetSectionData(Crc.SectionName).Keys.RemoveAllKeys();
            Crc.WriteVariables(iniData.Sections.GetSectionData(Crc.SectionName));
            return iniData.ToString();
        }

        #endregion
    }
}
