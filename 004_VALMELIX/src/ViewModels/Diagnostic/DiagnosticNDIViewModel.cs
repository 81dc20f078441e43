using VALMELIX.Helpers;
using VALMELIX.Helpers.ModbusAddressUnloader;
using System;
using System.Collections.Generic;
using System.Windows;

namespace VALMELIX.ViewModels.Diagnostic
{
    /// <summary>
    /// Диагностика цифровых входов NDI (зона NDI): бит по номеру значения NDI
    /// </summary>
    public class DiagnosticNDIViewModel : DiagnosticUpdateViewModel
    {
        public List<DiagnosticSignal> NDIList { get; } = new List<DiagnosticSignal>();

        public DiagnosticNDIViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            foreach (NDI ndi in Enum.GetValues(typeof(NDI)))
            {
                NDIList.Add(new DiagnosticSignal((int)ndi, ndi.ToString()));
            }
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.NDIZoneText;
        }

        protected override void Update()
        {
            int[] zone = ReadZone(MbAddress.NDI, MbCode.NDI);
            if (zone != null)
            {
                DiagnosticSignal.Update(NDIList, zone);
            }
        }
    }
}
