using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Helpers.ModbusAddressUnloader;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace VALMELIX.ViewModels.Diagnostic
{
    /// <summary>
    /// Диагностика защит: выходные сигналы (ТИС) включённых защит из их зон TIS.
    /// Зона защиты - член MbAddress с именем TIS{код}_..., где код - номер ProtectionEnum без "P" (TIS27_27S, TIS50_51)
    /// </summary>
    public class DiagnosticProtectionsViewModel : DiagnosticUpdateViewModel
    {
        private readonly Dictionary<MbAddress, List<OutputValue>> mZones = new Dictionary<MbAddress, List<OutputValue>>();

        public List<OutputValue> OutputList { get; } = new List<OutputValue>();

        public DiagnosticProtectionsViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            var tisZones = Enum.GetValues(typeof(MbAddress)).Cast<MbAddress>().Where(g => g.ToString().StartsWith("TIS")).ToList();
            foreach (VariableGroup protection in document.FileData.Protections.ItemList.Where(g => g.V0 != null && g.V0.Value))
            {
                string code = protection.ProtectionCode.ToString().TrimStart('P');
                MbAddress zone = tisZones.FirstOrDefault(g => g.ToString().Substring(3).Split('_')[0] == code);
                if (zone == default)
                {
                    continue;
                }
                var outputs = protection.TisList.Where(g => g.IsVisible).Select(g => new OutputValue { ProtectionTis = g }).ToList();
                mZones[zone] = outputs;
                OutputList.AddRange(outputs);
            }
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.ProtectionDiagnosticsText;
        }

        protected override void Update()
        {
            foreach (KeyValuePair<MbAddress, List<OutputValue>> zone in mZones)
            {
                int[] array = mModbus.ReadHoldingRegistersEx((int)zone.Key, mDocument.GetMbLength((MbCode)Enum.Parse(typeof(MbCode), zone.Key.ToString())));
                if (array == null)
                {
                    continue;
                }
                foreach (OutputValue output in zone.Value)
                {
                    output.State = Utils.GetTis(array, output.ProtectionTis);
                }
            }
        }
    }
}
