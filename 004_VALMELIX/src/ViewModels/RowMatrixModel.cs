/*
 * Models one row of the configuration matrix as cells: title texts, output relay checkboxes, LED
 * mode cells, a Russian and an English message cell, and an oscillogram start cell. GridUtils
 * columns bind to these cells by list index. Static helpers clone, compare and copy whole lists of
 * rows. A caller can work on cloned rows that have a change handler attached, then either copy
 * them into the saved list or restore them from it. The LED and oscillogram cell classes turn an
 * enum mode into displayed content and raise a notification for it whenever the mode changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;
using VALMELIX.CommonViewModels;
using VALMELIX.Windows;
using VALMELIX.Helpers;
using Application = System.Windows.Application;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Модель инициализации строки матрицы
    /// </summary>
    public class RowMatrixModel : ViewModelBase, System.ICloneable
    {
        /// <summary>
        /// Наименование элемента
        /// </summary>
        public string ElementName { get; }

        /// <summary>
        /// Заголовок элемента (название элемента)
        /// </summary>
        public string Title => TitleList.Last().WindowText;

        /// <summary>
        /// Список заголовков ячеек
        /// </summary>
        public List<CellTextModel> TitleList { get; set; } = new List<CellTextModel>();

        /// <summary>
        /// Список ячеек выходных реле
        /// </summary>
        public List<CellMatrixOutModel> OutputList { get; set; } = new List<CellMatrixOutModel>();

        /// <summary>
        /// Список ячеек светодиодов
        /// </summary>
        public List<CellMatrixLedModel> LedList { get; set; } = new List<CellMatrixLedModel>();

        /// <summary>
        /// Ячейка сообщения на русском языке
        /// </summary>
        public CellMatrixMsgModel EventMsgRu { get; set; }

        /// <summary>
        /// Ячейка сообщения на английском языке
        /// </summary>
        public CellMatrixMsgModel EventMsgEn { get; set; }

        /// <summary>
        /// Ячейка запуска осциллограммы
        /// </summary>
        public CellMatrixOscModel EventOscMode { get; set; }

        /// <summary>
        /// Флаг видимости элемента
        /// </summary>
        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// Конструктор строки матрицы
        /// </summary>
        /// <param name="element"></param>
        public RowMatrixModel(string element)
        {
            // Only ElementName is set here; the cell lists start empty and the three event cells
            // stay null, so they must be assigned before Clone, RegisterEvent, DeregisterEvent or
            // the list helpers run.
            ElementName = element;
        }

        /// <summary>
        /// Клонирование элемента 
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // MemberwiseClone copies ElementName and IsVisible; each cell list and each event cell
            // is then replaced by the result of its own Clone, so the copy does not hold the
            // original's list or cell references.
            RowMatrixModel clone = (RowMatrixModel)MemberwiseClone();
            clone.TitleList = TitleList.Clone();
            clone.OutputList = OutputList.Clone();
            clone.LedList = LedList.Clone();
            clone.EventMsgRu = (CellMatrixMsgModel)EventMsgRu.Clone();
            clone.EventMsgEn = (CellMatrixMsgModel)EventMsgEn.Clone();
            clone.EventOscMode = (CellMatrixOscModel)EventOscMode.Clone();
            return clone;
        }

        /// <summary>
        /// Регистрация событий
        /// </summary>
        /// <param name="eventHandler"></param>
        public void RegisterEvent(PropertyChangedEventHandler eventHandler)
        {
            // Title cells are not subscribed, so only output, LED, message and oscillogram changes
            // reach the handler; registering the same handler twice attaches it twice.
            OutputList.ForEach(x => x.PropertyChanged += eventHandler);
            LedList.ForEach(x => x.PropertyChanged += eventHandler);
            EventMsgRu.PropertyChanged += eventHandler;
            EventMsgEn.PropertyChanged += eventHandler;
            EventOscMode.PropertyChanged += eventHandler;
        }

        /// <summary>
        /// Дерегистрация событий
        /// </summary>
        /// <param name="eventHandler"></param>
        public void DeregisterEvent(PropertyChangedEventHandler eventHandler)
        {
            // Detaches only when given the same handler instance that was registered.
            OutputList.ForEach(x => x.PropertyChanged -= eventHandler);
            LedList.ForEach(x => x.PropertyChanged -= eventHandler);
            EventMsgRu.PropertyChanged -= eventHandler;
            EventMsgEn.PropertyChanged -= eventHandler;
            EventOscMode.PropertyChanged -= eventHandler;
        }

        /// <summary>
        /// Копирование списка элементов матрицы
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="eventHandler"></param>
        public static void CloneCellList(List<RowMatrixModel> src, List<RowMatrixModel> dst,
            PropertyChangedEventHandler eventHandler)
        {
            // Appends to dst without clearing it, and attaches the handler to the clones only,
            // never to the src rows.
            for (int i = 0; i < src.Count; i++)
            {
                RowMatrixModel clone = (RowMatrixModel)src[i].Clone();
                dst.Add(clone);
                clone.RegisterEvent(eventHandler);
            }
        }

        /// <summary>
        /// Сравнение списка элементов матрицы
        /// </summary>
        /// <param name="items1"></param>
        /// <param name="items2"></param>
        /// <returns></returns>
        public static bool IsChangedCellList(List<RowMatrixModel> items1, List<RowMatrixModel> items2)
        {
            if (items1.Count != items2.Count)
            {
                return false;
            }

            for (int i = 0; i < items1.Count; i++)
            {
                // The inner loops run to items2's cell counts and index items1 with the same j, so
                // every row in items1 needs at least as many cells as its partner; the first
                // differing cell returns true.
                for (int j = 0; j < items2[i].TitleList.Count; j++)
                {
                    if (items1[i].TitleList[j].IsChanged(items2[i].TitleList[j]))
                    {
                        return true;
                    }
                }
                for (int j = 0; j < items2[i].OutputList.Count; j++)
                {
                    if (items1[i].OutputList[j].IsChanged(items2[i].OutputList[j]))
                    {
                        return true;
                    }
                }
                for (int j = 0; j < items2[i].LedList.Count; j++)
                {
                    if (items1[i].LedList[j].IsChanged(items2[i].LedList[j]))
                    {
                        return true;
                    }
                }
                // The oscillogram cell compares only its mode; the message cells use the
                // comparison inherited from CellTextModel.
                if (items1[i].EventMsgRu.IsChanged(items2[i].EventMsgRu) ||
                    items1[i].EventMsgEn.IsChanged(items2[i].EventMsgEn) ||
                    items1[i].EventOscMode.IsChanged(items2[i].EventOscMode))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Копирование ячеек списка элементов матрицы
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        public static void CopyCellList(List<RowMatrixModel> src, List<RowMatrixModel> dst)
        {
            // Writes values into the existing dst cells instead of replacing them, so handlers and
            // bindings attached to dst cells stay in place; dst must have at least src.Count rows
            // and matching cell counts.
            for (int i = 0; i < src.Count; i++)
            {
                for (int j = 0; j < dst[i].TitleList.Count; j++)
                {
                    dst[i].TitleList[j].CopyCell(src[i].TitleList[j]);
                }

                for (int j = 0; j < dst[i].OutputList.Count; j++)
                {
                    dst[i].OutputList[j].CopyCell(src[i].OutputList[j]);
                }

                for (int j = 0; j < dst[i].LedList.Count; j++)
                {
                    dst[i].LedList[j].CopyCell(src[i].LedList[j]);
                }

                dst[i].EventMsgRu.CopyCell(src[i].EventMsgRu);
                dst[i].EventMsgEn.CopyCell(src[i].EventMsgEn);
                dst[i].EventOscMode.CopyCell(src[i].EventOscMode);
            }
        }

        /// <summary>
        /// Сохранение списка элементов матрицы
        /// </summary>
        /// <param name="items1"></param>
        /// <param name="items2"></param>
        public static void SaveCellList(List<RowMatrixModel> items1, List<RowMatrixModel> items2)
        {
            // Copies the edited rows in items1 into items2.
            CopyCellList(items1, items2);
        }

        /// <summary>
        /// Отмена списка элементов матрицы
        /// </summary>
        /// <param name="items1"></param>
        /// <param name="items2"></param>
        public static void CancelCellList(List<RowMatrixModel> items1, List<RowMatrixModel> items2)
        {
            // Same call with the arguments reversed: items1 is reset from items2, so one pair of
            // lists serves both saving and undoing.
            CopyCellList(items2, items1);
        }
    }

    /// <summary>
    /// Модель заполнения выходного реле
    /// </summary>
    public class CellMatrixOutModel : CellCheckedModel
    {
        /// <summary>
        /// Конструктор ячейки выходного реле
        /// </summary>
        /// <param name="isChecked"></param>
        /// <param name="isEnabled"></param>
        /// <param name="backgroundColorCode"></param>
        public CellMatrixOutModel(bool isEnabled, MatrixFileFormat.SolidColorUseEnum backgroundColorCode,
            bool isChecked = false) : base(isChecked, isEnabled, backgroundColorCode)
        {
        }
    }

    /// <summary>
    /// Модель заполнения светодиода
    /// </summary>
    public class CellMatrixLedModel : CellModel
    {
        /// <summary>
        /// Read by Content to look up the text for each mode.
        /// </summary>
        public ApplicationTextViewModel AppText;
        private LedModeEnum mLedMode;

        public LedModeEnum LedMode
        {
            get => mLedMode;
            set
            {
                // Content is raised only when Set reports a real change, so the label redraws
                // after a mode change.
                if (Set(ref mLedMode, value))
                {
                    RaisePropertyChanged(nameof(Content));
                }
            }
        }

        /// <summary>
        /// Rebuilt on every read: Checked yields a new Path styled by the PathCheck resource, and
        /// any other mode yields the text at index (int)LedMode of LedModeItemsSource, so that list
        /// needs an entry at the index of each mode below Checked.
        /// </summary>
        public object Content =>
            LedMode == LedModeEnum.Checked
                ? new System.Windows.Shapes.Path() { Style = (System.Windows.Style)Application.Current.FindResource("PathCheck") }
                : (object)AppText.CommonData.LedModeItemsSource[(int)LedMode].WindowText;
        
        public CellMatrixLedModel(bool isEnable, MatrixFileFormat.SolidColorUseEnum backgroundColorCode,
            LedModeEnum ledMode = LedModeEnum.Off) : base(isEnable, backgroundColorCode)
        {
            // AppText is assigned before LedMode because Content reads it.
            AppText = Singleton.Instance.AppText;
            LedMode = ledMode;
        }

        public void CopyCell(CellMatrixLedModel destination)
        {
            // Copies the base fields and then the mode from the argument into this cell, despite
            // the parameter's name.
            base.CopyCell(destination);
            LedMode = destination.LedMode;
        }

        public bool IsChanged(CellMatrixLedModel destination)
        {
            // Only LedMode is compared; differences in enabled state or colour are not reported.
            return LedMode != destination.LedMode;
        }
    }

    /// <summary>
    /// Модель заполнения сообщения
    /// </summary>
    public class CellMatrixMsgModel : CellTextModel
    {
        public ElementLib MessageMatrix { get; set; }

        public CellMatrixMsgModel(bool isEnable, MatrixFileFormat.SolidColorUseEnum backgroundColorCode, string windowText,
            ElementLib message) : base(windowText, isEnable, backgroundColorCode)
        {
            MessageMatrix = message;
        }

        /// <summary>
        /// Copies the base fields, then takes the argument's MessageMatrix reference, so both cells
        /// point to the same ElementLib object.
        /// </summary>
        public void CopyCell(CellMatrixMsgModel destination)
        {
            base.CopyCell(destination);
            MessageMatrix = destination.MessageMatrix;
        }
    }

    /// <summary>
    /// Модель заполнения запуска осциллографа
    /// </summary>
    public class CellMatrixOscModel : CellModel
    {
        public ApplicationTextViewModel AppText;
        private OscModeEnum mOscMode;

        public OscModeEnum OscMode
        {
            get => mOscMode;
            set
            {
                if (Set(ref mOscMode, value))
                {
                    RaisePropertyChanged(nameof(WindowText));
                }
            }
        }

        /// <summary>
        /// The text comes from OscModeItemsSource at index (int)OscMode, so that list needs an
        /// entry at the index of every mode used.
        /// </summary>
        public string WindowText => AppText.CommonData.OscModeItemsSource[(int)OscMode].WindowText;
        
        public CellMatrixOscModel(bool isEnable, MatrixFileFormat.SolidColorUseEnum backgroundColorCode,
            OscModeEnum oscMode = OscModeEnum.Off) : base(isEnable, backgroundColorCode)
        {
            // AppText is set before OscMode because WindowText reads it.
            AppText = Singleton.Instance.AppText;
            OscMode = oscMode;
        }

        public void CopyCell(CellMatrixOscModel destination)
        {
            base.CopyCell(destination);
            OscMode = destination.OscMode;
        }

        public bool IsChanged(CellMatrixOscModel destination)
        {
            // Only OscMode is compared, not enabled state or colour.
            return OscMode != destination.OscMode;
        }
    }
}
