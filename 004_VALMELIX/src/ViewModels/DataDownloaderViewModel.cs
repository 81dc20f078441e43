using Microsoft.WindowsAPICodePack.Dialogs;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.ViewModels.Commands;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows.Input;

namespace VALMELIX.ViewModels
{
    /// <summary>
    /// Скачивание всех данных (файл настроек, журналы, осциллограммы, события) с подключённых терминалов в папку или в zip
    /// </summary>
    public class DataDownloaderViewModel : ApplicationViewModelBase
    {
        private string mSavePath;
        private bool mDownloadLogs = true;
        private bool mDownloadOscillograms = true;
        private bool mDownloadEvents = true;
        private bool mInZip;

        /// <summary>
        /// По одной строке на терминал; скачиваются отмеченные (IsSelected)
        /// </summary>
        public ObservableCollection<DownloadReporter> Devices { get; } = new ObservableCollection<DownloadReporter>();

        public string SavePath
        {
            get => mSavePath;
            set => Set(ref mSavePath, value);
        }

        public bool DownloadLogs
        {
            get => mDownloadLogs;
            set => Set(ref mDownloadLogs, value);
        }

        public bool DownloadOscillograms
        {
            get => mDownloadOscillograms;
            set => Set(ref mDownloadOscillograms, value);
        }

        public bool DownloadEvents
        {
            get => mDownloadEvents;
            set => Set(ref mDownloadEvents, value);
        }

        /// <summary>
        /// Каждый терминал - в свой zip, а не в папку
        /// </summary>
        public bool InZip
        {
            get => mInZip;
            set => Set(ref mInZip, value);
        }

        public ICommand StartDownloadCommand { get; }
        public ICommand StopDownloadCommand { get; }
        public ICommand ChooseFolderCommand { get; }

        public DataDownloaderViewModel(IEnumerable<ConnectionTerminal> terminals, string savePath) : base()
        {
            foreach (ConnectionTerminal terminal in terminals)
            {
                Devices.Add(new DownloadReporter(terminal) { IsSelected = true, IsVisible = true });
            }
            SavePath = savePath;
            StartDownloadCommand = new Command(StartDownload, o => Devices.Any(g => g.IsSelected && !g.IsDownloading));
            StopDownloadCommand = new Command(StopDownload);
            ChooseFolderCommand = new Command(ChooseFolder);
        }

        protected override void SetSupportedCulture()
        {
        }

        private void StartDownload(object obj)
        {
            string time = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss");
            foreach (DownloadReporter device in Devices.Where(g => g.IsSelected && !g.IsDownloading))
            {
                string path = Path.Combine(SavePath, device.SerialNumber + "_" + time);
                if (InZip)
                {
                    device.StartDownloadZipAsync(path, DownloadLogs, DownloadOscillograms, DownloadEvents, false);
                }
                else
                {
                    device.StartDownloadAsync(path, DownloadLogs, DownloadOscillograms, DownloadEvents, false);
                }
            }
        }

        private void StopDownload(object obj)
        {
            foreach (DownloadReporter device in Devices.Where(g => g.IsDownloading))
            {
                device.Stop();
            }
        }

        private void ChooseFolder(object obj)
        {
            using (var dialog = new CommonOpenFileDialog())
            {
                dialog.InitialDirectory = SavePath;
                dialog.IsFolderPicker = true;
                if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    SavePath = dialog.FileName;
                }
            }
        }
    }
}
