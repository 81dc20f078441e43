/*
 * Builds the view model for this protection screen from a working copy of the protection's
 * configuration. The constructor fills the general, activation and setting boxes with parameter
 * view models bound to that copy, then registers them with the base class together with the source
 * list. While polling is running, a one-second DispatcherTimer reads holding registers from the
 * connected terminal over Modbus and publishes two start counters from the reply. StartUpdate and
 * StopUpdate control the polling, and the constructor does not start it. Reset logs in to the
 * terminal, writes a telecommand register block with two bits set, and reports the outcome in a
 * message box.
 */
using APS.Modbus;
using VALMELIX.Configuration;
using VALMELIX.Configuration.Protection.Rpa;
using VALMELIX.Helpers;
using ModbusAddressUnloader = VALMELIX.Helpers.ModbusAddressUnloader;
using VALMELIX.ViewModels.Other;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

namespace VALMELIX.ViewModels.Protection.Rpa
{
    /// <summary>
    /// Защита от затянутого пуска и блокировки ротора в режиме РПА
    /// </summary>
    public class Protection48_51LRViewModel : ProtectionBaseViewModel
    {
        #region Поля ViewModel
        /// <summary>
        /// Класс подключения
        /// </summary>
        private readonly ModbusClient mModbus;
        /// <summary>
        /// Ссылка на полный класс защиты РПА
        /// </summary>
        private readonly R48_51LR mVG;
        /// <summary>
        /// Счетчик автоматического обновления
        /// </summary>
        private readonly DispatcherTimer mDispatcherTimer;
        /// <summary>
        /// Количество успешных пусков
        /// </summary>
        private int mSuccessfulStarts;
        /// <summary>
        /// Количество неуспешных пусков
        /// </summary>
        private int mUnsuccessfulStarts;
        #endregion

