using APS.Modbus;
using Microsoft.WindowsAPICodePack.Dialogs;
using VALMELIX.Helpers;
using VALMELIX.Helpers.Clients;
using VALMELIX.ViewModels.Commands;
using VALMELIX.Windows;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Список осциллограмм терминала (папка osc: пары .cfg/.dat) и их скачивание
    /// </summary>
    public class OscilListMbViewModel : PanelViewModel
    {
        private const string mFolder = "osc";
        private static readonly string[] mExtensions = { ".cfg", ".dat" };

        private readonly ModbusClient mModbus;
        private readonly ObservableCollection<FsProps> mFsProps = new ObservableCollection<FsProps>();
        private readonly List<FileDirectoryInfo> mSelectedItems = new List<FileDirectoryInfo>();
        private bool mCanUpdate = true;
        private string mPathToItem;

        #region Свойства

        /// <summary>
        /// Осциллограммы: одна строка на имя (без расширения), сначала новые
        /// </summary>
        public ObservableCollection<FileDirectoryInfo> ModbusFsItems { get; } = new ObservableCollection<FileDirectoryInfo>();

        public bool CanUpdate
        {
            get => mCanUpdate;
            set => Set(ref mCanUpdate, value);
        }

        /// <summary>
        /// Папка на компьютере, куда скачиваются осциллограммы
        /// </summary>
        public string PathToItem
        {
            get => mPathToItem;
            set => Set(ref mPathToItem, value);
        }

        public ICommand UpdateCommand { get; }
        public ICommand DownloadCommand { get; }
        public ICommand DownloadAllCommand { get; }
        public ICommand OpenItemCommand { get; }
        public ICommand ChooseFolderCommand { get; }

        #endregion

        public OscilListMbViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
        {
            UpdateCommand = new Command(o => Update(), o => CanUpdate);
            DownloadCommand = new Command(o => Download(mSelectedItems), o => CanUpdate && mSelectedItems.Count > 0);
            DownloadAllCommand = new Command(o => Download(ModbusFsItems), o => CanUpdate && ModbusFsItems.Count > 0);
            OpenItemCommand = new Command(OpenItem);
            ChooseFolderCommand = new Command(ChooseFolder);
            mModbus = document.ConnectionTerminal.Modbus;
            PathToItem = Path.Combine(document.ConnectionTerminal.PathToTempData, mFolder);
            mFsProps.CollectionChanged += FsProps_CollectionChanged;
            SetSupportedCulture();
            Update();
        }

        protected override void SetSupportedCulture()
        {
            WindowText = AppText.OscillogramsText;
        }

        private void FsProps_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems[0] is FsProps item && item.IsFile)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // .cfg и .dat одной осциллограммы - одна строка
                    if (ModbusFsItems.All(g => g.Name != item.ShortName))
                    {
                        ModbusFsItems.Add(new FileDirectoryInfo(item));
                        ModbusFsItems.Sort(FileDirectoryInfo.SortByDateDesc);
                    }
                });
            }
        }

        /// <summary>
        /// Чтение списка файлов папки osc терминала
        /// </summary>
        private async void Update()
        {
            if (!CanUpdate)
            {
                return;
            }
            CanUpdate = false;
            ModbusFsItems.Clear();
            mSelectedItems.Clear();
            mFsProps.Clear();
            try
            {
                await mModbus.GetDirContentAsync(mFolder, mFsProps);
            }
            catch (Exception exception)
            {
                Utils.WriteErrorToFile(exception);
            }
            CanUpdate = true;
        }

        private bool DownloadItems(IEnumerable<FileDirectoryInfo> items, bool replace)
        {
            var paths = items.SelectMany(g => mExtensions.Select(ext => Path.Combine(mFolder, g.Name + ext))).ToList();
            if (paths.Count == 0)
            {
                return false;
            }
            var downloaderWindow = new ModbusDownloaderWindow(mModbus, PathToItem, paths, replace) { Owner = mWindow };
            return downloaderWindow.ShowDialog() == true;
        }

        private void Download(IEnumerable<FileDirectoryInfo> items)
        {
            if (DownloadItems(items.ToList(), false))
            {
                Process.Start(new ProcessStartInfo(PathToItem) { UseShellExecute = true });
            }
        }

        /// <summary>
        /// Скачать осциллограмму и открыть её .cfg программой, связанной с ним в системе
        /// </summary>
        private void OpenItem(object obj)
        {
            if (obj is FileDirectoryInfo item && DownloadItems(new[] { item }, true))
            {
                Process.Start(new ProcessStartInfo(Path.Combine(PathToItem, item.Name + mExtensions[0])) { UseShellExecute = true });
            }
        }

        private void ChooseFolder(object obj)
        {
            using (var dialog = new CommonOpenFileDialog())
            {
                dialog.InitialDirectory = PathToItem;
                dialog.IsFolderPicker = true;
                if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    PathToItem = dialog.FileName;
                }
            }
        }

        public void SelectItems(IList added, IList removed)
        {
            foreach (var item in added)
            {
                if (item is FileDirectoryInfo info)
                {
                    mSelectedItems.Add(info);
                }
            }
            foreach (var item in removed)
            {
                if (item is FileDirectoryInfo info)
                {
                    mSelectedItems.Remove(info);
                }
            }
        }
    }
}
