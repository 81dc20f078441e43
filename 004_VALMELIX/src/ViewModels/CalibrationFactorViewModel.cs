using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;
using VALMELIX.Controls;
using VALMELIX.Helpers;
using VALMELIX.Helpers.ModbusAddressUnloader;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Калибровочный коэффициент одного аналогового канала
    /// </summary>
    public class CalibrationFactorItemViewModel : ViewModelBase
    {
        private double mFactor;
        private bool mIsEditable;
        private bool mIsChecked = true;

        /// <summary>
        /// Номер канала (с нуля)
        /// </summary>
        public int Index { get; }

        public string Name { get; }

        public double Factor
        {
            get => mFactor;
            set => Set(ref mFactor, value);
        }

        public bool IsEditable
        {
            get => mIsEditable;
            set => Set(ref mIsEditable, value);
        }

        /// <summary>
        /// Выбран для калибровки
        /// </summary>
        public bool IsChecked
        {
            get => mIsChecked;
            set => Set(ref mIsChecked, value);
        }

        public CalibrationFactorItemViewModel(int index, string name)
        {
            Index = index;
            Name = name;
        }
    }

    /// <summary>
    /// Калибровочные коэффициенты терминала (зона Kf): просмотр, ручная установка, запуск калибровки
    /// </summary>
    public class CalibrationFactorViewModel : PanelViewModel
    {
        private bool mIsSetMode;

        public List<CalibrationFactorItemViewModel> FactorList { get; } = new List<CalibrationFactorItemViewModel>();

        /// <summary>
        /// Режим ручной установки коэффициентов
        /// </summary>
        public bool IsSetMode
        {
            get => mIsSetMode;
            set
            {
                if (Set(ref mIsSetMode, value))
                {
                    FactorList.ForEach(g => g.IsEditable = value);
                }
            }
        }

        public bool IsConnect => mDocument.IsConnect;

        public CalibrationFactorViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            List<SectionConfig.ChannelTypeEnum> channelList = mDocument.FileData.Config.GetChannelTypeList();
            for (int i = 0; i < channelList.Count; i++)
            {
                if (SectionConfig.IsCalibratedChannel(channelList[i]))
                {
                    FactorList.Add(new CalibrationFactorItemViewModel(i, $"{SectionConfig.GetChannelTypeTitle(channelList[i])}{i + 1}"));
                }
            }
            Update();
            SetSupportedCulture();
        }

        /// <summary>
        /// Чтение коэффициентов из терминала
        /// </summary>
        public void Update()
        {
            var modbus = mDocument.ConnectionTerminal?.Modbus;
            if (!mDocument.IsConnect || modbus == null || FactorList.Count == 0)
            {
                return;
            }
            float[] data = modbus.ReadHoldingRegistersExFloat((int)MbAddress.Kf, (FactorList.Max(g => g.Index) + 1) * 2);
            if (data == null)
            {
                return;
            }
            foreach (var item in FactorList)
            {
                item.Factor = data[item.Index];
            }
        }

        /// <summary>
        /// Калибровка по инструкции: выбор каналов
        /// </summary>
        public void RunManualMode()
        {
            if (!mDocument.IsConnect || !mDocument.ConnectionTerminal.TryLogin(true))
            {
                return;
            }
            mDocument.ContentViewTemplate = new CalibrationChannelSelectionControl
            {
                DataContext = new CalibrationChannelSelectionViewModel(mWindow, mDocument, this)
            };
        }

        /// <summary>
        /// Ручная установка коэффициентов
        /// </summary>
        public void RunSetMode()
        {
            if (mDocument.IsConnect && mDocument.ConnectionTerminal.TryLogin(true))
            {
                IsSetMode = true;
            }
        }

        public void Back()
        {
            IsSetMode = false;
            Update();
        }

        /// <summary>
        /// Запись коэффициентов в терминал
        /// </summary>
        public void Save()
        {
            var modbus = mDocument.ConnectionTerminal?.Modbus;
            if (!mDocument.IsConnect || modbus == null || FactorList.Count == 0)
            {
                return;
            }
            try
            {
                float[] data = modbus.ReadHoldingRegistersExFloat((int)MbAddress.Kf, (FactorList.Max(g => g.Index) + 1) * 2);
                if (data == null)
                {
                    return;
                }
                foreach (var item in FactorList)
                {
                    data[item.Index] = (float)item.Factor;
                }
                modbus.WriteHoldingRegistersExFloat((int)MbAddress.Kf, data);
                IsSetMode = false;
                MessageBox.Show(AppText.CommandCompleteText, AppText.CaptionInformationMessageText, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception)
            {
                MessageBox.Show(AppText.ErrorResponceCommandText, AppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public void Cancel()
        {
            Update();
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.CalibrationFactorText;
        }
    }
}
