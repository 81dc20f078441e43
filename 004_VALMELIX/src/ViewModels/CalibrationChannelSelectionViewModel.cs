using System.Collections.Generic;
using System.Linq;
using System.Windows;
using VALMELIX.Controls;
using VALMELIX.Controls.Calibration;
using VALMELIX.Misc.MIRDevice;
using VALMELIX.ViewModels.Calibration;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Выбор каналов для калибровки и переходы между экранами калибровки
    /// </summary>
    public class CalibrationChannelSelectionViewModel : PanelViewModel
    {
        private readonly CalibrationFactorViewModel mCalibrationFactor;
        private CalibrationManager mCalibrationManager;

        public List<CalibrationFactorItemViewModel> ChannelList => mCalibrationFactor.FactorList;

        public CalibrationChannelSelectionViewModel(Window win, ConfigurationFileViewModel document, CalibrationFactorViewModel calibrationFactor)
            : base(win, document)
        {
            mCalibrationFactor = calibrationFactor;
            SetSupportedCulture();
        }

        /// <summary>
        /// Переход к инструкции первого шага для выбранных каналов
        /// </summary>
        public void StartCalibrate()
        {
            List<int> channels = ChannelList.Where(g => g.IsChecked).Select(g => g.Index).ToList();
            if (channels.Count == 0 || !mDocument.IsConnect)
            {
                return;
            }
            mCalibrationManager = new CalibrationManager(mDocument.ConnectionTerminal.Modbus, channels);
            mDocument.ContentViewTemplate = new CalibrationInstructionControl
            {
                DataContext = new CalibrationInstructionViewModel(this, mDocument, mCalibrationManager)
            };
        }

        public void CancelCalibrate()
        {
            ShowCalibration(true);
        }

        /// <summary>
        /// Возврат к коэффициентам; после калибровки (isCancel = false) они перечитываются из терминала
        /// </summary>
        public void ShowCalibration(bool isCancel)
        {
            if (!isCancel)
            {
                mCalibrationFactor.Update();
            }
            mDocument.ContentViewTemplate = new CalibrationFactorControl { DataContext = mCalibrationFactor };
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.SelectChannelsText;
        }
    }
}
