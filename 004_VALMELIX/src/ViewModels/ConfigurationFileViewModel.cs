using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Helpers.ModbusAddressUnloader;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Открытый документ: одна конфигурация (из файла или из терминала) и панель, показанная в нём
    /// </summary>
    public class ConfigurationFileViewModel : ApplicationViewModelBase
    {
        private FileData mFileData;
        private string mFilePath;
        private bool mIsChanged;
        private object mContentViewTemplate;

        #region Свойства

        /// <summary>
        /// Конфигурация документа
        /// </summary>
        public FileData FileData
        {
            get => mFileData;
            private set => Set(ref mFileData, value);
        }

        /// <summary>
        /// Терминал, из которого получена конфигурация (null для файла)
        /// </summary>
        public ConnectionTerminal ConnectionTerminal { get; }

        /// <summary>
        /// Путь к файлу конфигурации (null, пока документ не сохранён)
        /// </summary>
        public string FilePath
        {
            get => mFilePath;
            private set
            {
                if (Set(ref mFilePath, value))
                {
                    RaisePropertyChanged(nameof(Title));
                }
            }
        }

        public string Title
        {
            get
            {
                if (FilePath != null)
                {
                    return Path.GetFileName(FilePath);
                }
                return ConnectionTerminal != null ? $"{ConnectionTerminal.SerialNumber}" : mAppText.NewDocumentNameText;
            }
        }

        /// <summary>
        /// Есть изменения, не записанные в файл
        /// </summary>
        public bool IsChanged
        {
            get => mIsChanged;
            private set => Set(ref mIsChanged, value);
        }

        /// <summary>
        /// Текст конфигурации, последний прочитанный или отправленный в терминал
        /// </summary>
        public string ConfigText { get; set; }

        public bool IsConnect => ConnectionTerminal != null && ConnectionTerminal.Modbus.Connected;

        public bool IsLogin => ConnectionTerminal != null && ConnectionTerminal.IsLogin;

        /// <summary>
        /// Выбор строк/столбцов матрицы управления, общий для всех её открытий
        /// </summary>
        public MatrixSettings MatrixSettings { get; } = new MatrixSettings();

        /// <summary>
        /// Панель, показанная в документе, и её модель
        /// </summary>
        public UserControl CurrentControl { get; set; }

        public PanelViewModel CurrentViewModel { get; private set; }

        /// <summary>
        /// Содержимое вкладки документа (панель или её подстраница)
        /// </summary>
        public object ContentViewTemplate
        {
            get => mContentViewTemplate;
            set => Set(ref mContentViewTemplate, value);
        }

        /// <summary>
        /// Папка для документов редактора ПСИ
        /// </summary>
        public string PSIEditorSavingPath => FilePath != null ? Path.GetDirectoryName(FilePath) : ConnectionTerminal?.PathToTempData;

        // Возможности, зависящие от версии прошивки терминала
        public bool OscIsAvailable => TerminalVersionIsAtLeast(Constants.OscVersionMin);
        public bool LogIsAvailable => TerminalVersionIsAtLeast(Constants.LogVersionMin);
        public bool RecIsAvailable => TerminalVersionIsAtLeast(Constants.RecVersionMin);
        public bool CpuLoadIsAvailable => TerminalVersionIsAtLeast(Constants.CpuLoadMinVersion);
        public bool ResetRealTimeIsAvailable => TerminalVersionIsAtLeast(Constants.ResetRealTimeVersionMin);
        public bool BypassBreakerIsAvailable => TerminalVersionIsAtLeast(Constants.BypassBreakerVersionMin);
        public bool ResistanceIsAvailable => TerminalVersionIsAtLeast(Constants.ResistanceVersionMin);
        public bool ResistanceClPhaseIsAvailable => TerminalVersionIsAtLeast(Constants.ResistanceClPhaseVersionMin);
        public bool ResetIsAvailable => TerminalVersionIsAtLeast(Constants.ResetVersionMin);

        #endregion Свойства

        public ConfigurationFileViewModel(ConnectionTerminal connectionTerminal = null)
            : base(null)
        {
            ConnectionTerminal = connectionTerminal;
        }

        protected override void SetSupportedCulture()
        {
            RaisePropertyChanged(nameof(Title));
        }

        #region Файл

        /// <summary>
        /// Новая конфигурация заданного типа со значениями по умолчанию
        /// </summary>
        public void NewFile(ApplicationTypeEnum applicationType)
        {
            FileData = new FileData(applicationType);
            ConfigText = null;
            IsChanged = false;
        }

        /// <summary>
        /// Чтение файла конфигурации (cp1251)
        /// </summary>
        public bool OpenFile(string path)
        {
            string text;
            try
            {
                text = File.ReadAllText(path, Encoding.GetEncoding(1251));
            }
            catch (Exception exception)
            {
                Utils.WriteErrorToFile(exception, path);
                MessageBox.Show(path + "\r\n" + exception.Message, mAppText.ErrorTitleLoadConfigurationFileText, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            if (!OpenFileFromString(text))
            {
                return false;
            }
            FilePath = path;
            return true;
        }

        /// <summary>
        /// Разбор текста конфигурации; ошибки и сброшенные значения показываются, документ открывается с ними
        /// </summary>
        public bool OpenFileFromString(string text)
        {
            var errorList = new List<KeyValuePair<string, string>>();
            var resetList = new List<KeyValuePair<string, string>>();
            FileData fileData;
            try
            {
                // Недопустимые значения сбрасываются и показываются списком
                fileData = FileData.ReadData(text, errorList, resetList, ConnectionTerminal?.IdZone);
            }
            catch (Exception exception)
            {
                Utils.WriteErrorToFile(exception);
                MessageBox.Show(mAppText.ErrorLoadConfigurationText + "\r\n" + exception.Message, mAppText.ErrorTitleLoadConfigurationFileText, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            var lines = errorList.Concat(resetList).Select(g => g.Key + ": " + g.Value);
            // Текст не разобран
            if (fileData == null)
            {
                MessageBox.Show(mAppText.ErrorLoadConfigurationText + "\r\n" + string.Join("\r\n", lines), mAppText.ErrorTitleLoadConfigurationFileText, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            if (errorList.Count > 0 || resetList.Count > 0)
            {
                MessageBox.Show(mAppText.FileParsingErrorText + "\r\n" + string.Join("\r\n", lines), mAppText.CaptionWarningMessageText, MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            FileData = fileData;
            ConfigText = text;
            IsChanged = false;
            return true;
        }

        /// <summary>
        /// Запись конфигурации в файл (cp1251)
        /// </summary>
        public bool SaveFile(string path)
        {
            try
            {
                string text = FileData.WriteData();
                File.WriteAllText(path, text, Encoding.GetEncoding(1251));
                ConfigText = text;
            }
            catch (Exception exception)
            {
                Utils.WriteErrorToFile(exception, path);
                MessageBox.Show(path + "\r\n" + exception.Message, mAppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            FilePath = path;
            IsChanged = false;
            return true;
        }

        /// <summary>
        /// Все настройки документа — в значения по умолчанию (тип терминала и схема остаются)
        /// </summary>
        public void ResetToDefault()
        {
            FileData.SetDefault();
            IsChanged = true;
            RaisePropertyChanged(nameof(FileData));
        }

        #endregion Файл

        #region Терминал

        /// <summary>
        /// Можно ли отправить конфигурацию в терминал: есть связь и, если нужно, введён пароль
        /// </summary>
        public bool IsAvailableUpdateConfig(bool checkPassword = true, bool forceCheckPassword = false)
        {
            if (!IsConnect)
            {
                return false;
            }
            return !checkPassword || ConnectionTerminal.TryLogin(forceCheckPassword);
        }

        /// <summary>
        /// После применения раздела настроек (code; Default — вся конфигурация): документ изменён, зависимые экраны обновляются
        /// </summary>
        public void GlobalDataUpdate(ProtectionEnum code, bool isChanged = true)
        {
            if (isChanged)
            {
                IsChanged = true;
            }
            RaisePropertyChanged(nameof(FileData));
        }

        /// <summary>
        /// Длина зоны Modbus в регистрах: известная длина зоны или расстояние до начала следующей зоны карты адресов
        /// </summary>
        public int GetMbLength(MbCode code)
        {
            if (Enum.TryParse(code.ToString(), out MbLength length))
            {
                return (int)length;
            }
            // Зоны без адреса в карте и последняя зона без длины в MbLength
            if (!Enum.TryParse(code.ToString(), out MbAddress address) || !Enum.GetValues<MbAddress>().Any(g => g > address))
            {
                throw new ArgumentException("Unknown Modbus zone length: " + code);
            }
            return (int)Enum.GetValues<MbAddress>().Where(g => g > address).Min() - (int)address;
        }

        /// <summary>
        /// Значение обработанного канала из зоны AnalogEq: по три числа на канал (MeasureType)
        /// </summary>
        public double GetAE(float[] data, AE index, int bus, MeasureType type)
        {
            return GetAnalogValue(data, FileData.GetAEIndex(index, bus), type);
        }

        /// <summary>
        /// Значение аналогового входа из зоны AnalogIn: по три числа на канал (MeasureType)
        /// </summary>
        public double GetAI(float[] data, AI index, int bus, MeasureType type)
        {
            return GetAnalogValue(data, FileData.GetAIIndex(index, bus), type);
        }

        private static double GetAnalogValue(float[] data, int channel, MeasureType type)
        {
            int position = channel * 3 + (int)type;
            // Канала нет в этой конфигурации
            if (channel < 0 || position >= data.Length)
            {
                return double.NaN;
            }
            return data[position];
        }

        private bool TerminalVersionIsAtLeast(Version version)
        {
            return ConnectionTerminal?.IdZone != null && ConnectionTerminal.IdZone.Version >= version;
        }

        #endregion Терминал

        #region Панель

        /// <summary>
        /// Показать панель в документе вместо текущей (текущую закрыть через CloseView заранее)
        /// </summary>
        public void ShowView(TabItemViewModel item)
        {
            CurrentViewModel?.Unload();
            CurrentControl = item?.Control;
            CurrentViewModel = item?.ViewModel;
            ContentViewTemplate = CurrentControl;
        }

        /// <summary>
        /// Можно ли закрыть текущую панель: несохранённые изменения — предложить применить
        /// </summary>
        public bool CloseView(bool isCloseWindow)
        {
            if (CurrentViewModel is ButtonPanelViewModel panel && panel.IsChanged)
            {
                if (panel.SaveFixChange(isCloseWindow) == MessageBoxResult.Cancel)
                {
                    return false;
                }
            }
            return CurrentViewModel?.TryClose() ?? true;
        }

        /// <summary>
        /// Документ закрывается: выгрузить панель, разорвать связь с терминалом
        /// </summary>
        public void Unload()
        {
            ShowView(null);
            ConnectionTerminal?.Modbus.Disconnect();
        }

        #endregion Панель
    }
}
