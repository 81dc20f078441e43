using VALMELIX.Controls;
using VALMELIX.Controls.OscillographSettings;
using VALMELIX.ViewModels.Equation;
using VALMELIX.ViewModels.OscillographSettings;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Окно устройства: расчетные уравнения и настройки осциллографа
    /// </summary>
    public partial class DeviceWindowViewModel
    {
        /// <summary>
        /// Открыть панель "Расчетные уравнения"
        /// </summary>
        public void ShowLogicalEquationsWindow()
        {
            ShowPanel(document => new TabItemViewModel(new LogicalEquationsControl(), new LogicalEquationsControlViewModel(mWindow, document)));
        }

        /// <summary>
        /// Открыть панель "Настройки осциллографа"
        /// </summary>
        public void ShowOscilSettingsWindow()
        {
            ShowPanel(document => new TabItemViewModel(new Controls.OscillographSettings.OscillogramControl(), new OscillogramViewModel(mWindow, document)));
        }
    }
}
