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
            var leds = document.FileData.Led.ItemList;
            for (int i = 0; i < leds.Count; i++)
            {
                // Подпись светодиода из конфигурации, без подписи - номер
                string name = string.IsNullOrEmpty(leds[i].Name) ? (i + 1).ToString() : leds[i].Name;
                LedList.Add(new DiagnosticSignal(i, string.Format("{0} {1}", AppText.LEDZoneText, name)));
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
