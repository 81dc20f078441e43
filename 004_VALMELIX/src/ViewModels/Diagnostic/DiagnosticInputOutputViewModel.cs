using VALMELIX.Helpers.ModbusAddressUnloader;
using System.Collections.Generic;
using System.Windows;

namespace VALMELIX.ViewModels.Diagnostic
{
    /// <summary>
    /// Диагностика входов и выходов: состояния дискретных входов (зона DiscreteIn) и выходов (зона DiscreteOut)
    /// </summary>
    public class DiagnosticInputOutputViewModel : DiagnosticUpdateViewModel
    {
        public List<DiagnosticSignal> InputList { get; } = new List<DiagnosticSignal>();

        public List<DiagnosticSignal> OutputList { get; } = new List<DiagnosticSignal>();

        public DiagnosticInputOutputViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            int inputCount = document.FileData.DiscreteIn.ItemList.Count;
            for (int i = 0; i < inputCount; i++)
            {
                InputList.Add(new DiagnosticSignal(i, string.Format("{0} {1}", AppText.InputText, i + 1)));
            }
            int outputCount = document.FileData.DiscreteOut.ItemList.Count;
            for (int i = 0; i < outputCount; i++)
            {
                OutputList.Add(new DiagnosticSignal(i, string.Format("{0} {1}", AppText.OutputText, i + 1)));
            }
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.IODiagnosticsText;
        }

        protected override void Update()
        {
            int[] inputs = ReadZone(MbAddress.DiscreteIn, MbCode.DiscreteIn);
            if (inputs != null)
            {
                DiagnosticSignal.Update(InputList, inputs);
            }
            int[] outputs = ReadZone(MbAddress.DiscreteOut, MbCode.DiscreteOut);
            if (outputs != null)
            {
                DiagnosticSignal.Update(OutputList, outputs);
            }
        }
    }
}
