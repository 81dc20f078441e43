/*
 * Drives a download from a terminal over Modbus and exposes its progress as bindable properties. A
 * start method refreshes the terminal's ID zone and fetches the setup file. It then walks the log,
 * oscillogram and event directories, each gated by its flag and a minimum version, writing either
 * into a folder tree or into one zip archive. A pair of private directory helpers updates
 * FileIndex, FilesCount, FileProgress and Speed for each file. Stop clears IsDownloading and
 * cancels the shared token source, and the loops and completion checks read that flag, so a
 * stopped run never reports completion.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using APS.Modbus;
using VALMELIX.TerminalFinder;
using System.Diagnostics;

namespace VALMELIX.ViewModels
{
    public class DownloadReporter : ViewModelBase
    {
        #region Fields
        /// <summary>
        /// Terminal whose Modbus client and ID zone the start methods use; only the terminal
        /// constructor sets it.
        /// </summary>
        private readonly Configuration.ConnectionTerminal mConnectionTerminal;

        private readonly CommonViewModels.ApplicationTextViewModel mAppText =
            Helpers.Singleton.Instance.AppText;

        private bool mIsDownloading;
        private bool mIsVisible;
        private bool mIsSelected;
        private int mFileIndex;
        private int mFilesCount;
        private double mFileProgress;
        private double mSpeed;
        private string mCurrentStage;
        private string mResultText;
        
        /// <summary>
        /// Replaced at the start of every download so that a Stop from an earlier run does not
        /// leave the new run already cancelled; Stop and the catch filters read whichever source is
        /// current.
        /// </summary>
        private CancellationTokenSource mDownloadCancellationTokenSource = new CancellationTokenSource();
        #endregion

        #region Properties
        public ConnectionInfo ConnectionInfo { get; }

        public string SerialNumber { get; }

        public bool IsDownloading
        {
            get => mIsDownloading;
            private set => Set(ref mIsDownloading, value);
        }

        public bool IsVisible
        {
            get => mIsVisible;
            set
            {
                // Only when Set reports a change is a Visibility notification raised as well, so
                // bindings on Visibility re-read it.
                if (Set(ref mIsVisible, value))
                    RaisePropertyChanged(nameof(Visibility));
            }
        }

        public Visibility Visibility => Visibility.Visible;

        public bool IsSelected
        {
            get => mIsSelected;
            set
            {
                // Selection is frozen while a download runs: changes are dropped and no
                // notification is raised until IsDownloading is false again.
                if (mIsSelected == value || IsDownloading)
                    return;
                mIsSelected = value;
                RaisePropertyChanged();
            }
        }

        public int FileIndex
        {
            get => mFileIndex;
            set => Set(ref mFileIndex, value);
        }

        public int FilesCount
        {
            get => mFilesCount;
            set => Set(ref mFilesCount, value);
        }

        public double FileProgress
        {
            get => mFileProgress;
            set => Set(ref mFileProgress, value);
        }

        public double Speed
        {
            get => mSpeed;
            private set => Set(ref mSpeed, value);
        }

        public string CurrentStage
        {
            get => mCurrentStage;
            private set => Set(ref mCurrentStage, value);
        }

        public string ResultText
        {
            get => mResultText;
            private set => Set(ref mResultText, value);
        }
        #endregion

        #region Constructor
        public DownloadReporter(Configuration.ConnectionTerminal connectionTerminal)
        {
            SerialNumber = connectionTerminal.SerialNumber;
            mConnectionTerminal = connectionTerminal;
            ConnectionInfo = connectionTerminal.ConnectionInfo;
        }

        public DownloadReporter(ConnectionInfo connectionInfo)
        {
            SerialNumber = connectionInfo.SerialNumber;
            ConnectionInfo = connectionInfo;
            // This reporter has no terminal, so it re-raises Visibility whenever the connection's
            // Busy flag changes.
            connectionInfo.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(ConnectionInfo.Busy))
                    RaisePropertyChanged(nameof(Visibility));
            };
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Declared async void, so the caller cannot await it or see its exceptions; progress and
        /// outcome are observed only through IsDownloading, ResultText and the progress properties,
        /// and failures are handled in the catch blocks below.
        /// </summary>
        public async void StartDownloadAsync(string savePath,
            bool downloadLogs, bool downloadOscillograms, bool downloadEvents,
            bool downloadModbusMap)
        {
            var connectionTerminal = mConnectionTerminal;
            ModbusClient mbc = connectionTerminal.Modbus;
            // A cancellation that surfaces as an OperationCanceledException carrying the current
            // token is swallowed, so the cancelled text set by Stop stays; any other exception,
            // including a cancellation from another token, ends the run with the error text.
            try
            {
                FileProgress = 0;
                IsDownloading = true;
                mDownloadCancellationTokenSource = new CancellationTokenSource();

                // A failed ID zone refresh ends the run before anything is written; the version
                // gates below read IdZone.Version after this call.
                if (!connectionTerminal.UpdateIdZone())
                {
                    ResultText = mAppText.DownloadAbortedByError;
                    IsDownloading = false;
                    return;
                }
                
                // Without file system access over Modbus nothing is downloaded, yet the run still
                // falls through to the completed text.
                if (connectionTerminal.FsAccessViaModbusIsAvailable)
                {
                    // The setup file is fetched first and without any flag; each directory stage
                    // afterwards needs both its flag and a version at or above the stage minimum,
                    // e.g. logs are skipped when downloadLogs is true but the version is below
                    // LogVersionMin.
                    Directory.CreateDirectory(savePath);
                    using (FileStream stream = 
                        File.Create(Path.Combine(savePath, Resources.SetupFileName)))
                    {
                        await mbc.DownloadFileAsync(Resources.SetupFileName, stream,
                            mDownloadCancellationTokenSource);
                    }

                    if (downloadLogs &&
                        connectionTerminal.IdZone.Version >= Constants.LogVersionMin)
                    {
                        CurrentStage = mAppText.LogsText;
                        await DownloadDirContentAsync(mbc, "log", savePath);
                    }
                    if (downloadOscillograms &&
                        connectionTerminal.IdZone.Version >= Constants.OscVersionMin)
                    {
                        CurrentStage = mAppText.OscillogramsText;
                        await DownloadDirContentAsync(mbc, "osc", savePath);
                    }
                    if (downloadEvents &&
                        connectionTerminal.IdZone.Version >= Constants.RecVersionMin)
                    {
                        CurrentStage = mAppText.UsingErrorMessagesText;
                        await DownloadDirContentAsync(mbc, "rec", savePath);
                    }
                }
                // Stop clears IsDownloading, so this branch writes the completed text only for a
                // run that was not stopped.
                if (IsDownloading)
                {
                    ResultText = mAppText.DownloadCompleted;
                    IsDownloading = false;
                }

            }
            catch (OperationCanceledException e)
                when (e.CancellationToken == mDownloadCancellationTokenSource.Token) { }
            catch (Exception)
            {
                ResultText = mAppText.DownloadAbortedByError;
                IsDownloading = false;                
            }
        }

        /// <summary>
        /// Same sequence as StartDownloadAsync, but every file becomes an entry in one archive
        /// named savePath plus .zip instead of a file under a folder.
        /// </summary>
        public async void StartDownloadZipAsync(string savePath,
            bool downloadLogs, bool downloadOscillograms, bool downloadEvents,
            bool downloadModbusMap)
        {
            var connectionTerminal = mConnectionTerminal;
            ModbusClient mbc = connectionTerminal.Modbus;
            try
            {
                FileProgress = 0;
                IsDownloading = true;
                mDownloadCancellationTokenSource = new CancellationTokenSource();

                if (!connectionTerminal.UpdateIdZone())
                {
                    ResultText = mAppText.DownloadAbortedByError;
                    IsDownloading = false;
                    return;
                }

                if (connectionTerminal.FsAccessViaModbusIsAvailable)
                {
                    string savePathWithExtention = savePath + ".zip";
                    // The archive is opened with leaveOpen true and disposed before the outer
                    // FileStream, so it writes its central directory first and the file is closed
                    // afterwards by its own using.
                    using (FileStream zipFile = File.Create(savePathWithExtention))
                    using (ZipArchive zipArchive = new ZipArchive(zipFile, ZipArchiveMode.Create, true))
                    {
                        // The setup file goes into the archive root under its plain name, while
                        // directory files get entries prefixed with their remote folder.
                        ZipArchiveEntry zipEntry = zipArchive.CreateEntry(Resources.SetupFileName);
                        using (Stream entryStream = zipEntry.Open())
                        {
                            await mbc.DownloadFileAsync(Resources.SetupFileName, entryStream,
                                mDownloadCancellationTokenSource);
                            entryStream.Close();
                        }

                        if (downloadLogs &&
                            connectionTerminal.IdZone.Version >= Constants.LogVersionMin)
                        {
                            CurrentStage = mAppText.LogsText;
                            await DownloadDirContentAsync(mbc, "log", zipArchive);
                        }
                        if (downloadOscillograms &&
                            connectionTerminal.IdZone.Version >= Constants.OscVersionMin)
                        {
                            CurrentStage = mAppText.OscillogramsText;
                            await DownloadDirContentAsync(mbc, "osc", zipArchive);
                        }
                        if (downloadEvents &&
                            connectionTerminal.IdZone.Version >= Constants.RecVersionMin)
                        {
                            CurrentStage = mAppText.UsingErrorMessagesText;
                            await DownloadDirContentAsync(mbc, "rec", zipArchive);
                        }
                    }
                }
                if (IsDownloading)
                {
                    ResultText = mAppText.DownloadCompleted;
                    IsDownloading = false;
                }
            }
            catch (OperationCanceledException e)
              when (e.CancellationToken == mDownloadCancellationTokenSource.Token) { }
            catch (Exception)
            {
                ResultText = mAppText.DownloadAbortedByError;
                IsDownloading = false;
            }
        }

        /// <summary>
        /// Lists the remote directory, then downloads each file entry into a local subfolder of the
        /// same name, resetting the file counters for each directory.
        /// </summary>
        private async Task DownloadDirContentAsync(ModbusClient mbc, string remoteDirPath,
            string localPath)
        {
            Directory.CreateDirectory(Path.Combine(localPath, remoteDirPath));
            // Trailing separators are trimmed so the prefix check below can append exactly one
            // separator to this full path.
            string localDirFullPath = Path.GetFullPath(Path.Combine(localPath, remoteDirPath))
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var directoryItems = new List<FsProps>();
            await mbc.GetDirContentAsync(remoteDirPath, directoryItems, mDownloadCancellationTokenSource);
            FileIndex = 0;
            // Only entries with IsFile count; subdirectories are neither counted nor descended
            // into.
            FilesCount = directoryItems.Count(di => di.IsFile);
            Stopwatch stopWatch = new Stopwatch();
            foreach (FsProps fileItem in directoryItems.Where(di => di.IsFile))
            {
                // Checked once per file, so after Stop the loop exits before starting the next
                // file.
                if (!IsDownloading)
                    break;

                // Counted before the path check, so a skipped file still advances FileIndex toward
                // FilesCount.
                FileIndex++;
                string filePath = Path.Combine(remoteDirPath, fileItem.Name);
                string localFilePath = Path.GetFullPath(Path.Combine(localPath, filePath));
                // Any name that resolves outside the local directory, such as one containing
                // "..\", fails this case-insensitive prefix test and is skipped without writing.
                if (!localFilePath.StartsWith(localDirFullPath + Path.DirectorySeparatorChar,
                        StringComparison.OrdinalIgnoreCase))
                    continue;
                // File.Create overwrites an existing local file of the same name.
                using (FileStream stream = File.Create(localFilePath))
                {
                    stopWatch.Restart();
                    await mbc.DownloadFileAsync(filePath, stream, mDownloadCancellationTokenSource,
                        (dl, size) =>
                        {
                            // Progress comes from bytes already written against the listed size:
                            // 512 written of 2048 gives 25. The stopwatch is restarted for each
                            // file, so Speed is bytes per second for this file, e.g. 512 bytes
                            // after 0.5 s gives 1024.
                            FileProgress = (double)stream.Position * 100 / fileItem.Size;
                            Speed = stream.Position / stopWatch.Elapsed.TotalSeconds;
                        });
                }
            }
        }

        /// <summary>
        /// Archive variant of the directory helper: it creates no local folders and makes no path
        /// check, and each file becomes an entry named remote folder plus file name, written
        /// through the entry stream.
        /// </summary>
        private async Task DownloadDirContentAsync(ModbusClient mbc, string remoteDirPath,
            ZipArchive zipArchive)
        {
            var directoryItems = new List<FsProps>();
            await mbc.GetDirContentAsync(remoteDirPath, directoryItems, mDownloadCancellationTokenSource);
            FileIndex = 0;
            FilesCount = directoryItems.Count(di => di.IsFile);

            Stopwatch stopWatch = new Stopwatch();
            foreach (FsProps fileItem in directoryItems.Where(di => di.IsFile))
            {
                if (!IsDownloading)
                    break;

                FileIndex++;
                string filePath = Path.Combine(remoteDirPath, fileItem.Name);
                // Entries are created one at a time and each stream is closed before the next
                // CreateEntry, since Create mode allows only one open entry at a time.
                ZipArchiveEntry zipEntry = zipArchive.CreateEntry(filePath);
                using (Stream stream = zipEntry.Open())
                {
                    stopWatch.Restart();
                    await mbc.DownloadFileAsync(filePath, stream, mDownloadCancellationTokenSource,
                        (dl, size) =>
                        {
                            FileProgress = (double)stream.Position * 100 / fileItem.Size;
                            Speed = stream.Position / stopWatch.Elapsed.TotalSeconds;
                        });
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Can be called at any time; it sets the cancelled text immediately, and the download
        /// loops see IsDownloading false before their next file.
        /// </summary>
        public void Stop()
        {
            IsDownloading = false;
            // Cancels the token source of the current run, which the in-flight Modbus calls were
            // given.
            mDownloadCancellationTokenSource.Cancel();
            ResultText = mAppText.DownloadCancelled;
        }

        #endregion
    }
}
