using CommonControlsLibrary.Helpers;

namespace VALMELIX.ViewModels.Diagnostic
{
    /// <summary>
    /// Двоичный сигнал на вкладке диагностики: номер бита в зоне Modbus, имя и состояние
    /// </summary>
    public class DiagnosticSignal : ViewModelBase
    {
        private bool mState;

        public int Index { get; }

        public string Name { get; }

        public bool State
        {
            get => mState;
            set => Set(ref mState, value);
        }

        public DiagnosticSignal(int index, string name)
        {
            Index = index;
            Name = name;
        }

        /// <summary>
        /// Состояния списка по битам зоны
        /// </summary>
        public static void Update(System.Collections.Generic.IEnumerable<DiagnosticSignal> signals, int[] zone)
        {
            foreach (DiagnosticSignal signal in signals)
            {
                if (signal.Index < zone.Length * 16)
                {
                    signal.State = Helpers.Utils.GetBit(zone, signal.Index) == 1;
                }
            }
        }
    }
}
