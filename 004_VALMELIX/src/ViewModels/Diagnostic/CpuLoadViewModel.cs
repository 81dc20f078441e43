using VALMELIX.Helpers;
using VALMELIX.Helpers.ModbusAddressUnloader;
using System.Windows;

namespace VALMELIX.ViewModels.Diagnostic
{
    /// <summary>
    /// Загрузка процессора из начала зоны RuntimeStatistics: четыре float - текущая, минимальная, максимальная загрузка (%) и время простоя
    /// </summary>
    public class CpuLoadViewModel : DiagnosticUpdateViewModel
    {
        // Раскладка начала зоны выведена из текстов экрана (CpuLoadText, CurrentText, MinText, MaxText, DownTimeText)
        private const int mRegisterCount = 8;

        private string mCurrent;
        private string mMin;
        private string mMax;
        private string mDownTime;

        public string Current
        {
            get => mCurrent;
            set => Set(ref mCurrent, value);
        }

        public string Min
        {
            get => mMin;
            set => Set(ref mMin, value);
        }

        public string Max
        {
            get => mMax;
            set => Set(ref mMax, value);
        }

        public string DownTime
        {
            get => mDownTime;
            set => Set(ref mDownTime, value);
        }

        public CpuLoadViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.CpuLoadText;
        }

        protected override void Update()
        {
            float[] values = mModbus.ReadHoldingRegistersExFloat((int)MbAddress.RuntimeStatistics, mRegisterCount);
            if (values == null)
            {
                return;
            }
            Current = Utils.GetRoundValue(values[0], 1);
            Min = Utils.GetRoundValue(values[1], 1);
            Max = Utils.GetRoundValue(values[2], 1);
            DownTime = Utils.GetRoundValue(values[3], 3);
        }
    }
}
