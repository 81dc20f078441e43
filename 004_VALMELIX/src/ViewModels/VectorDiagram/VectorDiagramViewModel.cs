using APS.Modbus;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Helpers.ModbusAddressUnloader;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;

namespace VALMELIX.ViewModels.VectorDiagram
{
    /// <summary>
    /// Панель векторной диаграммы: раз в секунду, пока видна, читает зоны AnalogIn и AnalogEq и передаёт их диаграмме
    /// </summary>
    public class VectorDiagramViewModel : PanelViewModel
    {
        private readonly ModbusClient mModbus;
        private readonly DispatcherTimer mDispatcherTimer;
        private bool mIsPrimary = true;

        /// <summary>
        /// Диаграмма (модель OxyPlot, легенда и контекстное меню)
        /// </summary>
        public VectorDiagramItemViewModel Item { get; }

        /// <summary>
        /// Первичные (true) или вторичные значения
        /// </summary>
        public bool IsPrimary
        {
            get => mIsPrimary;
            set
            {
                if (Set(ref mIsPrimary, value))
                {
                    TimerHandler(this, null);
                }
            }
        }

        public VectorDiagramViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            mModbus = document.ConnectionTerminal?.Modbus;
            FileData fileData = document.FileData;
            var settings = new VectorSettings
            {
                VectorLabelsVisible = true,
                SchemeType = fileData.Config.SchemeType.Value,
                TerminalType = fileData.Config.TerminalType.Value,
            };
            // Сразу показываются фазные токи и напряжения первого присоединения
            var signalsDefault = new Dictionary<string, VectorDefaultViewModel>();
            string[] defaults = { "IA_1IF", "IB_1IF", "IC_1IF", "UA_1BB", "UB_1BB", "UC_1BB" };
            for (int i = 0; i < defaults.Length; i++)
            {
                signalsDefault[defaults[i]] = new VectorDefaultViewModel { Number = i + 1 };
            }
            Item = new VectorDiagramItemViewModel(document, signalsDefault, settings);

            mDispatcherTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 1) };
            mDispatcherTimer.Tick += TimerHandler;
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.VectorDiagramsText;
        }

        private void TimerHandler(object sender, EventArgs e)
        {
            if (!mDocument.IsConnect || mModbus == null)
            {
                return;
            }
            try
            {
                float[] analogIn = mModbus.ReadHoldingRegistersExFloat((int)MbAddress.AnalogIn, mDocument.GetMbLength(MbCode.AnalogIn));
                float[] analogEq = mModbus.ReadHoldingRegistersExFloat((int)MbAddress.AnalogEq, mDocument.GetMbLength(MbCode.AnalogEq));
                if (analogIn != null && analogEq != null)
                {
                    Item.UpdateValues(analogIn, analogEq, IsPrimary ? MeasureType.Primary : MeasureType.Secondary);
                }
            }
            catch (Exception ex)
            {
                Utils.WriteErrorToFile(ex);
            }
        }

        public void StartUpdate()
        {
            mDispatcherTimer.Start();
            TimerHandler(this, null);
            Item.Update();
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
