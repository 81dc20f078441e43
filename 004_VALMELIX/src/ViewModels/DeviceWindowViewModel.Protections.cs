using VALMELIX.Configuration;
using VALMELIX.Controls.Protection;

namespace VALMELIX.ViewModels
{
    public partial class DeviceWindowViewModel
    {
        /// <summary>
        /// Экран защит: РЗА или ФАБТ/АБТ/РНМ - по типу применения документа
        /// </summary>
        public void ShowProtectionsWindow()
        {
            ShowPanel(document =>
            {
                if (document.FileData.Config.ApplicationType == ApplicationTypeEnum.Rpa)
                {
                    return new TabItemViewModel(new ProtectionSettingsRpaControl(), new ProtectionSettingsRpaViewModel(mWindow, document));
                }
                return new TabItemViewModel(new ProtectionsFabtControl(), new ProtectionsFabtViewModel(mWindow, document));
            });
        }
    }
}
