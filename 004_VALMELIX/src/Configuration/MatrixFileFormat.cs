/*
 * Builds the correspondence table shown on the main form from a FileData configuration. There is
 * one row per protection element, function output, discrete input and user logical variable. Each
 * row holds one cell per output relay and per LED, plus event-message and oscillogram cells. The
 * constructor generates the four groups in that order and joins them into RowList. SetMatrixColor
 * then marks every cell Use, NoUse or UseDefault from the current configuration. UpdateMatrix
 * refreshes discrete-input titles, recomputes which function signals are visible, and has the
 * FileData message and oscillogram matrices apply default values to signals that have just become
 * visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using VALMELIX.ViewModels;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Класс управляет таблицей соответствия на главной форме
    /// </summary>
    public class MatrixFileFormat
    {
        /// <summary>
        /// Supplies two things: the current culture and the user-variable list that drives the
        /// logical rows. It is taken from the application singleton in the constructor rather than
        /// passed in.
        /// </summary>
        protected readonly ApplicationTextViewModel mAppText;
        /// <summary>
        /// The configuration every method reads from. It is also written to: the visibility flags
        /// of its control-function and VI message items, and default values in its MatrixOsc and
        /// MatrixMsg through SetSignalEvent.
        /// </summary>
        private readonly FileData mFileData;

        /// <summary>
        /// Background state that the SetColorMatrix methods give each cell. Use means the row is
        /// enabled and the column's relay or LED is configured. NoUse means either of these is not.
        /// UseDefault is for blocked cells and for the last output-relay column.
        /// </summary>
        public enum SolidColorUseEnum
        {
            Use = 0,
            NoUse = 1,
            UseDefault = 2,
        }

        //список строк
        public List<RowMatrixModel> RowList = new List<RowMatrixModel>();
        /// <summary>
        /// Group lists keep rows in the order their sources are enumerated.
        /// SetMatrixColorDiscreteIn and UpdateValueDiscreteIn index DiscreteInRowList in step with
        /// DiscreteIn.DiscreteInList, so row i must belong to discrete input i.
        /// </summary>
        public List<RowMatrixModel> ProtectionRowList = new List<RowMatrixModel>();
        public List<RowMatrixModel> FunctionRowList = new List<RowMatrixModel>();
        public List<RowMatrixModel> DiscreteInRowList = new List<RowMatrixModel>();
        public List<RowMatrixModel> LogicalRowList = new List<RowMatrixModel>();

        /// <summary>
        /// Maps each function row's element name (the key's ToString, set in
        /// GenerateMatrixFunction) to the same row object held in FunctionRowList.
        /// SetVisibleFunctionOutput writes visibility through it and UpdateValueFunction reads
        /// visibility from it, so both act on the rows the table displays.
        /// </summary>
        public Dictionary<string, RowMatrixModel> FunctionDictionary = new Dictionary<string, RowMatrixModel>();

        /// <summary>
        /// These counts are read from FileData on every access rather than stored. The number of
        /// relay and LED cells in a row is therefore fixed when the row is generated, while the
        /// colouring loops later index FileData lists by cell position.
        /// </summary>
        private int DiscreteInCount => mFileData.DiscreteIn.DiscreteInList.Count;
        private int DiscreteOutCount => mFileData.DiscreteOut.DiscreteOutList.Count;
        private int LedCount => mFileData.Led.LedList.Count;

        #region Constructor

        public MatrixFileFormat(FileData fileData)
        {
            // Must be assigned before the Generate calls below. GenerateMatrixDiscreteIn reads the
            // current culture through it, GenerateMatrixLogical reads the user-variable list
            // through it, and every generator reads relay and LED counts through mFileData.
            mAppText = Singleton.Instance.AppText;
            mFileData = fileData;
            // фирмирование матрицы
            GenerateMatrixProtection();
            // GenerateMatrixFunction also fills FunctionDictionary. Later calls to UpdateMatrix
            // and SetVisibleFunctionOutput rely on the dictionary having been filled by this
            // construction step.
            GenerateMatrixFunction();
            GenerateMatrixDiscreteIn();
            GenerateMatrixLogical();
            //список матриц
            RowList.Clear();
            // RowList is the concatenation in a fixed order: protection rows, then function,
            // discrete-input and logical rows. For example, with 3 protection rows and 10 function
            // rows, the first discrete-input row is at index 13. The group lists and RowList share
            // the same row objects.
            RowList.AddRange(ProtectionRowList);
            RowList.AddRange(FunctionRowList);
            RowList.AddRange(DiscreteInRowList);
            RowList.AddRange(LogicalRowList);
        }

        #endregion

        #region PublicMethod
        /// <summary>
        /// Обновление зависимых заголовков
        /// </summary>
        public void UpdateMatrix()
        {
            // Only signals whose visibility changes inside this call receive default matrix
            // values. If SetVisibleSignalFunction is called separately beforehand, its changes are
            // already part of the "before" snapshot and no defaults are applied for them.
            UpdateValueDiscreteIn();
            UpdateValueFunction();
        }

        /// <summary>
        /// Инициализация итемсов матриц
        /// </summary>
        public void SetMatrixColor()
        {
            // Expects the rows built in the constructor. SetMatrixColorDiscreteIn in particular
            // indexes DiscreteInRowList by discrete-input position, so it needs one row per input.
            SetMatrixColorProtection();
            SetMatrixColorFunction();
            SetMatrixColorDiscreteIn();
            SetMatrixColorLogical();
        }

        #region Protection
        /// <summary>
        /// Only TIS entries flagged IsMatrix produce rows, one per entry, named by its Element. The
        /// event message comes from TisItemsSource when it has an entry for that element. Otherwise
        /// a new EditMatrix is built from the full header and two empty strings, so every row gets
        /// a message cell either way.
        /// </summary>
        public void GenerateMatrixProtection()
        {
            foreach (var protection in mFileData.Protections.ProtectionList)
            {
                foreach (var tis in protection.TisList.Where(g => g.IsMatrix).ToList())
                {
                    //Элемент
                    string element = tis.Element;
                    RowMatrixModel row = new RowMatrixModel(element);
                    ProtectionRowList.Add(row);
                    EditMatrix matrixMessage;
                    //Индефикатор зашит
                    if (mFileData.TisItemsSource.ContainsKey(element))
                    {
                        //найдешь - бери
                        matrixMessage = mFileData.TisItemsSource[element];
                    }
                    else
                    {
                        //не найдешь - велики строитель, построй и сними шляпой
                        matrixMessage = new EditMatrix(tis.FullHeader, string.Empty, string.Empty);
                    }
                    // элемент
                    row.TitleList.Add(new CellTextModel(tis.FullHeader));
                    // выходные реле
                    GenerateMatrixOut(row);
                    // светодиоды
                    GenerateMatrixLed(row);
                    // сообщения в журнал событий
                    GenerateMatrixMsg(row, matrixMessage);
                    // сообщения в журнал осциллограмм
                    GenerateMatrixOsc(row);
                }
            }
        }

        /// <summary>
        /// Rows are matched back to their protection by comparing row.ElementName with the Element
        /// of that protection's IsMatrix entries. If one element appeared in two protections, its
        /// row would be coloured once per protection, and the last pass would decide the result.
        /// </summary>
        public void SetMatrixColorProtection()
        {
            foreach (var protection in mFileData.Protections.ProtectionList)
            {
                // Repeats the same IsMatrix filter that GenerateMatrixProtection used, so the
                // matched rows are the ones generated for this protection, provided element names
                // are unique.
                List<ProtectionTis> protectionTis = protection.TisList.Where(g => g.IsMatrix).ToList();
                // строки которые относятся к этой защите
                List<RowMatrixModel> rowList = ProtectionRowList.Where(g => protectionTis.Any(x => x.Element == g.ElementName)).ToList();
                SetMatrixColorProtection(protection, rowList);
            }
        }

        /// <summary>
        /// Цветовая маркировка строк соответствия относящихся к защите. (только для защит)
        /// </summary>
        /// <param name="protection">Каталог необходимых данных</param>
        /// <param name="rowList">Строки соответствия</param>
        public void SetMatrixColorProtection(VariableGroup protection, List<RowMatrixModel> rowList)
        {
            foreach (RowMatrixModel row in rowList)
            {
                //соответствующая элементу настройка защиты
                ProtectionTis value = protection.TisList.FirstOrDefault(g => g.Element == row.ElementName);
                bool isEnableFunc = false;
                // A row without an IsEnableFunc delegate counts as disabled. The delegate receives
                // zero-based indices: BusNumber 2 and LevelNumber 1 become (1, 0). A false result
                // colours every relay, LED, message and oscillogram cell NoUse, except the last
                // relay column, which is always UseDefault.
                if (value.IsEnableFunc != null)
                {
                    //доступ к ячейкам таблицы делаем разными методами
                    isEnableFunc = value.IsEnableFunc(value.BusNumber - 1, value.LevelNumber - 1);
                }
                SetColorMatrixOut(row, isEnableFunc);
                SetColorMatrixLed(row, isEnableFunc);
                SetColorMatrixMsg(row, isEnableFunc);
                SetColorMatrixOsc(row, isEnableFunc);
            }
        }
        #endregion Protection

        #region Function
        /// <summary>
        /// Инициализация строк вход/выход сигналов и їх текстовых присоединений
        /// </summary>
        public void GenerateMatrixFunction()
        {
            // The dictionary is emptied first. The loop then stores each new row under its element
            // name, replacing any entry with the same name.
            FunctionDictionary.Clear();
            // составляем список входных сигналов запуска/повтора запуска/выполнения ошибочной операции/подавление команды от ТУ
            foreach (KeyValuePair<V, EditMessageMatrix> kvp in mFileData.ControlFunctionOutputList)
            {
                // The key's name becomes the row's element name. SetSignalEvent later turns it
                // back into the key with Enum.Parse, so this string must stay the member name.
                string element = kvp.Key.ToString();
                // создаем строку соответствия
                RowMatrixModel row = new RowMatrixModel(element);
                FunctionRowList.Add(row);
                // Three keys (V_START_OSC, V_OPERATION_OSC, V_TERMINAL_FAULT) get a blocked
                // oscillogram cell. Only V_TERMINAL_FAULT also gets blocked event-message cells.
                // Relay and LED cells are created unblocked for all rows. The title cell shows the
                // message text in the current language.
                EditMatrix matrixText = kvp.Value;
                // элемент
                row.TitleList.Add(new CellTextModel(kvp.Value.MessageCurrentLanguage));
                // осциллограф
                bool rowIsBlock = kvp.Key == V.V_START_OSC || kvp.Key == V.V_OPERATION_OSC || kvp.Key == V.V_TERMINAL_FAULT;
                // выходные реле
                GenerateMatrixOut(row);
                // светодиоды
                GenerateMatrixLed(row);
                // сообщения в журнал событий
                GenerateMatrixMsg(row, matrixText, kvp.Key == V.V_TERMINAL_FAULT);
                // сообщения в журнал осциллограмм
                GenerateMatrixOsc(row, rowIsBlock);
                // составляем словарь
                FunctionDictionary[element] = row;
            }
        }

        public void SetMatrixColorFunction()
        {
            // The same three keys are recognised here by comparing the row name with each key's
            // ToString, which matches how the name was built. Function rows are always treated as
            // enabled. Relay and LED cells depend only on relay IsUsed and LED ColorCode. Message
            // cells are Use except on the V_TERMINAL_FAULT row, which gets UseDefault. Oscillogram
            // cells are Use except on the three blocked rows.
            foreach (RowMatrixModel row in FunctionRowList)
            {
                // осциллограф
                bool rowIsBlock = row.ElementName == V.V_START_OSC.ToString() || row.ElementName == V.V_OPERATION_OSC.ToString() || row.ElementName == V.V_TERMINAL_FAULT.ToString();
                SetColorMatrixOut(row);
                SetColorMatrixLed(row);
                SetColorMatrixMsg(row, true, row.ElementName == V.V_TERMINAL_FAULT.ToString());
                SetColorMatrixOsc(row, true, rowIsBlock);
            }
        }
        #endregion Function

        #region DiscreteIn
        public void GenerateMatrixDiscreteIn()
        {
            // Each discrete input yields one row with two title cells, the element name and the
            // logic-input text, in that order. UpdateValueDiscreteIn later rewrites the second
            // cell by index.
            foreach (DiscreteInConfig sigIn in mFileData.DiscreteIn.DiscreteInList)
            {
                RowMatrixModel row = new RowMatrixModel(sigIn.ElementName);
                DiscreteInRowList.Add(row);
                // элемент
                string cultureInfo = mAppText.CurrentSupportedCultureContainer.CurrentSupportedCulture.Culture.Name;
                // The dictionary indexer needs an entry for every LogicInputCode in use. A missing
                // code throws KeyNotFoundException and stops construction.
                EditMessageMatrix item = mFileData.DiscreteIn.LogicInputItemsSource[sigIn.LogicInputCode];
                // заголовок в журнал событий
                string newMessage = sigIn.ElementName + " " + (sigIn.CustomNameChecked ? sigIn.LogicInput : item.MessageLocal);
                // The local-language message uses the user's own LogicInput text when
                // CustomNameChecked is set, and the catalogue's MessageLocal otherwise. The
                // English message always uses MessageEnglish. For example, element IN1 with custom
                // text Pump gives "IN1 Pump" locally, and "IN1" followed by the catalogue English
                // text in English.
                string newMessageEn = sigIn.ElementName + " " + item.MessageEnglish;
                EditMatrix matrixText = new EditMatrix(newMessage, newMessageEn, cultureInfo, item.IsDefault);

                // элемент
                row.TitleList.Add(new CellTextModel(sigIn.ElementName));
                // логический вход
                row.TitleList.Add(new CellTextModel(sigIn.LogicInput));
                // выходные реле
                GenerateMatrixOut(row);
                // светодиоды
                GenerateMatrixLed(row);
                // сообщения в журнал событий
                GenerateMatrixMsg(row, matrixText);
                // сообщения в журнал осциллограмм
                GenerateMatrixOsc(row);
            }
        }

        public void SetMatrixColorDiscreteIn()
        {
            for (int i = 0; i < DiscreteInCount; i++)
            {
                // An input whose LogicInputCode converts to 0 counts as unassigned, so its whole
                // row is coloured NoUse, with the last relay column still UseDefault. The loop
                // runs to the current DiscreteInCount and indexes DiscreteInRowList with the same
                // i, which relies on one row per input.
                bool value = (int)mFileData.DiscreteIn.DiscreteInList[i].LogicInputCode != 0;
                SetColorMatrixOut(DiscreteInRowList[i], value);
                SetColorMatrixLed(DiscreteInRowList[i], value);
                SetColorMatrixMsg(DiscreteInRowList[i], value);
                SetColorMatrixOsc(DiscreteInRowList[i], value);
            }
        }
        #endregion DiscreteIn

        #region Logical
        public void GenerateMatrixLogical()
        {
            // Clearing first means a rebuild replaces the logical rows instead of adding to them.
            LogicalRowList.Clear();
            // составляем список выходных элементов
            var list = mAppText.CommonData.UserVariablesInfoItemsSource;
            //ИД1-ИД72
            foreach (KeyValuePair<V, EditMessageMatrix> kvp in list)
            {
                // The row is named by the entry's Function text, not by its key, and the title
                // cell shows the same text. The event message starts from an empty EditMatrix.
                string element = kvp.Value.Function;
                // создаем строку соответствия
                RowMatrixModel row = new RowMatrixModel(element);
                LogicalRowList.Add(row);
                // элемент
                row.TitleList.Add(new CellTextModel(element));
                // выходные реле
                GenerateMatrixOut(row);
                // светодиоды
                GenerateMatrixLed(row);
                // сообщения в журнал событий
                GenerateMatrixMsg(row, new EditMatrix());
                // сообщения в журнал осциллограмм
                GenerateMatrixOsc(row);
            }
        }

        public void SetMatrixColorLogical()
        {
            // составляем список выходных элементов
            HashSet<string> set = mFileData.SyntaxAnalyzer.GetAssignedElements(mFileData.LogicEq.EqList, mFileData.LogicEqDt.TimeList);
            // The set holds the elements that the logic equations and timer list assign, as
            // computed by the syntax analyzer. A logical row is enabled only when its Title is in
            // that set. Unassigned variables get NoUse cells throughout, apart from the last relay
            // column.
            foreach (RowMatrixModel row in LogicalRowList)
            {
                bool value = set.Contains(row.Title);
                SetColorMatrixOut(row, value);
                SetColorMatrixLed(row, value);
                SetColorMatrixMsg(row, value);
                SetColorMatrixOsc(row, value);
            }
        }
        #endregion Logical
        #endregion PublicMethod

        #region PrivateMethod
        /// <summary>
        /// Инициализация выходных реле
        /// </summary>
        /// <param name="row">Строка в таблице</param>
        public void GenerateMatrixOut(RowMatrixModel row, bool isBlock = false)
        {
            // Creates one cell per relay. The flag given to a cell is true only when the row is
            // not blocked and the column is not the last one. With 8 relays, columns 0 to 6 get
            // true and column 7 gets false. A count of 0 or 1 leaves no cell with true.
            for (int i = 0; i < DiscreteOutCount; i++)
            {
                row.OutputList.Add(new CellMatrixOutModel(!isBlock && !(i == DiscreteOutCount - 1))); //последнего выходного дискрета нет
            }
        }

        /// <summary>
        /// Инициализация светодиодов
        /// </summary>
        /// <param name="row">Строка в таблице</param>
        public void GenerateMatrixLed(RowMatrixModel row, bool isBlock = false)
        {
            // cветодиоды
            for (int i = 0; i < LedCount; i++)
            {
                // Every LED cell gets the same flag, the inverse of isBlock. No generator in this
                // class passes true, so LED cells are created with true.
                row.LedList.Add(new CellMatrixLedModel(!isBlock));
            }
        }

        /// <summary>
        /// Инициализация журнала событий
        /// </summary>
        /// <param name="row">Строка в таблице</param>
        public void GenerateMatrixMsg(RowMatrixModel row, EditMatrix message, bool isBlock = false)
        {
            // Both language cells are built from the same message argument. Only the
            // V_TERMINAL_FAULT function row passes isBlock true, which creates both cells with
            // false.
            row.EventMsgRu = new CellMatrixMsgModel(!isBlock, setMatrix: message);
            row.EventMsgEn = new CellMatrixMsgModel(!isBlock, setMatrix: message);
        }

        /// <summary>
        /// Инициализация журнала осциллограмм
        /// </summary>
        /// <param name="row">Строка в таблице</param>
        public void GenerateMatrixOsc(RowMatrixModel row, bool isBlock = false)
        {
            // The flag is false for the three function rows with a blocked oscillogram and true
            // for every other row.
            row.EventOscMode = new CellMatrixOscModel(!isBlock);
        }

        /// <summary>
        /// Цветовая маркировка ячеек для выходных реле
        /// </summary>
        /// <param name="row">Строка в таблице</param>
        /// <param name="isEnable">Активен ли</param>
        public void SetColorMatrixOut(RowMatrixModel row, bool isEnable = true, bool isBlock = false)
        {
            for (int i = 0; i < row.OutputList.Count; i++)
            {
                // The last relay column and any blocked row are set to UseDefault before the relay
                // lookup, matching the false last column from GenerateMatrixOut. The
                // non-short-circuit | evaluates both operands. Example with 8 relays and isEnable
                // true: if relay 3 has IsUsed false, cell 3 becomes NoUse. Cells among 0 to 6
                // whose relay has IsUsed true become Use, and cell 7 is UseDefault.
                if (i == row.OutputList.Count - 1 | isBlock)
                {
                    row.OutputList[i].BackgroundColorCode = SolidColorUseEnum.UseDefault;
                    continue;
                }
                // Relay settings are looked up by the cell's column index, so cell i must
                // correspond to DiscreteOutList[i].
                if (mFileData.DiscreteOut.DiscreteOutList[i].IsUsed && isEnable)
                {
                    row.OutputList[i].BackgroundColorCode = SolidColorUseEnum.Use;
                }
                else
                {
                    row.OutputList[i].BackgroundColorCode = SolidColorUseEnum.NoUse;
                }
            }
        }
        /// <summary>
        /// Цветовая маркировка ячеек для светодиодов
        /// </summary>
        /// <param name="row">Строка в таблице</param>
        /// <param name="isEnable">Активен ли</param>
        public void SetColorMatrixLed(RowMatrixModel row, bool isEnable = true, bool isBlock = false)
        {
            for (int i = 0; i < row.LedList.Count; i++)
            {
                if (isBlock)
                {
                    row.LedList[i].BackgroundColorCode = SolidColorUseEnum.UseDefault;
                    continue;
                }
                // An LED counts as configured when its ColorCode converts to a non-zero integer.
                // Example: with isEnable true, an LED 2 with ColorCode 0 gives NoUse for cell 2.
                // With isEnable false every LED cell is NoUse, whatever its colour.
                if ((int)mFileData.Led.LedList[i].ColorCode != 0 && isEnable)
                {
                    row.LedList[i].BackgroundColorCode = SolidColorUseEnum.Use;
                }
                else
                {
                    row.LedList[i].BackgroundColorCode = SolidColorUseEnum.NoUse;
                }
            }
        }
        /// <summary>
        /// Цветовая маркировка ячеек для сообщений журнала событий
        /// </summary>
        /// <param name="row">Строка в таблице</param>
        /// <param name="isEnable">Активен ли</param>
        public void SetColorMatrixMsg(RowMatrixModel row, bool isEnable = true, bool isBlock = false)
        {
            // isBlock takes precedence over isEnable. Both language cells always end up in the
            // same state.
            if (isBlock)
            {
                row.EventMsgRu.BackgroundColorCode = SolidColorUseEnum.UseDefault;
                row.EventMsgEn.BackgroundColorCode = SolidColorUseEnum.UseDefault;
                return;
            }
            if (isEnable)
            {
                row.EventMsgRu.BackgroundColorCode = SolidColorUseEnum.Use;
                row.EventMsgEn.BackgroundColorCode = SolidColorUseEnum.Use;
            }
            else
            {
                row.EventMsgRu.BackgroundColorCode = SolidColorUseEnum.NoUse;
                row.EventMsgEn.BackgroundColorCode = SolidColorUseEnum.NoUse;
            }
        }
        /// <summary>
        /// Цветовая маркировка ячеек для осциллограмм
        /// </summary>
        /// <param name="row">Строка в таблице</param>
        /// <param name="isEnable">Активен ли</param>
        public void SetColorMatrixOsc(RowMatrixModel row, bool isEnable = true, bool isBlock = false)
        {
            // Same precedence as for messages: a blocked cell is UseDefault whatever isEnable
            // says.
            if (isBlock)
            {
                row.EventOscMode.BackgroundColorCode = SolidColorUseEnum.UseDefault;
                return;
            }

            if (isEnable)
            {
                row.EventOscMode.BackgroundColorCode = SolidColorUseEnum.Use;
            }
            else
            {
                row.EventOscMode.BackgroundColorCode = SolidColorUseEnum.NoUse;
            }
        }

        /// <summary>
        /// Отображение внутренних сигналов функций в таблице соответствия в зависимости от процессных параметров.
        /// </summary>
        public void SetVisibleSignalFunction()
        {
            // Inputs, outputs and local signals are evaluated independently. Only the output pass
            // copies its result onto the rows in FunctionDictionary.
            SetVisibleFunctionInput();
            SetVisibleFunctionOutput();
            SetVisibleLocalFunction();
        }
        /// <summary>
        /// Отображение внутренних входных сигналов функций в таблице соответствия в зависимости от процессных параметров.
        /// </summary>
        public void SetVisibleFunctionInput()
        {
            foreach (KeyValuePair<V, EditMessageMatrix> kvp in mFileData.ControlFunctionInputList)
            {
                // Each input key starts visible, and only the listed keys are narrowed. In the
                // groups guarded by IsFabt2, a false IsFabt2 leaves the key visible regardless.
                // For example, V_ON_3VV_FL is shown for any bus coupler type unless IsFabt2 is
                // set, in which case it needs BusCouplerType Cross. V_CONTR_FAULT_4VV_FL has no
                // such guard and always depends on Cross.
                bool visible = true;
                switch (kvp.Key)
                {
                    case V.V_ALLOW_CLOSE_FL:
                        // Visible when at least one entry of LogicControl.V4 has a Value equal to
                        // true. An empty V4 hides the signal.
                        visible = mFileData.LogicControl.V4.Count(g => g.Value==true) > 0;
                        break;
                    case V.V_PROHIBITION_ABT_FL:
                    case V.V_PROHIBITION_ABT_1BS_FL:
                    case V.V_PROHIBITION_ABT_2BS_FL:
                    case V.V_PROHIBITION_ABT_3BS_FL:
                        visible = mFileData.Abt.V0.Value;
                        break;
                    case V.V_PROHIBITION_RNM_1BS_FL:
                    case V.V_PROHIBITION_RNM_2BS_FL:
                    case V.V_PROHIBITION_RNM_3BS_FL:
                        visible = mFileData.Rnm.V0.Value;
                        break;
                    case V.V_CONTR_BLOCK_3VV_FL:
                    case V.V_ON_3VV_FL:
                    case V.V_OFF_3VV_FL:
                    case V.V_CONTR_FAULT_3VV_FL:
                    case V.V_CONTR_BLOCK_4VV_FL:
                    case V.V_ON_4VV_FL:
                    case V.V_OFF_4VV_FL:
                        if (mFileData.IsFabt2)
                        {
                            visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross;
                        }
                        break;
                    case V.V_CONTR_FAULT_4VV_FL:
                        visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross;
                        break;
                    case V.V_CONTR_BLOCK_SV_FL:
                    case V.V_ON_SV_FL:
                    case V.V_OFF_SV_FL:
                    case V.V_CONTR_FAULT_SV_FL:
                        // The Disable and Bypass coupler types both show the SV signals. Bypass
                        // also shows the SV_BP group below, so with Bypass both groups are
                        // visible.
                        visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Disable || mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass;
                        break;
                    case V.V_CONTR_BLOCK_1SV_FL:
                    case V.V_OFF_1SV_FL:
                    case V.V_ON_1SV_FL:
                    case V.V_CONTR_FAULT_1SV_FL:
                    case V.V_CONTR_BLOCK_2SV_FL:
                    case V.V_OFF_2SV_FL:
                    case V.V_ON_2SV_FL:
                    case V.V_CONTR_FAULT_2SV_FL:
                        if (mFileData.IsFabt2)
                        {
                            visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.BCBC;
                        }
                        break;
                    case V.V_CONTR_BLOCK_SV_BP_FL:
                    case V.V_OFF_SV_BP_FL:
                    case V.V_ON_SV_BP_FL:
                    case V.V_CONTR_FAULT_SV_BP_FL:
                        visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass;
                        break;
                    case V.V_VTC_FAIL_BS_FL:
                    case V.V_VTC_FAIL_1BS_FL:
                        // Section-indexed keys read BusSectionList at fixed positions 0, 1 and 2,
                        // so the list must hold three sections whenever the 3BS or 3VV keys are
                        // present. The single-section key and the first-section key share index 0.
                        visible = mFileData.Settings.BusSectionList[0].BBVT_Enable.Value;
                        break;
                    case V.V_VTC_FAIL_2BS_FL:
                        visible = mFileData.Settings.BusSectionList[1].BBVT_Enable.Value;
                        break;
                    case V.V_VTC_FAIL_3BS_FL:
                        visible = mFileData.Settings.BusSectionList[2].BBVT_Enable.Value;
                        break;
                    case V.V_VTC_FAIL_VV_FL:
                    case V.V_VTC_FAIL_1VV_FL:
                        visible = mFileData.Settings.BusSectionList[0].CLVT_Enable.Value;
                        break;
                    case V.V_VTC_FAIL_2VV_FL:
                        visible = mFileData.Settings.BusSectionList[1].CLVT_Enable.Value;
                        break;
                    case V.V_VTC_FAIL_3VV_FL:
                        visible = mFileData.Settings.BusSectionList[2].CLVT_Enable.Value;
                        break;
                    case V.V_PROHIBITION_MBT_1BS_FL:
                    case V.V_PROHIBITION_MBT_2BS_FL:
                    case V.V_PROHIBITION_MBT_3BS_FL:
                        visible = mFileData.LogicControl.V26.Value;
                        break;
                    case V.V_PROHIBITION_MRNM_FL:
                        visible = mFileData.LogicControl.V28.Value;
                        break;
                }

                // Only the message item's flag is written. No function row is updated from the
                // inputs.
                kvp.Value.IsVisible = visible;
            }
        }

        /// <summary>
        /// Отображение внутренних выходных сигналов функций в таблице соответствия в зависимости от процессных параметров.
        /// </summary>
        public void SetVisibleFunctionOutput()
        {
            foreach (KeyValuePair<V, EditMessageMatrix> kvp in mFileData.ControlFunctionOutputList)
            {
                // Output keys also start visible. Several cases leave the switch early when a
                // device flag (IsRpa1 or IsFabt2) is false, which keeps the key visible rather
                // than hiding it. For instance, V_START_CUR_PR stays visible when IsRpa1 is false.
                // When IsRpa1 is true, it is shown only for FeederType Feeder.
                bool visible = true;
                switch (kvp.Key)
                {
                    #region ABT
                    case V.V_PROHIBITION_ABT:
                    case V.V_ABT_READY_1BS:
                    case V.V_ABT_READY_2BS:
                    case V.V_ABT_READY_3BS:
                    case V.V_ABT_READY:
                    case V.V_START_ABT_1BS:
                    case V.V_START_ABT_2BS:
                    case V.V_START_ABT_3BS:
                    case V.V_OPERATION_ABT_1BS:
                    case V.V_OPERATION_ABT_2BS:
                    case V.V_OPERATION_ABT_3BS:
                    case V.V_FAIL_WORK_ABT_1BS:
                    case V.V_FAIL_WORK_ABT_2BS:
                    case V.V_FAIL_WORK_ABT_3BS:
                        visible = mFileData.Abt.V0.Value;
                        break;
                    case V.V_50BF_ABT_1BS:
                    case V.V_50BF_ABT_3BS:
                        visible = mFileData.Abt.V0.Value && mFileData.Abt.V21.Value;
                        break;
                    case V.V_50BF_ABT_2BS:
                        if (mFileData.IsFabt1)
                        {
                            // With IsFabt1, the second-section 50BF key needs four conditions:
                            // Abt.V0 set, Abt.V21 set, Rnm.V0 off, and CLVT_Enable of section 0.
                            // Otherwise it follows the same two Abt flags as the first- and
                            // third-section keys.
                            visible = mFileData.Abt.V0.Value && mFileData.Abt.V21.Value && !mFileData.Rnm.V0.Value && mFileData.Settings.BusSectionList[0].CLVT_Enable.Value;
                        }
                        else
                        {
                            visible = mFileData.Abt.V0.Value && mFileData.Abt.V21.Value;
                        }
                        break;
                    case V.V_CB_POS_CONTR:
                    case V.V_CB_POS_CONTR_1VV:
                    case V.V_CB_POS_CONTR_2VV:
                        visible = mFileData.LogicControl.V1[0].Value;
                        break;
                    case V.V_ABT_CB_OPEN:
                    case V.V_ABT_BBC_CLOSE:
                    case V.V_BBC_ABT_READY:
                    case V.V_CB_ABT_READY:
                        // Shown only when LogicControl.V11 is set and the feeder type is
                        // IncomingFeeder or Coupler. V_ABT_BLOCK below also accepts V14 in place
                        // of V11.
                        visible = mFileData.LogicControl.V11.Value && (mFileData.Config.FeederType.Value == FeederTypeEnum.IncomingFeeder || mFileData.Config.FeederType.Value == FeederTypeEnum.Coupler);
                        break; 
                    case V.V_ABT_BLOCK:
                        visible = (mFileData.LogicControl.V11.Value || mFileData.LogicControl.V14.Value) && (mFileData.Config.FeederType.Value == FeederTypeEnum.IncomingFeeder || mFileData.Config.FeederType.Value == FeederTypeEnum.Coupler);
                        break;
                    #endregion
                    #region RNM
                    case V.V_PROHIBITION_RNM_1BS:
                    case V.V_RNM_READY_1BS:
                    case V.V_START_RNM_1BS:
                    case V.V_OPERATION_RNM_1BS:
                    case V.V_FAIL_WORK_RNM_1BS:
                    case V.V_PROHIBITION_RNM_2BS:
                    case V.V_RNM_READY_2BS:
                    case V.V_START_RNM_2BS:
                    case V.V_OPERATION_RNM_2BS:
                    case V.V_FAIL_WORK_RNM_2BS:
                    case V.V_PROHIBITION_RNM_3BS:
                    case V.V_RNM_READY_3BS:
                    case V.V_START_RNM_3BS:
                    case V.V_OPERATION_RNM_3BS:
                    case V.V_FAIL_WORK_RNM_3BS:
                        visible = mFileData.Rnm.V0.Value;
                        break;
                    case V.V_50BF_FABT_1BS:
                    case V.V_50BF_FABT_3BS:
                        visible = mFileData.Fabt.V28.Value;
                        break;
                    case V.V_50BF_FABT_2BS:
                        if (mFileData.IsFabt1)
                        {
                            visible = mFileData.Fabt.V28.Value && !mFileData.Rnm.V0.Value && mFileData.Settings.BusSectionList[0].CLVT_Enable.Value;
                        }
                        else
                        {
                            visible = mFileData.Fabt.V28.Value;
                        }
                        break;
                    case V.V_RNM_BBC_OPEN:
                    case V.V_RNM_CB_CLOSE:
                    case V.V_BBC_RNM_READY:
                        visible = mFileData.LogicControl.V14.Value && (mFileData.Config.FeederType.Value == FeederTypeEnum.IncomingFeeder || mFileData.Config.FeederType.Value == FeederTypeEnum.Coupler);
                        break;
                    #endregion
                    case V.V_PPS_PULSE:
                        // Needs IEC 61850 sampled values enabled and the sync mode set to PPS. If
                        // either is missing, the pulse signal is hidden.
                        visible = mFileData.Config.IEC61850_SV_Enable.Value && mFileData.Protocol.IEC61850_SV_SyncMode.Value == SyncModeEnum.PPS;
                        break;
                    case V.V_START_CUR_PR:
                        if (!mFileData.IsRpa1) break;
                        visible = mFileData.Config.FeederType.Value == FeederTypeEnum.Feeder;
                        break;
                    case V.V_CUR_PR:
                        if (!mFileData.IsRpa1) break;
                        visible = (mFileData.LogicControl.V11.Value || mFileData.LogicControl.V14.Value) && (mFileData.Config.FeederType.Value == FeederTypeEnum.IncomingFeeder || mFileData.Config.FeederType.Value == FeederTypeEnum.Coupler);
                        break;

                    case V.V_CB_POS_CONTR_3VV:
                    case V.V_CB_POS_CONTR_4VV:
                        if (!mFileData.IsFabt2) break;
                        // V1[0] is checked for every circuit-breaker position key, so
                        // LogicControl.V1 must have at least one entry. The coupler type then
                        // selects which variant is shown, and the 3VV/4VV and 1SV/2SV variants
                        // stay visible when IsFabt2 is false.
                        visible = mFileData.LogicControl.V1[0].Value && mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross;
                        break;
                    case V.V_CB_POS_CONTR_SV:
                        visible = mFileData.LogicControl.V1[0].Value && (mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Disable || mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass);
                        break;
                    case V.V_CB_POS_CONTR_SV_BP:
                        visible = mFileData.LogicControl.V1[0].Value && mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass;
                        break;
                    case V.V_CB_POS_CONTR_1SV:
                    case V.V_CB_POS_CONTR_2SV:
                        if (!mFileData.IsFabt2) break;
                        visible = mFileData.LogicControl.V1[0].Value && mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.BCBC;
                        break;

                    case V.V_CONTR_BLOCK_3VV:
                    case V.V_CONTR_BLOCK_4VV:
                    case V.V_CONTR_FAULT_3VV:
                    case V.V_CONTR_FAULT_4VV:
                    case V.V_TWCB_ERROR_3VV:
                    case V.V_TWCB_ERROR_4VV:
                    case V.V_COMM_ON_3VV:
                    case V.V_COMM_ON_4VV:
                    case V.V_COMM_OFF_3VV:
                    case V.V_COMM_OFF_4VV:
                    case V.V_COMM_ON_DELAY_3VV:
                    case V.V_COMM_ON_DELAY_4VV:
                    case V.V_COMM_OFF_DELAY_3VV:
                    case V.V_COMM_OFF_DELAY_4VV:
                        if (!mFileData.IsFabt2) break;
                        visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross;
                        break;
                    case V.V_CONTR_BLOCK_SV:
                    case V.V_CONTR_FAULT_SV:
                    case V.V_TWCB_ERROR_SV:
                    case V.V_COMM_ON_SV:
                    case V.V_COMM_OFF_SV:
                    case V.V_COMM_ON_DELAY_SV:
                    case V.V_COMM_OFF_DELAY_SV:
                        visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Disable || mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass;
                        break;
                    case V.V_CONTR_BLOCK_SV_BP:
                    case V.V_CONTR_FAULT_SV_BP:
                    case V.V_TWCB_ERROR_SV_BP:
                    case V.V_COMM_ON_SV_BP:
                    case V.V_COMM_OFF_SV_BP:
                    case V.V_COMM_ON_DELAY_SV_BP:
                    case V.V_COMM_OFF_DELAY_SV_BP:
                        visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass;
                        break;
                    case V.V_CONTR_BLOCK_1SV:
                    case V.V_CONTR_FAULT_1SV:
                    case V.V_TWCB_ERROR_1SV:
                    case V.V_CONTR_BLOCK_2SV:
                    case V.V_CONTR_FAULT_2SV:
                    case V.V_TWCB_ERROR_2SV:
                    case V.V_COMM_ON_1SV:
                    case V.V_COMM_ON_2SV:
                    case V.V_COMM_OFF_1SV:
                    case V.V_COMM_OFF_2SV:
                    case V.V_COMM_ON_DELAY_1SV:
                    case V.V_COMM_ON_DELAY_2SV:
                    case V.V_COMM_OFF_DELAY_1SV:
                    case V.V_COMM_OFF_DELAY_2SV:
                        if (!mFileData.IsFabt2) break;
                        visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.BCBC;
                        break;

                    // MCB VT FAULT
                    case V.V_MCB_VT_FAULT_BS:
                    case V.V_MCB_VT_FAULT_1BS:
                        // Bus index 0 serves both the single-section names and the first-section
                        // names. The second argument chooses the enable flag inside the helper:
                        // level 0 selects BBVT_Enable and level 1 selects CLVT_Enable.
                        visible = IsVisible_V_MCB_VT_FAULT_XX(0, 0);
                        break;
                    case V.V_MCB_VT_FAULT_VV:
                    case V.V_MCB_VT_FAULT_1VV:
                        visible = IsVisible_V_MCB_VT_FAULT_XX(0, 1);
                        break;
                    case V.V_MCB_VT_FAULT_2BS:
                        visible = IsVisible_V_MCB_VT_FAULT_XX(1, 0);
                        break;
                    case V.V_MCB_VT_FAULT_2VV:
                        visible = IsVisible_V_MCB_VT_FAULT_XX(1, 1);
                        break;
                    case V.V_MCB_VT_FAULT_3BS:
                        visible = IsVisible_V_MCB_VT_FAULT_XX(2, 0);
                        break;
                    case V.V_MCB_VT_FAULT_3VV:
                        visible = IsVisible_V_MCB_VT_FAULT_XX(2, 1);
                        break;

                    // VT FAULT
                    case V.V_VT_FAULT_BS:
                    case V.V_VT_FAULT_1BS:
                        visible = IsVisible_V_VT_FAULT_XX(0, 0);
                        break;
                    case V.V_VT_FAULT_VV:
                    case V.V_VT_FAULT_1VV:
                        visible = IsVisible_V_VT_FAULT_XX(0, 1);
                        break;
                    case V.V_VT_FAULT_2BS:
                        visible = IsVisible_V_VT_FAULT_XX(1, 0);
                        break;
                    case V.V_VT_FAULT_2VV:
                        visible = IsVisible_V_VT_FAULT_XX(1, 1);
                        break;
                    case V.V_VT_FAULT_3BS:
                        visible = IsVisible_V_VT_FAULT_XX(2, 0);
                        break;
                    case V.V_VT_FAULT_3VV:
                        visible = IsVisible_V_VT_FAULT_XX(2, 1);
                        break;

                    case V.V_START_OSC:
                    case V.V_OPERATION_OSC:
                    case V.V_TERMINAL_FAULT:
                    // These three keys fall through with the default and stay visible. They are
                    // the same keys whose oscillogram or message cells are created blocked.
                    default:
                        break;
                }
                kvp.Value.IsVisible = visible;
                // The row lookup uses the item's Function text, so that text must equal the row's
                // element name (the key's name). A missing entry makes the indexer throw
                // KeyNotFoundException. Copying the flag onto the row is what lets
                // GetVisibleSignal detect newly shown signals.
                FunctionDictionary[kvp.Value.Function].IsVisible = visible;
            }
        }

        /// <summary>
        /// Отображение внутреннего выходного сигнала V_MCB_VT_FAULT_XX в таблице соответствия в зависимости от процессных параметров.
        /// </summary>
        /// <param name="bus">0/1/2 1 2 3 секция</param>
        /// <param name="level">0/1 БШ 1СШ</param>
        /// <returns></returns>
        private bool IsVisible_V_MCB_VT_FAULT_XX(int bus, int level)
        {
            // Visible only when all of these hold: VTS.V0 and VTS.V13 are set; the section's
            // enable flag for the level is set (level 0 uses BBVT_Enable, any other level
            // CLVT_Enable); and V14 or V15 at [bus][level] is set. Example: (1, 1) checks
            // BusSectionList[1].CLVT_Enable, then V14[1][1] or V15[1][1].
            if (mFileData.VTS.V0.Value && mFileData.VTS.V13.Value)
            {
                if (level == 0 ? mFileData.Settings.BusSectionList[bus].BBVT_Enable.Value : mFileData.Settings.BusSectionList[bus].CLVT_Enable.Value)
                {
                    return mFileData.VTS.V14[bus][level].Value || mFileData.VTS.V15[bus][level].Value;
                }
            }
            return false;
        }

        /// <summary>
        /// Отображение внутреннего выходного сигнала V_VT_FAULT_XX в таблице соответствия в зависимости от процессных параметров.
        /// </summary>
        /// <param name="bus">0/1/2 1 2 3 секция</param>
        /// <param name="level">0/1 БШ 1СШ</param>
        /// <returns></returns>
        private bool IsVisible_V_VT_FAULT_XX(int bus, int level)
        {
            // Unlike the MCB check, only VTS.V0 is required, after which the result is just the
            // section's enable flag for the level. With VTS.V0 off, every VT fault key is hidden.
            if (mFileData.VTS.V0.Value)
            {
                if (level == 0)
                {
                    return mFileData.Settings.BusSectionList[bus].BBVT_Enable.Value;
                }
                else
                {
                    return mFileData.Settings.BusSectionList[bus].CLVT_Enable.Value;
                }
            }
            return false;
        }

        /// <summary>
        /// Отображение внутренних сигналов ШИУ в таблице соответствия в зависимости от процессных параметров.
        /// </summary>
        public void SetVisibleLocalFunction()
        {
            foreach (KeyValuePair<VI, EditMessageMatrix> kvp in mFileData.VIItemsSource)
            {
                // Local keys start visible as well. Cases guarded by IsFabt2 fall back to a looser
                // rule when it is false: either no change, or only the Abt, Rnm or LogicControl
                // flag without the bus coupler check. For example, VI_ON_ABT_3VV needs Abt.V0 and
                // Cross when IsFabt2 is set, but only Abt.V0 when it is not.
                bool visible = true;
                switch (kvp.Key)
                {
                    case VI.VI_BLOCK_U2_BS:
                    case VI.VI_BLOCK_U2_1BS:
                        visible = IsVisible_VI_BLOCK_U2_XX(0, 0);
                        break;
                    case VI.VI_BLOCK_U2_VV:
                    case VI.VI_BLOCK_U2_1VV:
                        visible = IsVisible_VI_BLOCK_U2_XX(0, 1);
                        break;
                    case VI.VI_BLOCK_U2_2BS:
                        visible = IsVisible_VI_BLOCK_U2_XX(1, 0);
                        break;
                    case VI.VI_BLOCK_U2_2VV:
                        visible = IsVisible_VI_BLOCK_U2_XX(1, 1);
                        break;
                    case VI.VI_ON_ABT_3VV:
                    case VI.VI_ON_ABT_4VV:
                        if (mFileData.IsFabt2)
                        {
                            visible = mFileData.Abt.V0.Value && mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross;
                        }
                        else
                        {
                            visible = mFileData.Abt.V0.Value;
                        }
                        break;
                    case VI.VI_OFF_RNM_3VV:
                    case VI.VI_OFF_RNM_4VV:
                    case VI.VI_ON_3VV:
                    case VI.VI_ON_4VV:
                        if (mFileData.IsFabt2)
                        {
                            visible = mFileData.Rnm.V0.Value && mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross;
                        }
                        else
                        {
                            visible = mFileData.Rnm.V0.Value;
                        }
                        break;
                    case VI.VI_OFF_RNM_SV:
                    case VI.VI_OFF_RNM_SV_1BS:
                    case VI.VI_OFF_RNM_SV_2BS:
                    case VI.VI_OFF_SV:
                        visible = mFileData.Rnm.V0.Value && (mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Disable || mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass);
                        break;
                    case VI.VI_ON_ABT_SV:
                    case VI.VI_ON_ABT_SV_1BS:
                    case VI.VI_ON_ABT_SV_2BS:
                        if (mFileData.IsFabt2)
                        {
                            visible = mFileData.Abt.V0.Value && (mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Disable || mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass);
                        }
                        else
                        {
                            visible = mFileData.Abt.V0.Value;
                        }
                        break;
                    case VI.VI_OFF_1SV:
                    case VI.VI_OFF_2SV:
                        if (mFileData.IsFabt2)
                        {
                            visible = mFileData.Rnm.V0.Value && mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.BCBC;
                        }
                        else
                        {
                            visible = mFileData.Rnm.V0.Value;
                        }
                        break;
                    case VI.VI_ON_FABT_3VV:
                    case VI.VI_ON_FABT_4VV:
                        if (mFileData.IsFabt2)
                        {
                            visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross;
                        }
                        break;
                    case VI.VI_ON_FABT_SV:
                    case VI.VI_ON_FABT_SV_1BS:
                    case VI.VI_ON_FABT_SV_2BS:
                        visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Disable || mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass;
                        break;
                    case VI.VI_COMM_OFF_3VV:
                    case VI.VI_COMM_OFF_4VV:
                    case VI.VI_CB_CONTR_CLOSED_3VV:
                    case VI.VI_CB_CONTR_CLOSED_4VV:
                    case VI.VI_CB_CONTR_OPENED_3VV:
                    case VI.VI_CB_CONTR_OPENED_4VV:
                    case VI.VI_OFF_3VV:
                    case VI.VI_OFF_4VV:
                        if (mFileData.IsFabt2)
                        {
                            visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross;
                        }
                        break;
                    case VI.VI_COMM_OFF_SV:
                    case VI.VI_CB_CONTR_CLOSED_SV:
                    case VI.VI_CB_CONTR_OPENED_SV:
                    case VI.VI_ON_SV:
                        visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Disable || mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass;
                        break;
                    case VI.VI_COMM_OFF_SV_BP:
                    case VI.VI_CB_CONTR_CLOSED_SV_BP:
                    case VI.VI_CB_CONTR_OPENED_SV_BP:
                    case VI.VI_ON_SV_BP:
                    case VI.VI_OFF_SV_BP:
                    case VI.VI_ON_FABT_SV_BP:
                    case VI.VI_OFF_FABT_SV_BP:
                        visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass;
                        break;
                    case VI.VI_COMM_OFF_1SV:
                    case VI.VI_COMM_OFF_2SV:
                    case VI.VI_CB_CONTR_CLOSED_1SV:
                    case VI.VI_CB_CONTR_CLOSED_2SV:
                    case VI.VI_CB_CONTR_OPENED_1SV:
                    case VI.VI_CB_CONTR_OPENED_2SV:
                    case VI.VI_ON_1SV:
                    case VI.VI_ON_2SV:
                        visible = mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.BCBC;
                        break;

                    case VI.VI_CIRCUITRY_READY_ABT:
                    case VI.VI_OFF_ABT_1VV:
                    case VI.VI_OFF_ABT_2VV:
                    case VI.VI_ON_ABT_1VV:
                    case VI.VI_ON_ABT_2VV:
                    case VI.VI_FAIL_WORK_ABT_1BS:
                    case VI.VI_FAIL_WORK_ABT_2BS:
                    case VI.VI_FAIL_WORK_ABT_3BS:
                        visible = mFileData.Abt.V0.Value;
                        break;

                    case VI.VI_PROHIBITION_RNM:
                    case VI.VI_ON_RNM_1VV:
                    case VI.VI_ON_RNM_2VV:
                    case VI.VI_OFF_RNM_2VV:
                    case VI.VI_ON_1VV:
                    case VI.VI_ON_2VV:
                        visible = mFileData.Rnm.V0.Value;
                        break;

                    case VI.VI_OFF_50BF_ABT_1VV:
                    case VI.VI_OFF_50BF_ABT_2VV:
                        visible = mFileData.Abt.V0.Value && mFileData.Abt.V21.Value;
                        break;
                    case VI.VI_OFF_50BF_ABT_3VV:
                    case VI.VI_OFF_50BF_ABT_4VV:
                        if (mFileData.IsFabt2)
                        {
                            visible = mFileData.Abt.V0.Value && mFileData.Abt.V21.Value && mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross;
                        }
                        else
                        {
                            visible = mFileData.Abt.V0.Value && mFileData.Abt.V21.Value;
                        }
                        break;
                    case VI.VI_OFF_50BF_ABT_SV:
                        visible = mFileData.Abt.V0.Value && mFileData.Abt.V21.Value && (mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Disable || mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass);
                        break;
                    case VI.VI_OFF_50BF_FABT_1VV:
                    case VI.VI_OFF_50BF_FABT_2VV:
                        visible = mFileData.Fabt.V28.Value;
                        break;
                    case VI.VI_OFF_50BF_FABT_3VV:
                    case VI.VI_OFF_50BF_FABT_4VV:
                        visible = mFileData.Fabt.V28.Value && mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross;
                        break;
                    case VI.VI_OFF_50BF_FABT_SV:
                        visible = mFileData.Fabt.V28.Value && (mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Disable || mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass);
                        break;
                    case VI.VI_ON_MRNM_1VV:
                    case VI.VI_ON_MRNM_2VV:
                        visible = mFileData.LogicControl.V28.Value;
                        break;
                    case VI.VI_OFF_MRNM_1BS_SV:
                    case VI.VI_OFF_MRNM_2BS_SV:
                        visible = mFileData.LogicControl.V28.Value && (mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Disable || mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass);
                        break;
                    case VI.VI_OFF_MRNM_3VV:
                    case VI.VI_OFF_MRNM_4VV:
                        visible = mFileData.LogicControl.V28.Value && mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross;
                        break;
                    case VI.VI_ON_MBT_1VV:
                    case VI.VI_ON_MBT_2VV:
                    case VI.VI_OFF_MBT_1VV:
                    case VI.VI_OFF_MBT_2VV:
                        visible = mFileData.LogicControl.V26.Value;
                        break;
                    case VI.VI_ON_MBT_3VV:
                    case VI.VI_ON_MBT_4VV:
                        if (mFileData.IsFabt2)
                        {
                            visible = mFileData.LogicControl.V26.Value && mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Cross;
                        }
                        else
                        {
                            visible = mFileData.LogicControl.V26.Value;
                        }
                        break;
                    case VI.VI_ON_MBT_1BS_SV:
                    case VI.VI_ON_MBT_2BS_SV:
                        visible = mFileData.LogicControl.V26.Value && (mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Disable || mFileData.Config.BusCouplerType.Value == BusCouplerTypeEnum.Bypass);
                        break;
                    default:
                        break;
                }
                // As with inputs, only the message item's IsVisible changes here.
                kvp.Value.IsVisible = visible;
            }
        }
        /// <summary>
        /// Отображение внутреннего выходного сигнала VI_BLOCK_U2_XX в таблице соответствия в зависимости от процессных параметров.
        /// </summary>
        /// <param name="bus">0/1/2 1 2 3 секция</param>
        /// <param name="level">0/1 БШ 1СШ</param>
        /// <returns></returns>
        private bool IsVisible_VI_BLOCK_U2_XX(int bus, int level)
        {
            // Visible when VTS.V0, the section's BBVT_Enable and VTS.V1[bus][level] are all set.
            // The enable flag is BBVT_Enable for both levels; only the V1 lookup uses level.
            return mFileData.VTS.V0.Value && mFileData.Settings.BusSectionList[bus].BBVT_Enable.Value && mFileData.VTS.V1[bus][level].Value;
        }

        #region Intersection
        /// <summary>
        /// Проверка матрицы отношений по пересечениям на:
        /// 1)Главное реле отключает более 128 УВВ
        /// 2)Сигнальный контакт пусковой защиты размыкается для более чем 128 УВВ
        /// 3)Записей в журнал осциллограмм для пусковой защиты длительностью от возврата более чем 128 УВВ
        /// 4)Записи в журнал событий с пускорвым и отключающим параметром для пусковой защиты длительностью от возврата более чем 128 УВВ
        /// 5)Светодиодная индикация от пусковой защиты длительностью от возврата более чем 128 УВВ
        /// </summary>
        /// <param name="rowList">Список строк</param>
        /// <returns></returns>
        public bool MatrixIntersectionIsValid(List<RowMatrixModel> rowList)
        {
            // Each of the four FileData matrices counts intersections for the given rows. The
            // first count above 128 makes the check fail, and the remaining matrices are not
            // counted. A count of exactly 128 still passes, so 129 in any one matrix is the
            // smallest failing value.
            int cnt = mFileData.MatrixOut.GetIntersectionCount(rowList);
            if (cnt > 128)
            {
                return false;
            }
            cnt = mFileData.MatrixLed.GetIntersectionCount(rowList);
            if (cnt > 128)
            {
                return false;
            }
            cnt = mFileData.MatrixMsg.GetIntersectionCount(rowList);
            if (cnt > 128)
            {
                return false;
            }
            cnt = mFileData.MatrixOsc.GetIntersectionCount(rowList);
            if (cnt > 128)
            {
                return false;
            }
            return true;
        }
        #endregion
        #endregion PrivateMethod

        #region Event
        /// <summary>
        /// Обновление зависимых заголовков для логический вход
        /// </summary>
        public void UpdateValueDiscreteIn()
        {
            // Rewrites title cell 1, the logic-input text added second in
            // GenerateMatrixDiscreteIn. The loop bound comes from the live input list while the
            // rows were made at construction, so this relies on the number of discrete inputs
            // being unchanged since then.
            for (int i = 0; i < DiscreteInCount; i++)
            {
                DiscreteInRowList[i].TitleList[1].WindowText = mFileData.DiscreteIn.DiscreteInList[i].LogicInput;
            }
        }
        /// <summary>
        /// Обновление зависимых заголовков групы сигналов.
        /// </summary>
        private void UpdateValueFunction()
        {
            //Ранее отображаемые сигналы
            List<RowMatrixModel> variableOldList = new List<RowMatrixModel>();
            // Snapshot taken before visibility is recomputed. Comparing it with the later snapshot
            // isolates the signals that have just become visible.
            variableOldList.AddRange(GetVisibleSignal(FunctionDictionary));
            //установка отображаемых сигналов
            SetVisibleSignalFunction();
            //актуально отображаемые сигналы
            List<RowMatrixModel> variableActivList = new List<RowMatrixModel>();
            // Except keeps rows that are visible now but were not before, using RowMatrixModel's
            // equality. Example: before {A, B} and after {B, C} gives only C. A, which became
            // hidden, gets no change.
            variableActivList.AddRange(GetVisibleSignal(FunctionDictionary));
            //сигналы, которые стали отображаться
            List<RowMatrixModel> variableList = variableActivList.Except(variableOldList).ToList();
            //Задание полей таблицы отношений в зависимости от заполненных параметров
            SetSignalEvent(variableList);
        }
        /// <summary>
        /// Ищет актуально видимые сигналы.
        /// </summary>
        /// <param name="source">Исходная колекция сигналов.</param>
        /// <returns></returns>
        private List<RowMatrixModel> GetVisibleSignal(Dictionary<string, RowMatrixModel> source)
        {
            // Returns a new list on each call, so later visibility changes on rows do not alter
            // which rows an earlier snapshot holds. The order follows the dictionary's
            // enumeration.
            List<RowMatrixModel> variableList = new List<RowMatrixModel>();
            variableList.AddRange(source.Values.Where(x => x.IsVisible).ToList());
            return variableList;
        }
        /// <summary>
        /// Устанавливает значения полей для текущего сигнала исходя из заполненных полей сообщения, осц, входных реле таблицы соответствия
        /// </summary>
        /// <param name="variableList">Какой сигнал</param>
        private void SetSignalEvent(List<RowMatrixModel> variableList)
        {
            foreach (RowMatrixModel item in variableList)
            {
                // The element name is parsed back into the key type. Names built from the key's
                // ToString convert back cleanly, while any other name makes Enum.Parse throw
                // ArgumentException. Only the oscillogram and message matrices receive default
                // values; relay and LED columns are left as they are.
                V variable = (V)Enum.Parse(typeof(V), item.ElementName);
                mFileData.MatrixOsc.SetDefaultValue(variable);
                mFileData.MatrixMsg.SetDefaultValue(variable);
            }
        }
        #endregion Event
    }
}
