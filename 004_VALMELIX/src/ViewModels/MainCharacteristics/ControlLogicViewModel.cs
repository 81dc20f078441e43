using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;
using ModbusAddressUnloader = VALMELIX.Helpers.ModbusAddressUnloader;

namespace VALMELIX.ViewModels.MainCharacteristics
{
    /// <summary>
    /// Вкладка "Логика управления": параметры логики управления, назначение функций логическим входам и их текущее состояние
    /// </summary>
    public class ControlLogicViewModel : ButtonPanelViewModel
    {
        private readonly DispatcherTimer mDispatcherTimer;
        private readonly SectionLogicControl mVG;
        private double mInputListHeight = double.PositiveInfinity;

        /// <summary>
        /// Логические входы терминала
        /// </summary>
        public List<ControlLogicInputItem> LogicInputList { get; } = new List<ControlLogicInputItem>();

        /// <summary>
        /// Функции, которые можно назначить входу
        /// </summary>
        public List<KeyValuePair<RDI, string>> LogicInputItemsSource =>
            mFileData.LogicInputItemsSource.Where(g => g.Value.IsVisible)
                                           .Select(g => new KeyValuePair<RDI, string>(g.Key, g.Value.MessageCurrentLanguage))
                                           .ToList();

        /// <summary>
        /// Параметры логики управления выключателем
        /// </summary>
        public List<ParamViewModel> LogicControlList => mParameterListView;

        public double InputListHeight
        {
            get => mInputListHeight;
            set => Set(ref mInputListHeight, value);
        }

        public ControlLogicViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            foreach (DiscreteInItem item in mFileData.DiscreteIn.ItemList)
            {
                var input = new ControlLogicInputItem(item);
                input.PropertyChanged += Input_PropertyChanged;
                LogicInputList.Add(input);
            }

            SectionLogicControl logicControl = mFileData.LogicControl;
            mVG = logicControl.CopyTo(new SectionLogicControl(mFileData));
            InitObject(logicControl.ParameterList, mVG.ParameterList);

            mDispatcherTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 1) };
            mDispatcherTimer.Tick += TimerHandler;

            CancelModel();
            SetSupportedCulture();
        }

        // Параметры-списки (V1, V2, ...) имеют одно имя поля: каждый параметр - своя строка
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            foreach (Param param in parameterListView)
            {
                mParameterListView.Add(new ParamViewModel(param) { IsVisible = param.IsPrint });
            }
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }

        private void Input_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (mIsInitialization || e.PropertyName == nameof(ControlLogicInputItem.State))
            {
                return;
            }
            ValidateInputs(mFileData.VTS);
            UpdateButton();
        }

        /// <summary>
        /// Назначение (isChecked) или снятие функций входов: ключ - функция, значение - индекс входа
        /// </summary>
        public void SetLogicInput(Dictionary<RDI, int> inputs, bool isChecked)
        {
            foreach (var input in inputs)
            {
                if (isChecked)
                {
                    if (input.Value >= 0 && input.Value < LogicInputList.Count)
                    {
                        LogicInputList[input.Value].SelectedLogicInputCode = input.Key;
                    }
                }
                else
                {
                    foreach (var item in LogicInputList.Where(g => g.SelectedLogicInputCode == input.Key))
                    {
                        item.SelectedLogicInputCode = RDI.RDI_NOT_USED;
                    }
                }
            }
        }

        /// <summary>
        /// Проверка: функция назначена не более чем одному входу, а входы, нужные контролю ТН, назначены
        /// </summary>
        public void ValidateInputs(SectionVts vts)
        {
            bool isDuplicate = LogicInputList.Where(g => g.SelectedLogicInputCode != RDI.RDI_NOT_USED && g.SelectedLogicInputCode != RDI.RDI_USER)
                                             .GroupBy(g => g.SelectedLogicInputCode)
                                             .Any(g => g.Count() > 1);
            if (isDuplicate)
            {
                SetValid(false, this, mAppText.DuplicateErrorText);
                return;
            }

            bool isAssigned = true;
            for (int bus = 0; bus < vts.BusCount; bus++)
            {
                for (int level = 0; level < vts.LevelCount; level++)
                {
                    if (mFileData.IsFabt1 && bus == 1 && level == 0)
                    {
                        continue;
                    }
                    if ((vts.V14[bus][level].Value && !IsAssigned(mFileData.DiscreteIn.Get_RDI_VT_MCB_OPEN_XX(bus, level))) ||
                        (vts.V15[bus][level].Value && !IsAssigned(mFileData.DiscreteIn.Get_RDI_VT_MCB_CLOSED_XX(bus, level))) ||
                        (vts.V18[bus][level].Value && !IsAssigned(mFileData.DiscreteIn.Get_RDI_FUSE_FAIL_XX(bus, level))))
                    {
                        isAssigned = false;
                    }
                }
            }
            SetValid(isAssigned, this, isAssigned ? null : mAppText.NeedAssignLogicInputText);
        }

        private bool IsAssigned(RDI code)
        {
            return LogicInputList.Exists(g => g.SelectedLogicInputCode == code);
        }

        public bool IsChangedInput()
        {
            return LogicInputList.Any(g => g.IsChanged());
        }

        public override bool IsChanged => base.IsChanged || IsChangedInput();

        public override void SaveObject()
        {
            base.SaveObject();
            LogicInputList.ForEach(g => g.Save());
        }

        public override void CancelObject()
        {
            base.CancelObject();
            LogicInputList.ForEach(g => g.Cancel());
        }

        /// <summary>
        /// Высота списка входов по высоте вкладки
        /// </summary>
        public void UpdateHeightListViews(double height, double headerHeight)
        {
            InputListHeight = Math.Max(headerHeight, height - headerHeight);
        }

        public void StartUpdate()
        {
            mDispatcherTimer.Start();
            TimerHandler(this, null);
        }

        public void StopUpdate()
        {
            mDispatcherTimer.Stop();
        }

        // Чтение текущего состояния логических входов из терминала
        private void TimerHandler(object sender, EventArgs e)
        {
            var modbus = mDocument.ConnectionTerminal?.Modbus;
            if (!mDocument.IsConnect || modbus == null)
            {
                return;
            }
            try
            {
                int[] data = modbus.ReadHoldingRegistersEx((int)ModbusAddressUnloader.MbAddress.DiscreteIn,
                                                           mDocument.GetMbLength(ModbusAddressUnloader.MbCode.DiscreteIn));
                if (data == null)
                {
                    return;
                }
                for (int i = 0; i < LogicInputList.Count && i < data.Length * 16; i++)
                {
                    LogicInputList[i].State = Utils.GetBit(data, i) != 0;
                }
            }
            catch (Exception ex)
            {
                Utils.WriteErrorToFile(ex);
            }
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.ControlLogicText;
            RaisePropertyChanged(nameof(LogicInputItemsSource));
        }

        public override void Unload()
        {
            mDispatcherTimer.Stop();
            LogicInputList.ForEach(g => g.PropertyChanged -= Input_PropertyChanged);
            base.Unload();
        }
    }
}
