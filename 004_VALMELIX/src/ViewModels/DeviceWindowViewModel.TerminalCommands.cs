using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Microsoft.Win32;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Helpers.ModbusAddressUnloader;
using VALMELIX.Properties;
using VALMELIX.TerminalFinder;
using VALMELIX.Windows;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Окно устройства: подключение к терминалам и команды терминалу
    /// </summary>
    public partial class DeviceWindowViewModel
    {
        /// <summary>
        /// Терминалы открытых документов (меню "Загрузить настройки")
        /// </summary>
        public ObservableCollection<ConnectionTerminal> ConnectedTerminals { get; } = new ObservableCollection<ConnectionTerminal>();

        /// <summary>
        /// Окно подключения; по документу на каждый подключённый терминал, из его файла настроек. false - ничего не подключено
        /// </summary>
        public bool Connect(Window owner)
        {
            var window = new ConnectionWindow(owner);
            string[] openIps = OpenDocuments.Select(g => g.ConnectionTerminal?.ConnectionInfo).OfType<ConnectionInfoEth>().Select(g => g.IP).ToArray();
            var viewModel = new ConnectionWindowViewModel(window, openIps);
            window.DataContext = viewModel;
            if (window.ShowDialog() != true)
            {
                return false;
            }

            OpenDocuments.CollectionChanged -= OpenDocuments_CollectionChanged;
            OpenDocuments.CollectionChanged += OpenDocuments_CollectionChanged;
            bool isOpened = false;
            foreach (var connection in viewModel.Connections)
            {
                ConnectionTerminal terminal = connection.Key;
                var document = new ConfigurationFileViewModel(terminal);
                if (!document.OpenFileFromString(connection.Value))
                {
                    terminal.Modbus.Disconnect();
                    continue;
                }
                terminal.Document = document;
                terminal.UpdateIdZone();
                terminal.StartPolling();
                AddDocument(document);
                isOpened = true;
            }
            return isOpened;
        }

        private void OpenDocuments_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ConnectedTerminals.Clear();
            foreach (var terminal in OpenDocuments.Select(g => g.ConnectionTerminal).Where(g => g != null))
            {
                ConnectedTerminals.Add(terminal);
            }
        }

        /// <summary>
        /// Отправка текста настроек в терминал документа (с пула потоков - без окна хода отправки).
        /// После отправки статусы терминала перечитываются: вызывающие ждут, пока терминал применит настройки
        /// </summary>
        public bool UploadSetupFile(ConfigurationFileViewModel document, string configText, bool showProgress)
        {
            ConnectionTerminal terminal = document.ConnectionTerminal;
            byte[] data = Encoding.GetEncoding(1251).GetBytes(configText);
            bool result = false;
            try
            {
                if (terminal.FsAccessViaModbusIsAvailable)
                {
                    if (showProgress)
                    {
                        string tempPath = Path.Combine(terminal.PathToTempData, Resources.TempSetupFileName);
                        File.WriteAllBytes(tempPath, data);
                        result = new ModbusUploaderWindow(terminal.Modbus, tempPath, Resources.SetupFileName) { Owner = mWindow }.ShowDialog() == true;
                    }
                    else
                    {
                        terminal.Modbus.UploadFileAsync(Resources.SetupFileName, new MemoryStream(data)).Wait();
                        result = true;
                    }
                }
                else if (terminal.ConnectionInfo is ConnectionInfoEth eth)
                {
                    // До версии с доступом к файлам по Modbus - по TFTP
                    result = new TftpHelper().TftpPutFile(eth.IP, Resources.SetupFileNameOld, new MemoryStream(data));
                }
            }
            catch (Exception exception)
            {
                Utils.WriteErrorToFile(exception);
            }

            if (!result)
            {
                MessageBox.Show(string.Format(mAppText.ErrorUploadingFileText, Resources.SetupFileName), mAppText.CaptionErrorMessageText,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            document.ConfigText = configText;
            terminal.UpdateStatusList();
            terminal.UpdateIdZone();
            return true;
        }

        /// <summary>
        /// Настройки активного документа - в терминал документа document (пункт меню "Загрузить настройки"); document открывает их.
        /// Затем ожидание, пока терминал их применяет, и его ответ (результат зоны идентификации)
        /// </summary>
        public async void UploadSetupFileToDocument(ConfigurationFileViewModel document)
        {
            ConfigurationFileViewModel source = ActiveDocument;
            if (source?.FileData == null || document == null)
            {
                return;
            }
            if (!document.IsConnect)
            {
                MessageBox.Show(mAppText.WarningTerminalNotConnectText, mAppText.CaptionWarningMessageText, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // Несохранённые изменения открытой панели источника - сначала применить
            if (!source.CloseView(false) || !document.IsAvailableUpdateConfig(true, false))
            {
                return;
            }

            string configText = source.FileData.WriteData();
            if (!UploadSetupFile(document, configText, true))
            {
                return;
            }
            // Открытая панель документа держит прежние FileData: закрыть её, как при сбросе настроек
            if (document != source && document.OpenFileFromString(configText))
            {
                document.ShowView(null);
            }
            ConnectionTerminal terminal = document.ConnectionTerminal;
            // Опрос читает зону идентификации раньше статусов: ответ терминала - перечитать после снятия бита
            if (!await WaitTerminalAsync(() => terminal.IsEditInVALMELIX) || !terminal.UpdateIdZone())
            {
                MessageBox.Show(mAppText.TimeoutText, mAppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else if (terminal.IdZone.Result != SRESULT.SR_OK)
            {
                // Ответ терминала - текстом ошибки программы, как при проверке конфигурации (Section)
                mAppText.CommonData.ErrorMessages.TryGetValue(terminal.IdZone.Result, out string error);
                MessageBox.Show($"{(ushort)terminal.IdZone.Result}: {error}", mAppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                MessageBox.Show(mAppText.CommandCompleteText, mAppText.CaptionInformationMessageText, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// Ожидание, пока терминал занят присланным (isBusy - по статусам, которые обновляет опрос терминала),
        /// не дольше, чем тест COMTRADE ждёт применения настроек. false - не дождались
        /// </summary>
        private static async Task<bool> WaitTerminalAsync(Func<bool> isBusy)
        {
            // Как в ComtradeTestViewModel: mSetupDelay = 35000 мс, проверка mPBMaxValue = 100 раз
            const int setupDelay = 35000;
            const int checkCount = 100;
            var cursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
            for (int i = 0; i < checkCount && isBusy(); i++)
            {
                await Task.Delay(setupDelay / checkCount);
            }
            Mouse.OverrideCursor = cursor;
            return !isBusy();
        }

        /// <summary>
        /// Запись часов терминала (CP56Time2a в зону синхронизации; с версии UtcTimeSyncVersionMin - время UTC). Ошибка связи - исключение
        /// </summary>
        public void SetDateTime(ConnectionTerminal terminal, DateTime dateTime)
        {
            if (terminal.IdZone.Version >= Constants.UtcTimeSyncVersionMin)
            {
                dateTime = dateTime.ToUniversalTime();
            }
            byte[] bytes = Utils.DateTimeToCP56Time2aByte(dateTime);
            var data = new int[bytes.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = bytes[2 * i] | (bytes[2 * i + 1] << 8);
            }
            terminal.Modbus.WriteMultipleRegisters((int)MbAddress.SyncZone, data);
        }

        /// <summary>
        /// Пуск осциллографа терминала активного документа
        /// </summary>
        public void StartOscilloscope()
        {
            SendTelecommand(TC.TC_START_OSC);
        }

        /// <summary>
        /// Сброс сигнализации терминала активного документа
        /// </summary>
        public void ResetSignals()
        {
            SendTelecommand(TC.TC_RESET);
        }

        /// <summary>
        /// Телекоманда (бит в зоне телекоманд) терминалу активного документа, после ввода пароля
        /// </summary>
        private void SendTelecommand(TC command)
        {
            ConfigurationFileViewModel document = ActiveDocument;
            if (document == null || !document.IsConnect)
            {
                MessageBox.Show(mAppText.WarningTerminalNotConnectText, mAppText.CaptionWarningMessageText, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            if (!document.ConnectionTerminal.TryLogin(true))
            {
                return;
            }

            var data = new int[document.GetMbLength(MbCode.Telecommand) / 2];
            Utils.SetBit(ref data, command, 1);
            try
            {
                document.ConnectionTerminal.Modbus.WriteMultipleRegisters((int)MbAddress.Telecommand, data);
                MessageBox.Show(mAppText.CommandCompleteText, mAppText.CaptionInformationMessageText, MessageBoxButton.OK, MessageBoxImage.Asterisk);
            }
            catch (Exception)
            {
                MessageBox.Show(mAppText.ErrorResponceCommandText, mAppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Stop);
            }
        }

        /// <summary>
        /// Обновление прошивки терминала активного документа: файл (path == null - выбрать), вопрос (ask), пароль;
        /// файл по Modbus (окно хода отправки), до версии с доступом к файлам по Modbus - по TFTP; успех - когда терминал прошит
        /// </summary>
        public async void UpdateTerminalFirmware(string path, bool ask)
        {
            ConfigurationFileViewModel document = ActiveDocument;
            if (document == null || !document.IsConnect)
            {
                MessageBox.Show(mAppText.WarningTerminalNotConnectText, mAppText.CaptionWarningMessageText, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            ConnectionTerminal terminal = document.ConnectionTerminal;
            if (terminal.IsEditInVALMELIX || (terminal.StatusList.TryGetValue(STATUS.STATUS_UPDATE_MODE_FIRMWARE, out bool isUpdating) && isUpdating))
            {
                MessageBox.Show(mAppText.WarningUpdateInProcessText, mAppText.CaptionWarningMessageText, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            if (path == null)
            {
                var dialog = new OpenFileDialog();
                if (dialog.ShowDialog() != true)
                {
                    return;
                }
                path = dialog.FileName;
            }
            if (ask && MessageBox.Show(mAppText.MessageSendFileUpdateTerminalText, mAppText.CaptionWarningMessageText,
                    MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }
            if (!terminal.TryLogin(true))
            {
                return;
            }

            bool result = false;
            try
            {
                if (terminal.FsAccessViaModbusIsAvailable)
                {
                    result = new ModbusUploaderWindow(terminal.Modbus, path, Resources.TempFirmwareFileName) { Owner = mWindow }.ShowDialog() == true;
                }
                else if (terminal.ConnectionInfo is ConnectionInfoEth eth)
                {
                    using (var stream = File.OpenRead(path))
                    {
                        result = new TftpHelper().TftpPutFile(eth.IP, Resources.FirmwareFileNameOld, stream);
                    }
                }
            }
            catch (Exception exception)
            {
                Utils.WriteErrorToFile(exception);
            }

            if (!result)
            {
                MessageBox.Show(mAppText.SendingFirmwareFailedText, mAppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Терминал прошивается из принятого файла: ожидание снятия бита режима прошивки
            terminal.UpdateStatusList();
            if (await WaitTerminalAsync(() => terminal.StatusList.TryGetValue(STATUS.STATUS_UPDATE_MODE_FIRMWARE, out bool isUpdating) && isUpdating))
            {
                MessageBox.Show(mAppText.TerminalFirmwareUpdatedText, mAppText.CaptionInformationMessageText, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                MessageBox.Show(mAppText.TimeoutText, mAppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
