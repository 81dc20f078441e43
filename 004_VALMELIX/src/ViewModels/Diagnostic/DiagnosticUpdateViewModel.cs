using APS.Modbus;
using VALMELIX.Helpers;
using VALMELIX.Helpers.ModbusAddressUnloader;
using System;
using System.Windows;
using System.Windows.Threading;

namespace VALMELIX.ViewModels.Diagnostic
{
    /// <summary>
    /// Вкладка диагностики, которая раз в секунду, пока видна, читает зоны Modbus терминала
    /// </summary>
    public abstract class DiagnosticUpdateViewModel : PanelViewModel
    {
        protected readonly ModbusClient mModbus;
        private readonly DispatcherTimer mDispatcherTimer;

        protected DiagnosticUpdateViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            mModbus = document.ConnectionTerminal?.Modbus;
            mDispatcherTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 1) };
            mDispatcherTimer.Tick += TimerHandler;
        }

        private void TimerHandler(object sender, EventArgs e)
        {
            if (!mDocument.IsConnect || mModbus == null)
            {
                return;
            }
            try
            {
                Update();
            }
            catch (Exception ex)
            {
                Utils.WriteErrorToFile(ex);
            }
        }

        /// <summary>
        /// Чтение зон и обновление значений
        /// </summary>
        protected abstract void Update();

        /// <summary>
        /// Зона целиком (регистры); null - ошибка чтения
        /// </summary>
        protected int[] ReadZone(MbAddress address, MbCode code)
        {
            return mModbus.ReadHoldingRegistersEx((int)address, mDocument.GetMbLength(code));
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

        public override void Unload()
        {
            StopUpdate();
        }
    }
}
