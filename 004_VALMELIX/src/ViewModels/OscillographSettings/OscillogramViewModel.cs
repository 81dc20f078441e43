using System.Windows;
using VALMELIX.Controls.OscillographSettings;

namespace VALMELIX.ViewModels.OscillographSettings
{
    /// <summary>
    /// Модель представления: настройки осциллографа (вкладки)
    /// </summary>
    public class OscillogramViewModel : ButtonPanelTabViewModel
    {
        public OscillogramViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            TabItems.Add(new TabItemViewModel(new SignalRecordingControl(), new SignalRecordingViewModel(mWindow, document)));

            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = mAppText.OscilSettingsCaptionText;
        }
    }
}