        #region Методы ViewModel
        /// <summary>
        /// Инициализация переменных всеми полями из полного класса
        /// </summary>
        protected override void InitObject(List<Param> parameterListModel, List<Param> parameterListView)
        {
            //Добавляем переменные
            ParameterDictionary.Add(new ParamViewModel(mVG.V0)
            {
                IsEnabled = mVG.IsEnabled()
            });
            // The general parameters go into mParameterListView first, followed by each bus's
            // activation and setting parameters, level by level.
            mParameterListView.AddRange(ParameterDictionary.Values);
            //Создаем списки элементов
            ActivateBoxList = new List<SettingBox>();
            SettingBoxList = new List<SettingBox>();
            for (int bus = 0; bus < mVG.BusCount; bus++)
            {
                //Определяем имя бокса защиты
                string subName = mVG.BusCount == 1 ? null : string.Format("B{0}", bus + 1);
                ActivateBoxList.Add(new SettingBox(subName, bus, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                // Unlike the activation box, the setting box gets an empty string rather than null
                // when there is only one bus.
                SettingBoxList.Add(new SettingBox(subName ?? "", bus, mVG.LevelCount, mAppText.ProtectionLevelText, true));
                //Добавляем переменные
                for (int level = 0; level < mVG.LevelCount; level++)
                {
                    // LevelList is indexed by level up to mVG.LevelCount, the same count passed to
                    // the SettingBox constructor above.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V1[bus][level]));
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V2[bus][level]));
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V3[bus][level]));
                    // Visibility is decided once, at construction, from the first entry of
                    // LogicControl.V1, and is shown only when that value is nonzero.
                    ActivateBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V27[bus][level])
                    {
                        IsVisible = (uint)mFileData.LogicControl.V1[0].Value != 0
                    });
                    // The values are appended after all four parameters of this level have been
                    // added, so the view list receives them as one group per level.
                    mParameterListView.AddRange(ActivateBoxList[bus].LevelList[level].ParameterDictionary.Values);

                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V5[bus][level]));
                    SettingBoxList[bus].LevelList[level].ParameterDictionary.Add(new ParamViewModel(mVG.V7[bus][level]));
                    mParameterListView.AddRange(SettingBoxList[bus].LevelList[level].ParameterDictionary.Values);
                }
            }
            //Создание списка параметров осциллограмм с аварии
            MalfunctionList = new MalfunctionListControlViewModel(mWindow, mFileData, mVG, Matrix_PropertyChanged);
            //Создание базовых параметров
            InitParameterDictionary(parameterListModel, mParameterListView, ParameterList_PropertyChanged);
        }
        #endregion

        #region Поля и методы для вкладки работы защиты
        /// <summary>
        /// A null tooltip means no tooltip is shown while connected.
        /// </summary>
        public string ConnectToolTip => mDocument.IsConnect ? null : AppText.WarningTerminalNotConnectText;

        public bool ResetIsEnabled => mDocument.IsConnect && mDocument.ResetIsAvailable;

        public string ResetToolTipText => string.Format(AppText.WarningTerminalVersionText, Constants.ResetVersionMin.ToStringAPS());

        /// <summary>
        /// The connection warning takes priority; if connected but reset is unavailable, the text
        /// names the minimum terminal version; otherwise there is no tooltip.
        /// </summary>
        public string ResetToolTip => !mDocument.IsConnect ? ConnectToolTip : (!ResetIsEnabled ? ResetToolTipText : null);

        /// <summary>
        /// Количество успешных пусков
        /// </summary>
        public int SuccessfulStarts
        {
            get
            {
                return mSuccessfulStarts;
            }
            set
            {
                Set(ref mSuccessfulStarts, value, "SuccessfulStarts");
            }
        }
        /// <summary>
        /// Количество неуспешных пусков
        /// </summary>
        public int UnsuccessfulStarts
        {
            get
            {
                return mUnsuccessfulStarts;
            }
            set
            {
                Set(ref mUnsuccessfulStarts, value, "UnsuccessfulStarts");
            }
        }
        #endregion

        #region Конструкторы
        /// <summary>
        /// Создание экземпляра ViewModel защиты от затянутого пуска и блокировки ротора в режиме РПА
        /// </summary>
        /// <param name="win">Окно приложения</param>
        /// <param name="document">Документ - конфигурационный файл</param>
        /// <param name="protectionCode">Код защиты</param>
        public Protection48_51LRViewModel(Window win, ConfigurationFileViewModel document, ProtectionEnum protectionCode) : base(win, document, protectionCode)
        {
            // This is null when the document has no terminal connection, and TimerHandler checks
            // for that before polling.
            mModbus = document.ConnectionTerminal?.Modbus;
            R48_51LR src = mFileData.Protections.VR48_51LR;
            // Parameter view models bind to this copy, while src is kept separately and its
            // ParameterList is passed to InitObject as the model list.
            mVG = src.CopyTo<R48_51LR>(new R48_51LR(mFileData));

            //Инициализация автоматического обновления внутренних состояний
            mDispatcherTimer = new DispatcherTimer();
            // The timer is only configured here, and ticks begin when StartUpdate is called.
            mDispatcherTimer.Tick += new EventHandler(TimerHandler);
            //Интервал обновления 1 с
            mDispatcherTimer.Interval = new TimeSpan(0, 0, 1);

            //Инициализация защиты
            InitObject(src.ParameterList, mVG.ParameterList);
            //Чтобы добавились зависимости в расчете необходимо нажать кнопку Default
            CancelModel();
            //Установка текста под локализацию
            SetSupportedCulture();
        }
        #endregion

        #region Методы локализации
        /// <summary>
        /// Установка текста под локализацию языка
        /// </summary>
        protected override void SetSupportedCulture()
        {
            WindowText = mAppText.ProtectionCaption48_51LRText;
        }
        #endregion

        #region Методы ViewModel
        /// <summary>
        /// Метод автоматического обновления внутренних состояний
        /// </summary>
        /// <param name="sender">Объект, отправивший событие</param>
        /// <param name="e">Аргументы таймера</param>
        private void TimerHandler(object sender, EventArgs e)
        {
            // When not connected, the tick does nothing and the counters keep their last values.
            if (mDocument.IsConnect && mModbus != null)
            {
                try
                {
                    //Чтение всех регистров оперативных сигналов
                    int[] values = mModbus.ReadHoldingRegistersExInt(5376, mDocument.GetMbLength(ModbusAddressUnloader.MbCode.AnalogCalc));
                    // A null reply leaves both counters unchanged. Indexes 2 and 3 of the block
                    // read from register 5376 hold the unsuccessful and successful start counts,
                    // so the reply must contain at least four values.
                    if (values != null)
                    {
                        //Обновляются сигналы неуспешного и успешного пуска
                        UnsuccessfulStarts = values[2];
                        SuccessfulStarts = values[3];
                    }
                }
                catch (Exception e2)
                {
                    // The exception is logged and swallowed, so the timer keeps ticking and
                    // retries on the next second.
                    Utils.WriteErrorToFile(e2);
                }
            }
        }

        public void StartUpdate()
        {
            mDispatcherTimer.Start();
            // This reads once at once, so the counters appear without waiting for the first
            // one-second tick; the handler ignores both arguments.
            TimerHandler(this, null);
        }

        public void StopUpdate()
        {
            mDispatcherTimer.Stop();
        }

        public void Reset()
        {
            // The register array is half the Telecommand length reported by the document; for
            // example, a length of 16 gives 8 entries, with bits 40 and 41 set in it.
            int[] registers = new int[mDocument.GetMbLength(ModbusAddressUnloader.MbCode.Telecommand) / 2];
            Utils.SetBit(ref registers, 40, 1);
            Utils.SetBit(ref registers, 41, 1);
            try
            {
                // A failed login returns quietly without showing any message.
                if (!mDocument.ConnectionTerminal.TryLogin(true))
                {
                    return;
                }
                // The whole block is written starting at register address 84.
                mModbus.WriteMultipleRegisters(84, registers);
                MessageBox.Show(AppText.CommandCompleteText, AppText.CaptionInformationMessageText, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            catch (Exception)
            {
                // Any exception from the login or the write ends here, and the user sees only the
                // generic error message.
                MessageBox.Show(AppText.ErrorResponceCommandText, AppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        #endregion
    }
}
