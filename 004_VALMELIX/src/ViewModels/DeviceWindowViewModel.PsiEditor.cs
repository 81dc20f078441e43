using VALMELIX.Controls;

namespace VALMELIX.ViewModels
{
    public partial class DeviceWindowViewModel
    {
        /// <summary>
        /// Редактор ПСИ (приёмо-сдаточные испытания) для активного документа
        /// </summary>
        public void ShowPSIEditor()
        {
            // PSIDataService читает зону идентификации терминала (DeviceWindowViewModel.Monitoring)
            if (ActiveDocumentIsConnected())
            {
                ShowPanel(document => new TabItemViewModel(new PSIEditorControl(), new PSIEditorViewModel(mWindow, document)));
            }
        }
    }
}
