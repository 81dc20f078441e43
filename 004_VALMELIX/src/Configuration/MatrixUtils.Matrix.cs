using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using VALMELIX.Helpers;
using VALMELIX.ViewModels;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Матрица управления: строки (сигналы защит, функций, дискретных входов, логических переменных)
    /// на столбцы (выходные реле, светодиоды, журнал событий) по секциям [MatrixOut], [MatrixLed], [MatrixMsg]/[Message].
    /// </summary>
    public partial class MatrixUtils
    {
        /// <summary>
        /// Наибольшее число пересечений в одной матрице (как в терминале)
        /// </summary>
        private const int MaxIntersectionCount = 128;

        //Ширины столбцов (выбор): как у столбцов таблицы первой версии (GridUtils) - название 285, выход 28, светодиод 26, сообщение 350
        private const int TitleWidth = 285;
        private const int OutWidth = 28;
        private const int LedWidth = 26;
        private const int MessageWidth = 350;

        private readonly CommonViewModels.ApplicationTextViewModel mAppText = Singleton.Instance.AppText;

        private sealed class RowSource
        {
            public string ElementName;
            public string Title;
            public bool IsEnabled;
        }

        #region Генерация

        public MatrixModel GenerateMatrixProtections(ShowMatrixHorizontal horizontal, PropertyChangedEventHandler cellChanged)
        {
            var groups = mFileData.Protections.ItemList.Concat(new VariableGroup[] { mFileData.CTS, mFileData.VTS });
            var rows = groups.SelectMany(vg => vg.TisList.Where(tis => tis.IsMatrix)
                .Select(tis => new RowSource { ElementName = tis.ElementName, Title = tis.FullHeader, IsEnabled = tis.IsVisible }));
            return Generate(horizontal, rows, cellChanged);
        }

        public MatrixModel GenerateMatrixFunctions(ShowMatrixHorizontal horizontal, PropertyChangedEventHandler cellChanged)
        {
            var rows = mFileData.FunctionOutputItemsSource.Select(g => new RowSource { ElementName = g.Key.ToString(), Title = g.Value.MessageCurrentLanguage, IsEnabled = g.Value.IsVisible });
            return Generate(horizontal, rows, cellChanged);
        }

        public MatrixModel GenerateMatrixDiscreteIns(ShowMatrixHorizontal horizontal, PropertyChangedEventHandler cellChanged)
        {
            var rows = mFileData.DiscreteIn.ItemList.Select(g => new RowSource
            {
                ElementName = g.ElementName,
                Title = g.ElementName + " " + (g.CustomNameChecked ? g.LogicInput :
                        mFileData.LogicInputItemsSource.TryGetValue(g.LogicInputCode, out var lib) ? lib.MessageCurrentLanguage : string.Empty),
                IsEnabled = g.LogicInputCode != RDI.RDI_NOT_USED
            });
            return Generate(horizontal, rows, cellChanged);
        }

        public MatrixModel GenerateMatrixLogicVars(ShowMatrixHorizontal horizontal, PropertyChangedEventHandler cellChanged)
        {
            var rows = mFileData.VItemsSource.Select(g => new RowSource { ElementName = g.Key.ToString(), Title = g.Value.MessageCurrentLanguage, IsEnabled = g.Value.IsVisible });
            return Generate(horizontal, rows, cellChanged);
        }

        private MatrixModel Generate(ShowMatrixHorizontal horizontal, IEnumerable<RowSource> rows, PropertyChangedEventHandler cellChanged)
        {
            var matrix = new MatrixModel();
            switch (horizontal)
            {
                case ShowMatrixHorizontal.DiscreteOut:
                    matrix.TitleMatrix.AddRange(mFileData.DiscreteOut.ItemList.Select(g => NewTitle(g.ElementName, g.Name, OutWidth)));
                    break;
                case ShowMatrixHorizontal.Led:
                    matrix.TitleMatrix.AddRange(mFileData.Led.ItemList.Select(g => NewTitle(g.Title, g.Name, LedWidth)));
                    break;
                default:
                    matrix.TitleMatrix.Add(NewTitle(mAppText.LocalMessageText, null, MessageWidth));
                    matrix.TitleMatrix.Add(NewTitle(mAppText.EnglishMessageText, null, MessageWidth));
                    break;
            }

            foreach (var source in rows)
            {
                var row = new MatrixRowModel { ElementName = source.ElementName };
                row.TitleList.Add(new CellTitleModel { Text = source.Title, ToolTip = source.ElementName, Width = TitleWidth });
                switch (horizontal)
                {
                    case ShowMatrixHorizontal.DiscreteOut:
                        for (int i = 0; i < mFileData.DiscreteOut.ItemList.Count; i++)
                        {
                            bool use = source.IsEnabled && mFileData.DiscreteOut.ItemList[i].IsUsed;
                            row.CellList.Add(new CellCheckedModel(false, source.IsEnabled, use ? SolidColorUseEnum.Use : SolidColorUseEnum.NoUse));
                        }
                        break;
                    case ShowMatrixHorizontal.Led:
                        for (int i = 0; i < mFileData.Led.ItemList.Count; i++)
                        {
                            bool use = source.IsEnabled && mFileData.Led.ItemList[i].ColorCode != SignalLed.LedCodeEnum.Off;
                            row.CellList.Add(new CellLedModel(source.IsEnabled, use ? SolidColorUseEnum.Use : SolidColorUseEnum.NoUse));
                        }
                        break;
                    default:
                        var color = source.IsEnabled ? SolidColorUseEnum.Use : SolidColorUseEnum.NoUse;
                        var lib = mFileData.TisItemsSource.TryGetValue(source.ElementName, out var tisLib) ? tisLib : new ElementLib(source.Title, string.Empty, string.Empty, false);
                        row.CellList.Add(new CellMsgModel(source.IsEnabled, color, string.Empty, lib, true));
                        row.CellList.Add(new CellMsgModel(source.IsEnabled, color, string.Empty, lib, false));
                        break;
                }
                row.CellList.ForEach(cell => cell.PropertyChanged += cellChanged);
                matrix.RowList.Add(row);
            }

            Cancel(matrix);
            return matrix;
        }

        /// <summary>
        /// Заголовок столбца, как его задают окна сброса ресурса выключателя: текст в Title, ширина и подсказка в ячейке ColList.
        /// </summary>
        private static TitleMatrixModel NewTitle(string text, string toolTip, int width)
        {
            var title = new TitleMatrixModel { Title = new CellTitleModel { Text = text } };
            title.ColList.Add(new CellTitleModel { Width = width, ToolTip = toolTip });
            return title;
        }

        #endregion

        #region Чтение, запись, сравнение

        /// <summary>
        /// Значения ячеек из секций файла (отмена правок).
        /// </summary>
        public void Cancel(MatrixModel matrix)
        {
            foreach (var row in matrix.RowList)
            {
                for (int i = 0; i < row.CellList.Count; i++)
                {
                    switch (row.CellList[i])
                    {
                        case CellCheckedModel check:
                            check.IsChecked = IsOutChecked(row.ElementName, i);
                            break;
                        case CellLedModel led:
                            led.LedMode = IsLedChecked(row.ElementName, i) ? LedModeEnum.Checked : LedModeEnum.Off;
                            break;
                        case CellMsgModel msg:
                            msg.WindowText = GetMessage(row.ElementName, msg.IsLocal);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Запись ячеек в секции файла.
        /// </summary>
        public void Save(MatrixModel matrix)
        {
            foreach (var row in matrix.RowList)
            {
                for (int i = 0; i < row.CellList.Count; i++)
                {
                    switch (row.CellList[i])
                    {
                        case CellCheckedModel check:
                            SetIntersection(mFileData.MatrixOut.ItemList, row.ElementName, i, check.IsChecked);
                            break;
                        case CellLedModel led:
                            SetIntersection(mFileData.MatrixLed.ItemList, row.ElementName, i, led.LedMode != LedModeEnum.Off);
                            break;
                    }
                }

                var local = row.CellList.OfType<CellMsgModel>().FirstOrDefault(g => g.IsLocal);
                var english = row.CellList.OfType<CellMsgModel>().FirstOrDefault(g => !g.IsLocal);
                if (local != null && english != null)
                {
                    SetMessage(row.ElementName, local.WindowText, english.WindowText);
                }
            }
        }

        /// <summary>
        /// Есть ли в матрице правки относительно секций файла.
        /// </summary>
        public bool IsChanged(MatrixModel matrix)
        {
            foreach (var row in matrix.RowList)
            {
                for (int i = 0; i < row.CellList.Count; i++)
                {
                    var cell = row.CellList[i];
                    if ((cell is CellCheckedModel check && check.IsChecked != IsOutChecked(row.ElementName, i)) ||
                        (cell is CellLedModel led && (led.LedMode != LedModeEnum.Off) != IsLedChecked(row.ElementName, i)) ||
                        (cell is CellMsgModel msg && (msg.WindowText ?? string.Empty) != GetMessage(row.ElementName, msg.IsLocal)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Число пересечений в каждой матрице (реле, светодиоды, сообщения) не больше 128.
        /// </summary>
        public bool MatrixIntersectionIsValid(List<MatrixRowModel> rowList)
        {
            int outCount = rowList.Sum(row => row.CellList.OfType<CellCheckedModel>().Count(g => g.IsChecked));
            int ledCount = rowList.Sum(row => row.CellList.OfType<CellLedModel>().Count(g => g.LedMode != LedModeEnum.Off));
            int msgCount = rowList.Count(row => row.CellList.OfType<CellMsgModel>().Any(g => !string.IsNullOrEmpty(g.WindowText)));
            return outCount <= MaxIntersectionCount && ledCount <= MaxIntersectionCount && msgCount <= MaxIntersectionCount;
        }

        private bool IsOutChecked(string elementName, int index)
        {
            return mFileData.MatrixOut.ItemList.Any(g => g.ElementName == elementName && g.Index == index);
        }

        private bool IsLedChecked(string elementName, int index)
        {
            return mFileData.MatrixLed.ItemList.Any(g => g.ElementName == elementName && g.Index == index);
        }

        private static void SetIntersection(List<MatrixOutItem> items, string elementName, int index, bool isSet)
        {
            int position = items.FindIndex(g => g.ElementName == elementName && g.Index == index);
            if (isSet && position < 0)
            {
                items.Add(new MatrixOutItem(elementName, index));
            }
            else if (!isSet && position >= 0)
            {
                items.RemoveAt(position);
            }
        }

        private string GetMessage(string elementName, bool isLocal)
        {
            var item = mFileData.MatrixMsg.ItemList.FirstOrDefault(g => g.ElementName == elementName);
            if (item == null || item.Index >= mFileData.Message.ItemList.Count)
            {
                return string.Empty;
            }
            var message = mFileData.Message.ItemList[item.Index];
            return (isLocal ? message.Local : message.English) ?? string.Empty;
        }

        /// <summary>
        /// Сообщение сигнала: новое добавляется в конец [Message], пустое снимает сигнал с [MatrixMsg] и его строку с [Message].
        /// </summary>
        private void SetMessage(string elementName, string local, string english)
        {
            var item = mFileData.MatrixMsg.ItemList.FirstOrDefault(g => g.ElementName == elementName);
            if (string.IsNullOrEmpty(local) && string.IsNullOrEmpty(english))
            {
                new SectionMatrixMsgLib(mFileData).RemoveValue(elementName);
                return;
            }

            if (item == null)
            {
                mFileData.Message.ItemList.Add(new MessageItem(local ?? string.Empty, english ?? string.Empty));
                mFileData.MatrixMsg.ItemList.Add(new MatrixMsgItem(elementName, mFileData.Message.ItemList.Count - 1));
            }
            else if (mFileData.MatrixMsg.ItemList.Any(g => g != item && g.Index == item.Index) &&
                (GetMessage(elementName, true) != (local ?? string.Empty) || GetMessage(elementName, false) != (english ?? string.Empty)))
            {
                // Строку [Message] называет и другой сигнал, а текст этого изменён: у этого своя строка
                mFileData.Message.ItemList.Add(new MessageItem(local ?? string.Empty, english ?? string.Empty));
                item.Index = mFileData.Message.ItemList.Count - 1;
            }
            else
            {
                mFileData.Message.ItemList[item.Index] = new MessageItem(local ?? string.Empty, english ?? string.Empty);
            }
        }

        #endregion
    }
}
