/*
 * Sets up the connection settings dialog as three tabs, for port settings, protocol configuration
 * and time synchronization, each pairing a control with its own view model built over the same
 * window and document.
 */
using VALMELIX.Controls.SettingConnect;
namespace VALMELIX.ViewModels.SettingConnect
{
    class SettingsConnectViewModel: ButtonPanelTabViewModel
    {
        public SettingsConnectViewModel(System.Windows.Window win, ConfigurationFileViewModel document):base(win, document)
        {
            TabItems.Add(new TabItemViewModel(new SettingPortConnectControl(),new SettingPortConnectViewModel(win, document)));
            TabItems.Add(new TabItemViewModel(new ConfigurationProtocolControl(),new ConfigurationProtocolViewModel(win, document)));
            TabItems.Add(new TabItemViewModel(new SynchronizationTimeControl(),new SynchronizationTimeViewModel(win, document)));
            
            SetSupportedCulture();
        }
    }
}
