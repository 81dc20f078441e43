using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using Microsoft.Win32;
using Notifications.Wpf;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Windows;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Окно устройства: открытые документы, работа с файлами, панели настроек.
    /// Show* каждой панели написаны вместе с панелью (другие части этого partial-класса) через ShowPanel.
    /// </summary>
    public partial class DeviceWindowViewModel : WindowViewModelBase
    {
        private ConfigurationFileViewModel mActiveDocument;

        /// <summary>
        /// Все открытые документы (вкладки области документов)
        /// </summary>
        public ObservableCollection<ConfigurationFileViewModel> OpenDocuments { get; } = new ObservableCollection<ConfigurationFileViewModel>();

        /// <summary>
        /// Активный документ; он же Singleton.Instance.ActiveDocument
        /// </summary>
        public ConfigurationFileViewModel ActiveDocument
        {
            get => mActiveDocument;
            set
            {
                if (Set(ref mActiveDocument, value))
                {
                    Singleton.Instance.ActiveDocument = value;
                }
            }
        }

        private string FileFilter => $"{mAppText.ConfigurationText} (*{Constants.ConfigExtension})|*{Constants.ConfigExtension}";

        public DeviceWindowViewModel(DeviceWindowControl window)
            : base(window)
        {
            SetSupportedCulture();
        }

        protected override void SetSupportedCulture()
        {
            base.SetSupportedCulture();
            WindowText = Singleton.Instance.AppName;
        }

        private void AddDocument(ConfigurationFileViewModel document)
        {
            OpenDocuments.Add(document);
            ActiveDocument = document;
        }

        /// <summary>
        /// Открыть панель в активном документе: текущая панель закрывается (с вопросом о несохранённом),
        /// create строит элемент управления и его модель для документа
        /// </summary>
        private void ShowPanel(Func<ConfigurationFileViewModel, TabItemViewModel> create)
        {
            var document = ActiveDocument;
            if (document == null || !document.CloseView(false))
            {
                return;
            }
            document.ShowView(create(document));
        }

        #region Файл

        /// <summary>
        /// Новый документ заданного типа. ФАБТ — только в версии Pro
        /// </summary>
        public void NewFile(ApplicationTypeEnum applicationType)
        {
            if (applicationType == ApplicationTypeEnum.Fabt && Singleton.Instance.Target == UpdateTarget.VALMELIX_Lite)
            {
                MessageBox.Show(mAppText.ProVersionToolTip, mAppText.CaptionWarningMessageText, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            var document = new ConfigurationFileViewModel();
            document.NewFile(applicationType);
            AddDocument(document);
        }

        /// <summary>
        /// Открыть файл; path == null — выбрать его в диалоге. Уже открытый файл становится активным
        /// </summary>
        public bool OpenFile(string path)
        {
            if (path == null)
            {
                var dialog = new OpenFileDialog { Filter = FileFilter };
                if (dialog.ShowDialog() != true)
                {
                    return false;
                }
                path = dialog.FileName;
            }

            var opened = OpenDocuments.FirstOrDefault(g => string.Equals(g.FilePath, path, StringComparison.OrdinalIgnoreCase));
            if (opened != null)
            {
                ActiveDocument = opened;
                return true;
            }

            var document = new ConfigurationFileViewModel();
            if (!document.OpenFile(path))
            {
                return false;
            }
            AddDocument(document);
            return true;
        }

        /// <summary>
        /// Сохранить активный документ; saveAs или новый документ — выбрать путь
        /// </summary>
        public void SaveFile(bool saveAs)
        {
            var document = ActiveDocument;
            if (document != null)
            {
                SaveDocument(document, saveAs);
            }
        }

        private bool SaveDocument(ConfigurationFileViewModel document, bool saveAs)
        {
            // Несохранённые изменения открытой панели — сначала применить
            if (!document.CloseView(false))
            {
                return false;
            }

            var path = document.FilePath;
            if (saveAs || path == null)
            {
                var dialog = new SaveFileDialog { Filter = FileFilter, FileName = document.Title, DefaultExt = Constants.ConfigExtension };
                if (dialog.ShowDialog() != true)
                {
                    return false;
                }
                path = dialog.FileName;
            }
            return document.SaveFile(path);
        }

        /// <summary>
        /// Настройки активного документа — в значения по умолчанию (после подтверждения)
        /// </summary>
        public void ResetToDefaultSetting()
        {
            var document = ActiveDocument;
            if (document == null)
            {
                return;
            }
            if (MessageBox.Show(mAppText.DefaultSettingsMessageText, mAppText.CaptionWarningMessageText, MessageBoxButton.YesNo, MessageBoxImage.Warning) != MessageBoxResult.Yes)
            {
                return;
            }
            // Открытая панель держит копию старых значений: закрыть её
            if (!document.CloseView(false))
            {
                return;
            }
            document.ShowView(null);
            document.ResetToDefault();
        }

        /// <summary>
        /// Печать текста конфигурации активного документа
        /// </summary>
        public void PrintConfiguration()
        {
            var document = ActiveDocument;
            if (document == null)
            {
                return;
            }
            var dialog = new System.Windows.Controls.PrintDialog();
            if (dialog.ShowDialog() == true)
            {
                var flowDocument = new FlowDocument(new Paragraph(new Run(document.FileData.WriteData())))
                {
                    FontFamily = new System.Windows.Media.FontFamily("Courier New"),
                    FontSize = 10,
                    PageWidth = dialog.PrintableAreaWidth,
                    ColumnWidth = dialog.PrintableAreaWidth
                };
                dialog.PrintDocument(((IDocumentPaginatorSource)flowDocument).DocumentPaginator, document.Title);
            }
        }

        /// <summary>
        /// Окно закрывается: по каждому документу — применить изменения панели, сохранить изменённый файл;
        /// затем выгрузить панели и разорвать связь с терминалами. false — закрытие отменено
        /// </summary>
        public bool CloseWindow()
        {
            foreach (var document in OpenDocuments)
            {
                ActiveDocument = document;
                if (!document.CloseView(true))
                {
                    return false;
                }
                // Документ терминала отправляется в терминал при применении, файл — только по вопросу
                if (document.IsChanged && document.ConnectionTerminal == null)
                {
                    var result = MessageBox.Show(string.Format(mAppText.FileConfigurationChangedText, document.Title), mAppText.CaptionWarningMessageText, MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
                    if (result == MessageBoxResult.Cancel || (result == MessageBoxResult.Yes && !SaveDocument(document, false)))
                    {
                        return false;
                    }
                }
            }

            foreach (var document in OpenDocuments)
            {
                document.Unload();
            }
            return true;
        }

        #endregion Файл

        #region Обновление программы

        /// <summary>
        /// Проверка новой версии программы (если включена в настройках); о найденной — уведомление в окне
        /// </summary>
        public void CheckUpdateValmelix()
        {
            if (!Singleton.Instance.IsCheckUpdate)
            {
                return;
            }
            var notifier = new UpdateNotifier(Singleton.Instance.Target, TypeTarget.ValmeLix);
            notifier.UpdateStatus += Notifier_UpdateStatus;
            notifier.CheckUpdate(Singleton.Instance.AppVersion);
        }

        private void Notifier_UpdateStatus(object sender, EventArgs e)
        {
            if (e is UpdateAvailableEventArgs args && args.NewVersion != Singleton.Instance.Settings.SkipVersion)
            {
                mWindow.Dispatcher.Invoke(() =>
                {
                    var content = new NotificationContent
                    {
                        Title = mAppText.AppUpdateText,
                        Message = string.Format(mAppText.NewAppVersionIsAvailableText, args.NewVersion),
                        Type = NotificationType.Information
                    };
                    new NotificationManager().Show(content, "WindowArea", TimeSpan.FromSeconds(15), () => ShowSoftwareUpdate(args));
                });
            }
        }

        private void ShowSoftwareUpdate(UpdateAvailableEventArgs args)
        {
            var window = new SoftwareUpdateWindow { Owner = mWindow };
            var viewModel = new SoftwareUpdateViewModel(window, Singleton.Instance.AppVersion.ToString(), args.NewVersion, Singleton.Instance.AppName, args.MarkdownText);
            window.DataContext = viewModel;
            viewModel.UpdateAction += () =>
            {
                Process.Start(new ProcessStartInfo(args.InstallerPath) { UseShellExecute = true });
                Application.Current.Shutdown();
            };
            window.ShowDialog();
        }

        #endregion Обновление программы
    }
}
