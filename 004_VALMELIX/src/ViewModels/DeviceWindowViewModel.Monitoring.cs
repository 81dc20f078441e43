using System.Windows;
using VALMELIX.Controls;
using VALMELIX.Controls.Measuring;
using VALMELIX.Controls.VectorDiagram;
using VALMELIX.ViewModels.Measuring;
using VALMELIX.ViewModels.VectorDiagram;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Экраны мониторинга терминала (лента: Терминал ▸ Мониторинг)
    /// </summary>
    public partial class DeviceWindowViewModel
    {
        /// <summary>
        /// Экраны, которые читают терминал, открываются только у документа с подключённым терминалом; иначе - предупреждение
        /// </summary>
        private bool ActiveDocumentIsConnected()
        {
            if (ActiveDocument != null && ActiveDocument.IsConnect)
            {
                return true;
            }
            MessageBox.Show(mAppText.WarningTerminalNotConnectText, mAppText.CaptionWarningMessageText, MessageBoxButton.OK, MessageBoxImage.Warning);
            return false;
        }

        public void ShowDiagnosticWindow()
        {
            if (ActiveDocumentIsConnected())
            {
                ShowPanel(document => new TabItemViewModel(new DiagnosticControl(), new DiagnosticViewModel(mWindow, document)));
            }
        }

        public void ShowMeasuringWindow()
        {
            if (ActiveDocumentIsConnected())
            {
                ShowPanel(document => new TabItemViewModel(new MeasuringControl(), new MeasuringViewModel(mWindow, document)));
            }
        }

        public void ShowVectorDiagram()
        {
            if (ActiveDocumentIsConnected())
            {
                ShowPanel(document => new TabItemViewModel(new VectorDiagramControl(), new VectorDiagramViewModel(mWindow, document)));
            }
        }

        public void ShowOscListWindow()
        {
            if (ActiveDocumentIsConnected())
            {
                ShowPanel(document => new TabItemViewModel(new OscilListMbControl(), new OscilListMbViewModel(mWindow, document)));
            }
        }

        public void ShowLogListWindow()
        {
            if (ActiveDocumentIsConnected())
            {
                ShowPanel(document => new TabItemViewModel(new LogListMbControl(), new LogListViewModel(mWindow, document)));
            }
        }

        public void ShowEventRecorder()
        {
            if (ActiveDocumentIsConnected())
            {
                ShowPanel(document => new TabItemViewModel(new EventRecorderControl(), new EventRecorderViewModel(mWindow, document)));
            }
        }

        public void ShowFileManagerWindow()
        {
            if (ActiveDocumentIsConnected())
            {
                ShowPanel(document => new TabItemViewModel(new FileManagerControl(), new FileManagerViewModel(mWindow, document)));
            }
        }

        public void ShowComtradeTestWindow()
        {
            if (ActiveDocumentIsConnected())
            {
                ShowPanel(document => new TabItemViewModel(new ComtradeTestControl(), new ComtradeTestViewModel(mWindow, document)));
            }
        }
    }
}
