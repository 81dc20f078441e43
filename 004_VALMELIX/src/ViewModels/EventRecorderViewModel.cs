using APS.Modbus;
using VALMELIX.Helpers;
using VALMELIX.Helpers.Clients;
using VALMELIX.Windows;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Регистратор событий: файлы папки rec терминала, разбор выбранного файла в список событий
    /// </summary>
    public class EventRecorderViewModel : PanelViewModel
    {
        // [дата время] код состояние "текст" "text" - как EventItemViewModel.ToString()
        private const string mStrRegex = "^\\[(\\d\\d\\.\\d\\d\\.\\d\\d\\d\\d \\d\\d:\\d\\d:\\d\\d\\.\\d\\d\\d)\\] (\\S+) (\\S+) \"(.*)\" \"(.*)\"$";
        private const string mFolder = "rec";

        private readonly ModbusClient mModbus;
        private readonly ObservableCollection<FsProps> mFsProps = new ObservableCollection<FsProps>();
        private bool mCanUpdate = true;
        private string mPathToItem;
        private FileMgrItem mSelectModbusFsItems;
        private VirtualizingCollection<EventItemViewModel> mDataItems;

        public ListView LvRecord;

        #region Свойства

        // FullName - имя файла с расширением, как в терминале
        public ObservableCollection<FileMgrItem> ModbusFsItems { get; } = new ObservableCollection<FileMgrItem>();

        public ObservableCollection<EventItemViewModel> RecordItemsList { get; } = new ObservableCollection<EventItemViewModel>();

        public VirtualizingCollection<EventItemViewModel> DataItems
        {
            get => mDataItems;
            set => Set(ref mDataItems, value);
        }

        public bool CanUpdate
        {
            get => mCanUpdate;
            set => Set(ref mCanUpdate, value);
        }

        public string PathToItem
        {
            get => mPathToItem;
            set => Set(ref mPathToItem, value);
        }

        /// <summary>
        /// Выбранный файл: скачивается и разбирается
        /// </summary>
        public FileMgrItem SelectModbusFsItems
        {
            get => mSelectModbusFsItems;
            set
            {
                if (Set(ref mSelectModbusFsItems, value) && mSelectModbusFsItems != null)
                {
                    ParseFile();
                }
            }
        }

        #endregion

        public EventRecorderViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            mModbus = document.ConnectionTerminal.Modbus;
            PathToItem = Path.Combine(document.ConnectionTerminal.PathToTempData, mFolder);
            mFsProps.CollectionChanged += FsProps_CollectionChanged;
            SetSupportedCulture();
            Update();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.EventText;
        }

        private void FsProps_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems[0] is FsProps item && item.IsFile)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    ModbusFsItems.Add(new FileMgrItem(item));
                    ModbusFsItems.Sort(FileDirectoryInfo.SortByDateDesc);
                });
            }
        }

        private static string RemotePath(FileMgrItem item) => Path.Combine(mFolder, item.FullName);

        public async void Update()
        {
            if (!CanUpdate)
            {
                return;
            }
            CanUpdate = false;
            ModbusFsItems.Clear();
            mFsProps.Clear();
            try
            {
                await mModbus.GetDirContentAsync(mFolder, mFsProps);
            }
            catch (Exception exception)
            {
                Utils.WriteErrorToFile(exception);
            }
            if (ModbusFsItems.Count > 0)
            {
                SelectModbusFsItems = ModbusFsItems[0];
            }
            CanUpdate = true;
        }

        private bool DownloadItems(IEnumerable<FileMgrItem> items, bool replace)
        {
            var paths = items.Select(RemotePath).ToList();
            if (paths.Count == 0)
            {
                return false;
            }
            var downloaderWindow = new ModbusDownloaderWindow(mModbus, PathToItem, paths, replace) { Owner = mWindow };
            return downloaderWindow.ShowDialog() == true;
        }

        public void Download()
        {
            if (SelectModbusFsItems != null && DownloadItems(new[] { SelectModbusFsItems }, false))
            {
                Process.Start(new ProcessStartInfo(PathToItem) { UseShellExecute = true });
            }
        }

        public void DownloadAll()
        {
            if (DownloadItems(ModbusFsItems, false))
            {
                Process.Start(new ProcessStartInfo(PathToItem) { UseShellExecute = true });
            }
        }

        /// <summary>
        /// Скачать файл и открыть его программой, связанной с ним в системе
        /// </summary>
        public void OpenItem(object obj)
        {
            if (obj is FileMgrItem item && DownloadItems(new[] { item }, true))
            {
                Process.Start(new ProcessStartInfo(Path.Combine(PathToItem, item.FullName)) { UseShellExecute = true });
            }
        }

        /// <summary>
        /// Сохранить разобранные события в текстовый файл
        /// </summary>
        public void Save()
        {
            var saveDialog = new Microsoft.Win32.SaveFileDialog
            {
                FileName = SelectModbusFsItems?.Name ?? mFolder,
                Filter = "log files (*.log)|*.log|All files (*.*)|*.*"
            };
            if (saveDialog.ShowDialog() != true)
            {
                return;
            }
            File.WriteAllLines(saveDialog.FileName, RecordItemsList.Select(g => g.ToString()), Encoding.GetEncoding(1251));
        }

        private void ParseFile()
        {
            RecordItemsList.Clear();
            if (DownloadItems(new[] { SelectModbusFsItems }, true))
            {
                string path = Path.Combine(PathToItem, SelectModbusFsItems.FullName);
                bool english = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "en";
                int number = 0;
                foreach (string line in File.ReadAllLines(path, Encoding.GetEncoding(1251)))
                {
                    Match row = Regex.Match(line, mStrRegex);
                    if (row.Success)
                    {
                        var date = DateTime.ParseExact(row.Groups[1].Value, "dd.MM.yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture);
                        string local = row.Groups[4].Value, englishText = row.Groups[5].Value;
                        RecordItemsList.Add(new EventItemViewModel(++number, date, row.Groups[2].Value, row.Groups[3].Value, local, englishText, english ? englishText : local));
                    }
                }
            }
            DataItems = new VirtualizingCollection<EventItemViewModel>(new ParserEventRecordsProvider(RecordItemsList), 100);
            if (LvRecord != null && LvRecord.Items.Count > 0)
            {
                LvRecord.ScrollIntoView(LvRecord.Items[0]);
            }
        }
    }
}
