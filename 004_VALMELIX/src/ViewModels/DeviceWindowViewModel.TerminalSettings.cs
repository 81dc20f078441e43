using VALMELIX.Controls;
using VALMELIX.Controls.MainCharacteristics;
using VALMELIX.Controls.SettingConnect;
using VALMELIX.ViewModels.MainCharacteristics;
using VALMELIX.ViewModels.SettingConnect;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Экраны настроек терминала: основные характеристики, светодиоды, матрица, дисплей, связь, калибровка
    /// </summary>
    public partial class DeviceWindowViewModel
    {
        public void ShowMainCharacteristicsWindow()
        {
            ShowPanel(document => new TabItemViewModel(new MainCharacteristicsControl(), new MainCharacteristicsViewModel(mWindow, document)));
        }

        public void ShowEditLed()
        {
            ShowPanel(document => new TabItemViewModel(new EditLedControl(), new EditLedViewModel(mWindow, document)));
        }

        public void ShowControlMatrixWindow()
        {
            ShowPanel(document => new TabItemViewModel(new ControlMatrixControl(), new ControlMatrixViewModel(mWindow, document)));
        }

        public void ShowSettingDisplay()
        {
            ShowPanel(document => new TabItemViewModel(new SettingDisplayControl(), new SettingDisplayViewModel(mWindow, document)));
        }

        public void ShowSettingConnect()
        {
            ShowPanel(document => new TabItemViewModel(new SettingsConnectControl(), new SettingsConnectViewModel(mWindow, document)));
        }

        public void ShowCalibrationFactorWindow()
        {
            ShowPanel(document => new TabItemViewModel(new CalibrationFactorControl(), new CalibrationFactorViewModel(mWindow, document)));
        }
    }
}
