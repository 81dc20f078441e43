using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Поиск элементов по имени и синтаксический анализ логических уравнений ("ЦЕЛЬ = выражение").
    /// </summary>
    public class SyntaxAnalyzer
    {
        private static readonly string[] mOperators = { "AND", "OR", "XOR", "NOT" };
        private static readonly Regex mTokenRegex = new Regex(@"\s*(?:(?<id>[A-Za-z_][A-Za-z0-9_/]*)|(?<num>[0-9]+(?:\.[0-9]+)?)|(?<sym>[(),=])|(?<bad>\S))");

        /// <summary>
        /// Аргументы функций, как их вставляет список функций (SignalTreeList): B - переменная или выражение,
        /// T - имя выдержки времени (LogicEqDt), N - число импульсов; "*" - аргументов сколько угодно (LATCH).
        /// Коды ошибок: формат вызова, число аргументов, аргумент не того вида.
        /// </summary>
        private static readonly Dictionary<string, (SRESULT format, SRESULT count, SRESULT arg, string args)> mFunctions = new Dictionary<string, (SRESULT, SRESULT, SRESULT, string)>
        {
            { "TON", (SRESULT.SR_TON_FORMAT_ERROR, SRESULT.SR_TON_COUNT_ERROR, SRESULT.SR_TON_ARG_ERROR, "BT") },
            { "TOF", (SRESULT.SR_TOF_FORMAT_ERROR, SRESULT.SR_TOF_COUNT_ERROR, SRESULT.SR_TOF_ARG_ERROR, "BT") },
            { "TMOC", (SRESULT.SR_TMOC_FORMAT_ERROR, SRESULT.SR_TMOC_COUNT_ERROR, SRESULT.SR_TMOC_ARG_ERROR, "BT") },
            { "TMOI", (SRESULT.SR_TMOI_FORMAT_ERROR, SRESULT.SR_TMOI_COUNT_ERROR, SRESULT.SR_TMOI_ARG_ERROR, "BT") },
            { "PULSE", (SRESULT.SR_PULSE_FORMAT_ERROR, SRESULT.SR_PULSE_COUNT_ERROR, SRESULT.SR_PULSE_TIME_ERROR, "TTN") },
            { "LATCH", (SRESULT.SR_LATCH_FORMAT_ERROR, SRESULT.SR_LATCH_ARG_ZERO_ERROR, SRESULT.SR_LATCH_ARG_ERROR, "B*") },
            { "SR", (SRESULT.SR_SR_FORMAT_ERROR, SRESULT.SR_SR_COUNT_ERROR, SRESULT.SR_SR_ARG_ERROR, "BB") },
            { "RS", (SRESULT.SR_RS_FORMAT_ERROR, SRESULT.SR_RS_COUNT_ERROR, SRESULT.SR_RS_ARG_ERROR, "BB") },
            // Выбран: аргументы VSX в программе нигде не описаны - они не проверяются (как и прежде)
            { "VSX", (SRESULT.SR_VSX_FORMAT_ERROR, SRESULT.SR_OK, SRESULT.SR_OK, null) }
        };

        private readonly FileData mFileData;

        public SyntaxAnalyzer(FileData fileData)
        {
            mFileData = fileData;
        }

        #region Элементы

        /// <summary>
        /// Все защиты (и контроль цепей ТТ/ТН) с сигналами TIS.
        /// </summary>
        private IEnumerable<VariableGroup> VariableGroups
        {
            get
            {
                foreach (var protection in mFileData.Protections.ItemList)
                {
                    yield return protection;
                }
                if (mFileData.CTS != null) yield return mFileData.CTS;
                if (mFileData.VTS != null) yield return mFileData.VTS;
            }
        }

        public bool VariableIsExist(string name)
        {
            Element element = null;
            return GetElementByName(name, ref element) == SRESULT.SR_OK;
        }

        /// <summary>
        /// Элемент по имени: I1, O1, VL1, V_..., TIS..., C_0, AI_1_1, RDI_..., NDI_... и т.п.
        /// </summary>
        public SRESULT GetElementByName(string name, ref Element element)
        {
            element = null;
            name = name?.Trim();
            if (string.IsNullOrEmpty(name))
            {
                return SRESULT.SR_ELEMENT_ERROR;
            }

            int index = mFileData.DiscreteIn.ItemList.FindIndex(g => g.ElementName == name);
            if (index >= 0)
            {
                element = new ElementDiscreteIn(index, mFileData.DiscreteIn.ItemList);
                return SRESULT.SR_OK;
            }

            index = mFileData.DiscreteOut.ItemList.FindIndex(g => g.ElementName == name);
            if (index >= 0)
            {
                element = new ElementDiscreteOut(index, mFileData.DiscreteOut.ItemList);
                return SRESULT.SR_OK;
            }

            if (name.StartsWith("TIS"))
            {
                foreach (var group in VariableGroups)
                {
                    var tis = group.TisList.FirstOrDefault(g => g.ElementName == name);
                    if (tis != null)
                    {
                        element = new ElementTIS(group, tis.BusNumber, tis.LevelNumber, tis.Number, tis);
                        return SRESULT.SR_OK;
                    }
                }
                return SRESULT.SR_ELEMENT_ERROR;
            }

            Match match = Regex.Match(name, @"^C_([01])$");
            if (match.Success)
            {
                element = new ElementC(int.Parse(match.Groups[1].Value));
                return SRESULT.SR_OK;
            }

            match = Regex.Match(name, @"^(AI|AE)_(\d+)_(\d+)$");
            if (match.Success)
            {
                int number = int.Parse(match.Groups[2].Value) - 1;
                int type = int.Parse(match.Groups[3].Value) - 1;
                var items = match.Groups[1].Value == "AI" ? mFileData.AnalogInItemsSource : mFileData.AnalogEqItemsSource;
                if (!items.ContainsKey(number) || !Enum.IsDefined(typeof(MeasureType), type))
                {
                    return SRESULT.SR_ELEMENT_ERROR;
                }
                element = match.Groups[1].Value == "AI"
                    ? new ElementAnalogIn((AI)number, (MeasureType)type)
                    : new ElementAnalogEq((AE)number, (MeasureType)type);
                return SRESULT.SR_OK;
            }

            if (TryGetElement(name, mFileData.VLItemsSource, k => new ElementVL(k, mFileData.VLItemsSource), ref element) ||
                TryGetElement(name, mFileData.VEItemsSource, k => new ElementVE(k, mFileData.VEItemsSource), ref element) ||
                TryGetElement(name, mFileData.VIItemsSource, k => new ElementVI(k, mFileData.VIItemsSource), ref element) ||
                TryGetElement(name, mFileData.VItemsSource, k => new ElementV(k, mFileData.VItemsSource), ref element) ||
                TryGetElement(name, mFileData.FunctionInputItemsSource, k => new ElementV(k, mFileData.FunctionInputItemsSource), ref element) ||
                TryGetElement(name, mFileData.FunctionOutputItemsSource, k => new ElementV(k, mFileData.FunctionOutputItemsSource), ref element) ||
                TryGetElement(name, mFileData.LogicInputItemsSource, k => new ElementRDI(k, mFileData.LogicInputItemsSource), ref element) ||
                TryGetElement(name, mFileData.NDIItemsSource, k => new ElementNDI(k, mFileData.NDIItemsSource), ref element) ||
                TryGetElement(name, mFileData.HMIItemsSource, k => new ElementHMI(k, mFileData.HMIItemsSource), ref element) ||
                TryGetElement(name, mFileData.TCItemsSource, k => new ElementTC(k, mFileData.TCItemsSource), ref element) ||
                TryGetElement(name, mFileData.StatusItemsSource, k => new ElementSTATUS(k, mFileData.StatusItemsSource), ref element))
            {
                return SRESULT.SR_OK;
            }

            // Имя переменной V не по формату: ни Vномер, ни V_имя (у VL, VE, VI свои коды)
            return Regex.IsMatch(name, @"^V(?![LEI_]|[0-9]+$)") ? SRESULT.SR_V_FORMAT_ERROR : SRESULT.SR_ELEMENT_ERROR;
        }

        private static bool TryGetElement<T>(string name, Dictionary<T, ElementLib> itemsSource, Func<T, Element> create, ref Element element) where T : struct
        {
            if (itemsSource != null && Enum.TryParse(name, false, out T key) && Enum.IsDefined(typeof(T), key) && key.ToString() == name && itemsSource.ContainsKey(key))
            {
                element = create(key);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Порядковый номер элемента для сортировки матриц: TIS защит, затем остальные по типу и номеру.
        /// </summary>
        public int GetElementOrder(string name)
        {
            int order = 0;
            foreach (var group in VariableGroups)
            {
                int index = group.TisList.FindIndex(g => g.ElementName == name);
                if (index >= 0)
                {
                    return order + index;
                }
                order += group.TisList.Count;
            }

            Element element = null;
            if (GetElementByName(name, ref element) != SRESULT.SR_OK)
            {
                return int.MaxValue;
            }
            return order + ((int)element.Code + 1) * 100000 + element.Number;
        }

        #endregion

        #region Анализ уравнений

        /// <summary>
        /// Проверка логических уравнений: присваивание, скобки, операторы, существование и доступ к элементам.
        /// </summary>
        public IEnumerable<LogEntry> Analyze(List<SectionLogicEq.LogicEqItem> eqList, List<SectionLogicEqDt.LogicEqDtItem> dtList)
        {
            var logs = new List<LogEntry>();
            var dtNames = new HashSet<string>(dtList.Select(g => g.Name.Value));
            var assigned = new HashSet<string>();

            for (int line = 0; line < eqList.Count; line++)
            {
                string text = eqList[line].Text.Value ?? string.Empty;
                int comment = text.IndexOf("//", StringComparison.Ordinal);
                if (comment >= 0)
                {
                    text = text.Substring(0, comment);
                }
                if (string.IsNullOrWhiteSpace(text))
                {
                    continue;
                }

                var error = AnalyzeLine(text, dtNames, assigned);
                if (error != null)
                {
                    logs.Add(new LogEntry(line, error.Value.position, GetMessage(error.Value.result)));
                }
            }
            return logs;
        }

        private (SRESULT result, int position)? AnalyzeLine(string text, HashSet<string> dtNames, HashSet<string> assigned)
        {
            var tokens = new List<(string kind, string value, int position)>();
            foreach (Match match in mTokenRegex.Matches(text))
            {
                if (match.Groups["bad"].Success)
                {
                    return (SRESULT.SR_EQ_OPERATOR_ERROR, match.Groups["bad"].Index);
                }
                var group = match.Groups["id"].Success ? match.Groups["id"] : match.Groups["num"].Success ? match.Groups["num"] : match.Groups["sym"];
                tokens.Add((match.Groups["id"].Success ? "id" : match.Groups["num"].Success ? "num" : group.Value, group.Value, group.Index));
            }

            int equalCount = tokens.Count(g => g.kind == "=");
            if (equalCount == 0)
            {
                return (SRESULT.SR_EQUAL_NONE_ERROR, 0);
            }
            if (equalCount > 1)
            {
                return (SRESULT.SR_EQUAL_COUNT_ERROR, tokens.Last(g => g.kind == "=").position);
            }
            if (tokens.Count < 3 || tokens[0].kind != "id" || tokens[1].kind != "=")
            {
                return (SRESULT.SR_EQUAL_ERROR, tokens.First(g => g.kind == "=").position);
            }

            // Цель присваивания: существующий элемент, доступный для записи, один раз
            Element target = null;
            SRESULT targetResult = GetElementByName(tokens[0].value, ref target);
            if (targetResult != SRESULT.SR_OK)
            {
                return (targetResult, tokens[0].position);
            }
            if (target.W == 0)
            {
                return (SRESULT.SR_WRITE_ERROR, tokens[0].position);
            }
            if (!assigned.Add(tokens[0].value))
            {
                return (target.Code == ElementCodeEnum.DISCRETE_V ? SRESULT.SR_V_REUSED_ERROR :
                        target.Code == ElementCodeEnum.DISCRETE_TIS ? SRESULT.SR_TIS_REUSED_ERROR : SRESULT.SR_WRITE_ERROR, tokens[0].position);
            }

            // Выражение: операнд (оператор операнд)*, NOT перед операндом, функции с аргументами в скобках.
            // Стек скобок: имя функции (null - простые скобки) и номер текущего аргумента
            var brackets = new Stack<(string function, int arg)>();
            bool expectOperand = true;
            for (int i = 2; i < tokens.Count; i++)
            {
                var token = tokens[i];
                bool isOperator = token.kind == "id" && mOperators.Contains(token.value) && token.value != "NOT";
                bool isFunction = token.kind == "id" && mFunctions.ContainsKey(token.value);
                var bracket = brackets.Count > 0 ? brackets.Peek() : (function: null, arg: 0);
                var format = bracket.function != null ? mFunctions[bracket.function] : default;
                // Вид текущего аргумента функции: B, T, N; вне функции - B; '?' - аргументы не описаны
                char slot = bracket.function == null ? 'B' : format.args == null ? '?' : format.args[format.args.EndsWith("*") ? 0 : bracket.arg];
                // Ошибка аргумента не того вида; у PULSE свои коды для выдержки и числа импульсов
                SRESULT argError = slot == 'N' ? SRESULT.SR_PULSE_PULSECOUNTER_ERROR : format.arg;

                if ((slot == 'T' || slot == 'N') && (token.kind == "(" || isOperator || isFunction || (token.kind == "id" && token.value == "NOT") ||
                    (!expectOperand && (token.kind == "id" || token.kind == "num"))))
                {
                    // Выдержка и число импульсов - один элемент, не выражение
                    return (argError, token.position);
                }

                if (token.kind == "(")
                {
                    if (!expectOperand) return (SRESULT.SR_EQ_MISS_OPERATOR_ERROR, token.position);
                    brackets.Push((i > 2 && tokens[i - 1].kind == "id" && mFunctions.ContainsKey(tokens[i - 1].value) ? tokens[i - 1].value : null, 0));
                }
                else if (token.kind == ")")
                {
                    if (expectOperand)
                    {
                        // Функция без аргументов
                        return (bracket.function != null && format.args != null && tokens[i - 1].kind == "(" ? format.count : SRESULT.SR_EQ_OPERATOR_ERROR, token.position);
                    }
                    if (brackets.Count == 0) return (SRESULT.SR_EQ_BRACKET_OPEN_ERROR, token.position);
                    if (format.args != null && !format.args.EndsWith("*") && bracket.arg + 1 < format.args.Length) return (format.count, token.position);
                    brackets.Pop();
                }
                else if (token.kind == ",")
                {
                    if (expectOperand || brackets.Count == 0 || bracket.function == null) return (SRESULT.SR_EQ_OPERATOR_ERROR, token.position);
                    if (format.args != null && !format.args.EndsWith("*") && bracket.arg + 1 >= format.args.Length) return (format.count, token.position);
                    brackets.Pop();
                    brackets.Push((bracket.function, bracket.arg + 1));
                    expectOperand = true;
                }
                else if (isOperator)
                {
                    if (expectOperand) return (SRESULT.SR_EQ_OPERATOR_ERROR, token.position);
                    expectOperand = true;
                }
                else if (token.kind == "id" && token.value == "NOT")
                {
                    if (!expectOperand) return (SRESULT.SR_EQ_MISS_OPERATOR_ERROR, token.position);
                }
                else if (isFunction)
                {
                    if (!expectOperand) return (SRESULT.SR_EQ_MISS_OPERATOR_ERROR, token.position);
                    if (i + 1 >= tokens.Count || tokens[i + 1].kind != "(") return (mFunctions[token.value].format, token.position);
                }
                else if (token.kind == "id" || token.kind == "num")
                {
                    if (!expectOperand) return (SRESULT.SR_EQ_MISS_OPERATOR_ERROR, token.position);
                    var error = CheckOperand(token.kind, token.value, slot, dtNames, bracket.function != null ? argError : SRESULT.SR_OK);
                    if (error != SRESULT.SR_OK)
                    {
                        return (error, token.position);
                    }
                    expectOperand = false;
                }
                else
                {
                    return (SRESULT.SR_EQUAL_COUNT_ERROR, token.position);
                }
            }

            if (expectOperand)
            {
                return (SRESULT.SR_EQ_OPERATOR_ERROR, text.Length);
            }
            if (brackets.Count > 0)
            {
                return (SRESULT.SR_EQ_BRACKET_CLOSE_ERROR, text.Length);
            }
            return null;
        }

        /// <summary>
        /// Операнд по виду аргумента: T - имя выдержки, N - целое число импульсов, B - элемент для чтения,
        /// '?' - без проверки вида. argError - код аргумента не того вида (SR_OK - операнд вне функции).
        /// </summary>
        private SRESULT CheckOperand(string kind, string value, char slot, HashSet<string> dtNames, SRESULT argError)
        {
            bool isTime = kind == "id" && dtNames.Contains(value);
            Element element = null;
            switch (slot)
            {
                case 'T':
                    if (isTime) return SRESULT.SR_OK;
                    return kind == "id" && GetElementByName(value, ref element) != SRESULT.SR_OK ? SRESULT.SR_DT_UNDEFINED_ERROR : argError;
                case 'N':
                    return kind == "num" && int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out _) ? SRESULT.SR_OK : argError;
                case '?':
                    if (isTime || kind == "num") return SRESULT.SR_OK;
                    break;
            }

            if (kind == "num")
            {
                return argError != SRESULT.SR_OK ? argError : SRESULT.SR_INVALID_NUMBER_USE;
            }
            if (isTime)
            {
                return argError != SRESULT.SR_OK ? argError : SRESULT.SR_INVALID_TIME_USE;
            }
            var result = GetElementByName(value, ref element);
            if (result != SRESULT.SR_OK)
            {
                return result;
            }
            return element.R == 0 ? SRESULT.SR_READ_ERROR : SRESULT.SR_OK;
        }

        private static string GetMessage(SRESULT result)
        {
            var errorMessages = Singleton.Instance.AppText.CommonData.ErrorMessages;
            return errorMessages.TryGetValue(result, out string message) ? $"{(ushort)result}: {message}" : result.ToString();
        }

        #endregion
    }
}
