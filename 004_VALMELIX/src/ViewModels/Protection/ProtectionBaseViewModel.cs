using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels.Other;

namespace VALMELIX.ViewModels.Protection
{
    /// <summary>
    /// Базовая модель представления вкладки защиты (РЗА и ФАБТ/АБТ/РНМ)
    /// </summary>
    public abstract class ProtectionBaseViewModel : ButtonPanelViewModel
    {
        #region Списки настроек

        /// <summary>
        /// Активация ступеней по блокам
        /// </summary>
        public List<SettingBox> ActivateBoxList { get; set; }

        /// <summary>
        /// Уставки ступеней по блокам
        /// </summary>
        public List<SettingBox> SettingBoxList { get; set; }

        /// <summary>
        /// Уставки по группам (A, B) и блокам
        /// </summary>
        public List<List<SettingBox>> GroupBusList { get; set; }

        /// <summary>
        /// Общие настройки ступеней
        /// </summary>
        public List<LevelActivation> LevelList { get; set; }

        /// <summary>
        /// Уставки ступеней без деления на блоки
        /// </summary>
        public List<LevelActivation> SettingBoxLevelList { get; set; }

        private MalfunctionListControlViewModel mMalfunctionList;

        /// <summary>
        /// Матрица сигналов защиты
        /// </summary>
        public MalfunctionListControlViewModel MalfunctionList
        {
            get => mMalfunctionList;
            set => Set(ref mMalfunctionList, value);
        }

        private VtsBoxViewModel mVtsBox;

        /// <summary>
        /// Контроль цепей ТН (только просмотр)
        /// </summary>
        public VtsBoxViewModel VtsBox
        {
            get => mVtsBox;
            set => Set(ref mVtsBox, value);
        }

        private CtsBoxViewModel mCtsBox;

        /// <summary>
        /// Контроль цепей ТТ (только просмотр)
        /// </summary>
        public CtsBoxViewModel CtsBox
        {
            get => mCtsBox;
            set => Set(ref mCtsBox, value);
        }

        /// <summary>
        /// Вкладка экрана ФАБТ, в которой показана защита
        /// </summary>
        public TabItemProtectionViewModel TabItem { get; set; }

        /// <summary>
        /// Активная группа уставок: 0 - A, 1 - B, больше 1 - выбор по входу
        /// </summary>
        public int ActiveSettingsGroup => (int)mFileData.Settings.ActiveSettingsGroup.Value;

        #endregion

        #region Конструктор

        protected ProtectionBaseViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode)
            : base(win, document)
        {
            ProtectionCode = protectionCode;
        }

        #endregion

        #region Контроль цепей ТН/ТТ

        protected void InitVtsBox(bool isExceptBBVT = false, bool isExceptCLVT = false, List<int> exceptBusList = null)
        {
            VtsBox = new VtsBoxViewModel(mFileData, isExceptBBVT, isExceptCLVT, exceptBusList);
        }

        protected void InitCtsBox()
        {
            CtsBox = new CtsBoxViewModel(mFileData);
        }

        #endregion

        #region Матрица сигналов

        public override bool IsChanged => base.IsChanged || (!mIsInitialization && MalfunctionList != null && MalfunctionList.IsChanged);

        public override void SaveObject()
        {
            base.SaveObject();
            MalfunctionList?.Save();
            TabItem?.UpdateIsActive();
        }

        public override void CancelObject()
        {
            base.CancelObject();
            MalfunctionList?.Cancel();
        }

        /// <summary>
        /// Изменение ячейки матрицы сигналов защиты
        /// </summary>
        protected void Matrix_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (mIsInitialization)
            {
                return;
            }
            UpdateButton();
        }

        public override void Unload()
        {
            base.Unload();
            MalfunctionList?.Unload();
        }

        #endregion

        #region Коэффициенты ТН

        // Уставки по напряжению заданы в % от номинального; коэффициенты переводят их во вторичные вольты ТН

        private double GetVT_Secondary(int bus, VoltageSourceEnum source)
        {
            ConfigBus item = mFileData.Settings.BusSectionList[bus];
            return source == VoltageSourceEnum.BBVT ? item.BBVT_Secondary.Value : item.CLVT_Secondary.Value;
        }

        /// <summary>
        /// Коэффициент для междуфазного напряжения
        /// </summary>
        public double GetVT_Coefficient_Interphase(int bus = 0, VoltageSourceEnum source = VoltageSourceEnum.BBVT)
        {
            return GetVT_Secondary(bus, source) / 100.0;
        }

        /// <summary>
        /// Коэффициент для фазного напряжения
        /// </summary>
        public double GetVT_Coefficient_Phase(int bus = 0, VoltageSourceEnum source = VoltageSourceEnum.BBVT)
        {
            return GetVT_Secondary(bus, source) / Math.Sqrt(3) / 100.0;
        }

        /// <summary>
        /// Коэффициент для напряжения прямой последовательности
        /// </summary>
        public double GetVT_Coefficient_U1(int bus = 0, VoltageSourceEnum source = VoltageSourceEnum.BBVT)
        {
            return GetVT_Coefficient_Phase(bus, source);
        }

        /// <summary>
        /// Коэффициент для напряжения обратной последовательности
        /// </summary>
        public double GetVT_Coefficient_U2(int bus = 0, VoltageSourceEnum source = VoltageSourceEnum.BBVT)
        {
            return GetVT_Coefficient_Phase(bus, source);
        }

        /// <summary>
        /// Коэффициент для напряжения нулевой последовательности 3U0
        /// </summary>
        public double GetVT_Coefficient_3U0(int bus = 0, VoltageSourceEnum source = VoltageSourceEnum.BBVT)
        {
            return GetVT_Coefficient_Interphase(bus, source);
        }

        /// <summary>
        /// Коэффициент для уставки по напряжению с учетом режима измерения
        /// </summary>
        public double GetSettingVoltageCoefficient(int bus, VoltageSourceEnum source, VoltageModeEnum mode)
        {
            switch (mode)
            {
                case VoltageModeEnum.Phase:
                    return GetVT_Coefficient_Phase(bus, source);
                case VoltageModeEnum.PositiveSeq:
                    return GetVT_Coefficient_U1(bus, source);
                default:
                    return GetVT_Coefficient_Interphase(bus, source);
            }
        }

        /// <summary>
        /// Режимы измерения, доступные по схеме подключения выбранного ТН
        /// </summary>
        public void SetVoltageModeItemsSource(VariableGroup vg, ParamViewModel target, VoltageSourceEnum source)
        {
            List<VoltageModeEnum> keys = vg.GetVoltageModeKeyList(target.Bus, source);
            target.UpdateItemsSource(mAppText.CommonData.VoltageModeItemsSource.Where(g => keys.Contains(g.Key)).ToList());
        }

        #endregion
    }
}
