using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using VALMELIX.Configuration;
using VALMELIX.Misc;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace VALMELIX.Helpers.WordCreation
{
    /// <summary>
    /// Акт ПСИ: основная часть (поля, конструктор, запись документа, таблица аналоговых величин)
    /// </summary>
    public partial class PSIDocument : WordDocument, ICanContinue
    {
        // Префиксы ключей сигналов, которые GetSignals заполняет для каждой платы (ключи с кириллической "С" - как в GetSignals)
        private static readonly string[] mSignalPrefixes =
        {
            "IA", "IPA", "IB", "IPB", "IC", "IPC", "IN", "IPN", "I0", "IP0",
            "UASH", "UPASH", "UBSH", "UPBSH", "UCSH", "UPCSH", "U0SH", "UP0SH",
            "UACL", "UPACL", "UBCL", "UPBCL", "UCСL", "UPCCL", "U0СL", "UP0CL"
        };

        private readonly FileData mFileData;
        private readonly Dictionary<string, string> mSignalsDictionary = new Dictionary<string, string>();
        private readonly Dictionary<string, Table> mTablesDictionary = new Dictionary<string, Table>();
        private readonly Dictionary<string, double> mRefValues = new Dictionary<string, double>();
        private readonly Dictionary<string, double> mAnglesRefValues = new Dictionary<string, double>();
        private readonly Dictionary<string, string> mPowerRefValues = new Dictionary<string, string>();
        private readonly double mValuesTolerance = 0.01;
        private readonly UInt32Value mDefaultRowHeight = 300;
        private readonly int mDefaultCellWidth = 4000;
        private readonly TableLook mTableLook = new TableLook()
        {
            Val = "01E0",
            FirstRow = true,
            LastRow = true,
            FirstColumn = true,
            LastColumn = true,
            NoHorizontalBand = false,
            NoVerticalBand = false
        };
        private readonly List<VerifiedDevice> mVerifiedDevicesList;
        private readonly SignalsEstimator mSignalsEstimator;
        private readonly TesterHelper mTesterHelper;
        private CancellationTokenSource mTokenSource;
        private int mStep;
        private bool mCanContinue;

        public ObservableCollection<PSIEmployee> EmployeesList { get; set; }

        /// <summary>
        /// Уведомления для редактора ПСИ (текст инструкции, ожидание продолжения)
        /// </summary>
        public EventHandler DocNotification;

        public PSIDocument(FileData fileData,
            string templateFileName,
            string terminalNumber,
            string productionDate,
            string terminalType,
            string testDate,
            ObservableCollection<PSIEmployee> employees,
            SignalsEstimator signalsEstimator,
            TesterHelper testerHelper,
            List<VerifiedDevice> verifiedDevicesList) : base(templateFileName)
        {
            EmployeesList = employees;
            mFileData = fileData;
            mSignalsEstimator = signalsEstimator;
            mTesterHelper = testerHelper;
            mVerifiedDevicesList = verifiedDevicesList;

            DateTime.TryParse(testDate, out DateTime testDateTime);
            string day = testDateTime.Day.ToString();
            string month = CultureInfo.GetCultureInfo("ru-RU").DateTimeFormat.MonthGenitiveNames[testDateTime.Month - 1];
            string year = testDateTime.Year.ToString();

            Info.Add("[NUM]", terminalNumber);
            Info.Add("[PRDATE]", productionDate);
            Info.Add("[TYPE]", terminalType);
            Info.Add("[TESTDATE]", testDate);
            Info.Add("[FTESTDATE]", "«" + day + "» " + month + " " + year + " г.");
        }

        public override void Write(string newDocPath)
        {
            RewriteHeaders(newDocPath, Info);
            SearchAndReplace(newDocPath, Info);
            WriteRatedCurrentRow(newDocPath, "[RATEDCURRENT]");
            WriteTables(newDocPath);

            using (WordprocessingDocument document = WordprocessingDocument.Open(newDocPath, true))
            {
                RemoveSdtBlocks(document);
            }
        }

        /// <summary>
        /// Снимает сигналы с каждой аналоговой платы (клеммы испытательной установки переставляются с платы на плату) и строит таблицы
        /// </summary>
        private void InitTablesDictionary(string docPath)
        {
            mTablesDictionary.Clear();
            mSignalsDictionary.Clear();
            InitRefValues();
            InitPowerRefValues();

            int count = mFileData.BusCount;
            if (count > 0)
            {
                mTesterHelper.FindTester();
                if (!mTesterHelper.TesterAccessed)
                {
                    throw new Exception("Не удалось подключиться к испытательной установке");
                }

                var measured = new Dictionary<string, string>();
                for (int i = 0; i < count; i++)
                {
                    if (i > 0)
                    {
                        WaitForContinue(i);
                    }
                    GetSignals();
                    mTokenSource.Cancel();
                    foreach (var prefix in mSignalPrefixes)
                    {
                        string key = prefix + (i + 1);
                        if (mSignalsDictionary.TryGetValue(key, out string value))
                        {
                            measured[key] = value;
                        }
                    }
                }
                SetTesterToZero();
                mSignalsDictionary.Clear();
                foreach (var pair in measured)
                {
                    mSignalsDictionary[pair.Key] = pair.Value;
                }
            }

            AddTable("[TABLE]", CreateEmployeesTable(docPath));
            AddTable("[ANALOGTABLE]", CreateAnalogTable());
            AddTable("[POWERCONSUMPTIONTABLE]", CreatePowerConsumptionTable());
            AddTable("[ISOLATIONTABLE]", CreateIsolationTable());
            AddTable("[DISCRETINPUTTABLE]", CreateDiscreteInputTable());
            AddTable("[DISCRETOUPUTTABLE]", CreateDiscreteOutputTable());
            AddTable("[ALARMCIRCUITSTABLE]", CreateAlarmCircuitsTable());
            AddTable("[DEVICESLIST]", CreateVerifiedDevicesTable());
        }

        private void AddTable(string tag, Table table)
        {
            if (table != null)
            {
                mTablesDictionary.Add(tag, table);
            }
        }

        private string Signal(string key) => mSignalsDictionary.TryGetValue(key, out string value) ? value : "";

        /// <summary>
        /// Относительная погрешность измеренной величины, %
        /// </summary>
        private string RelativeError(string key)
        {
            if (!mRefValues.TryGetValue(key, out double refValue) || refValue == 0 ||
                !double.TryParse(Signal(key).Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
            {
                return "";
            }
            return ((value - refValue) / refValue * 100).ToString("0.00", CultureInfo.GetCultureInfo("ru-RU"));
        }

        private static string Format(double value) => value.ToString("0.00", CultureInfo.GetCultureInfo("ru-RU"));

        /// <summary>
        /// Строка таблицы аналоговых величин: ключ величины и ключ её угла
        /// </summary>
        private TableRow CreateAnalogRow(string name, string phase, string clamps, string phaseType, string key, string angleKey)
        {
            mRefValues.TryGetValue(key, out double refValue);
            mAnglesRefValues.TryGetValue(angleKey, out double refAngle);
            var row = CreateTableRow(false, mDefaultRowHeight, mDefaultCellWidth, name, phase, clamps, Format(refValue), phaseType,
                Signal(key), phaseType, RelativeError(key), Format(refAngle), Signal(angleKey));
            CheckSignalValue((TableCell)row.ChildElements[6], key);
            CheckSignalValue((TableCell)row.ChildElements[10], angleKey);
            return row;
        }

        private Table CreateAnalogTable()
        {
            var boardCollection = mFileData.Config.AnalogBoardList;
            if (boardCollection.Count == 0)
                return null;

            const int devicesOffset = 12;
            Table table = new Table(new TableProperties(new TableWidth() { Width = "10065", Type = TableWidthUnitValues.Dxa }, new TableIndentation() { Width = 28, Type = TableWidthUnitValues.Dxa }, new TableLayout() { Type = TableLayoutValues.Fixed }, mTableLook.CloneNode(true)));
            TableRow[] tableRows = new TableRow[devicesOffset * boardCollection.Count + 1];
            var aPhase = "А";
            var bPhase = "В";
            tableRows[0] = CreateAnalogHeaderRow(
                "Аналоговые величины",
                "Фаза",
                "Клеммы/Разъемы",
                "Заданная величина", "",
                "Измеренная величина", "",
                "Относительная погрешность по величине тока и напряжения, %",
                "Заданная фаза, град.",
                "Измеренная фаза");
            tableRows[0].ChildElements.Where(x => x is TableCell).ToList().ForEach(x =>
            {
                var paragraphSource = x.ChildElements.FirstOrDefault(y => y is TableCellProperties);
                if (paragraphSource == null)
                    return;
                paragraphSource.Append(new TextDirection { Val = TextDirectionValues.BottomToTopLeftToRight });
            });

            for (int i = 0; i < boardCollection.Count; i++)
            {
                int offset = devicesOffset * i;
                int n = i + 1;
                tableRows[1 + offset] = CreateAnalogRow($"IНН{n}", "AN", $"X{n}.1:1, X{n}.1:2", aPhase, $"IA{n}", $"IPA{n}");
                tableRows[2 + offset] = CreateAnalogRow("", "BN", $"X{n}.1:3, X{n}.1:4", aPhase, $"IB{n}", $"IPB{n}");
                tableRows[3 + offset] = CreateAnalogRow("", "CN", $"X{n}.1:5, X{n}.1:6", aPhase, $"IC{n}", $"IPC{n}");
                ChangeScriptFormat(tableRows[1 + offset].ChildElements[1].ChildElements.Where(x => x is Paragraph)?.FirstOrDefault(), $"НН{n}", VerticalPositionValues.Subscript);
                MergeRows(tableRows[1 + offset].ChildElements[1], tableRows[2 + offset].ChildElements[1], tableRows[3 + offset].ChildElements[1]);
                tableRows[4 + offset] = CreateAnalogRow($"I0НН{n}", "H-K", $"X{n}.1:7, X{n}.1:8", aPhase, $"IN{n}", $"IPN{n}");
                ChangeScriptFormat(tableRows[4 + offset].ChildElements[1].ChildElements.Where(x => x is Paragraph)?.FirstOrDefault(), $"НН{n}", VerticalPositionValues.Subscript);

                if (boardCollection[i].Value != BoardTypeEnum.AB_Type_2)
                {
                    tableRows[5 + offset] = CreateAnalogRow($"UСШ{n}", "AN", $"X{n}.2:1, X{n}.2:2", bPhase, $"UASH{n}", $"UPASH{n}");
                    tableRows[6 + offset] = CreateAnalogRow("", "BN", $"X{n}.2:3, X{n}.2:4", bPhase, $"UBSH{n}", $"UPBSH{n}");
                    tableRows[7 + offset] = CreateAnalogRow("", "CN", $"X{n}.2:5, X{n}.2:6", bPhase, $"UCSH{n}", $"UPCSH{n}");
                    tableRows[8 + offset] = CreateAnalogRow("", "H-K", $"X{n}.2:7, X{n}.2:8", bPhase, $"U0SH{n}", $"UP0SH{n}");
                    ChangeScriptFormat(tableRows[5 + offset].ChildElements[1].ChildElements.Where(x => x is Paragraph)?.FirstOrDefault(), $"СШ{n}", VerticalPositionValues.Subscript);
                    MergeRows(tableRows[5 + offset].ChildElements[1], tableRows[6 + offset].ChildElements[1], tableRows[7 + offset].ChildElements[1], tableRows[8 + offset].ChildElements[1]);
                    tableRows[9 + offset] = CreateAnalogRow($"UКЛ{n}", "AN", $"X{n}.2:9, X{n}.2:10", bPhase, $"UACL{n}", $"UPACL{n}");
                    tableRows[10 + offset] = CreateAnalogRow("", "BN", $"X{n}.2:11, X{n}.2:12", bPhase, $"UBCL{n}", $"UPBCL{n}");
                    tableRows[11 + offset] = CreateAnalogRow("", "CN", $"X{n}.2:13, X{n}.2:14", bPhase, $"UCСL{n}", $"UPCCL{n}");
                    tableRows[12 + offset] = CreateAnalogRow("", "H-K", $"X{n}.2:15, X{n}.2:16", bPhase, $"U0СL{n}", $"UP0CL{n}");
                    ChangeScriptFormat(tableRows[9 + offset].ChildElements[1].ChildElements.Where(x => x is Paragraph)?.FirstOrDefault(), $"КЛ{n}", VerticalPositionValues.Subscript);
                    MergeRows(tableRows[9 + offset].ChildElements[1], tableRows[10 + offset].ChildElements[1], tableRows[11 + offset].ChildElements[1], tableRows[12 + offset].ChildElements[1]);
                }
            }

            AppendRows(table, tableRows.Where(row => row != null).ToArray());
            return table;
        }
    }
}
