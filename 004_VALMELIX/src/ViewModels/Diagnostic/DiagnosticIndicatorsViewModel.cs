using VALMELIX.Helpers.ModbusAddressUnloader;
using System.Collections.Generic;
using System.Windows;

namespace VALMELIX.ViewModels.Diagnostic
{
    /// <summary>
    /// Диагностика индикации: светодиоды (зона LED) и кнопки панели (зона HMI)
    /// </summary>
    public class DiagnosticIndicatorsViewModel : DiagnosticUpdateViewModel
    {
        public List<DiagnosticSignal> LedList { get; } = new List<DiagnosticSignal>();

        public List<DiagnosticSignal> HmiList { get; } = new List<DiagnosticSignal>();

        public DiagnosticIndicatorsViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            int ledCount = document.FileData.Led.ItemList.Count;
            for (int i = 0; i < ledCount; i++)
            {
                LedList.Add(new DiagnosticSignal(i, string.Format("{0} {1}", AppText.LEDZoneText, i + 1)));
            }
            foreach (Helpers.HMI hmi in System.Enum.GetValues(typeof(Helpers.HMI)))
            {
                if (!hmi.ToString().Contains("RESERVE"))
                {
                    HmiList.Add(new DiagnosticSignal((int)hmi, hmi.ToString()));
                }
            }
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.IndicatorDiagnosticsText;
        }

        protected override void Update()
        {
            int[] leds = ReadZone(MbAddress.LED, MbCode.LED);
            if (leds != null)
            {
                DiagnosticSignal.Update(LedList, leds);
            }
            int[] hmi = ReadZone(MbAddress.HMI, MbCode.HMI);
            if (hmi != null)
            {
                DiagnosticSignal.Update(HmiList, hmi);
            }
        }
    }
}
