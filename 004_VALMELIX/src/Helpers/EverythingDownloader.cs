/*
 * Downloads every available file from a device over Modbus into its temp data folder, and can also
 * export the Modbus address table to a spreadsheet there on a background task. A one-second
 * DispatcherTimer drives the work: the flags mCanGetFiles and mCanDownload, set by file manager
 * events, decide what each tick does. Listing runs one device directory at a time, and a download
 * dialog opens only after the last listing finishes. The constructor sets the wait cursor, and
 * DownloadAll must be called to start the sequence.
 */
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using VALMELIX.CommonViewModels;
using VALMELIX.ViewModels;
using VALMELIX.Windows;
using System.Diagnostics;
using System;
using System.Collections.Generic;
using System.IO;
using VALMELIX.Helpers.ModbusAddressUnloader;

namespace VALMELIX.Helpers
{
    public class EverythingDownloader
    {
        readonly ConfigurationFileViewModel mDocument;
        readonly ApplicationTextViewModel mAppText;
        readonly Window mWindow;
        readonly ModbusFileManager mFileMgr;
        readonly DispatcherTimer mDispatcherTimer;
        /// <summary>
        /// Holds paths relative to the device root, built from the current folder and the file
        /// name.
        /// </summary>
        readonly List<string> mDownloadList = [];
        string mFolder;
        bool mCanDownload;
        bool mCanGetFiles;
        /// <summary>
        /// Index into mDirectories of the directory being listed; reaching Count means listing is
        /// finished.
        /// </summary>
        int mDirectoryIndex;
        List<string> mDirectories = [];
        public EverythingDownloader(Window win, ConfigurationFileViewModel document)
        {
            mDocument = document;
            mAppText = Singleton.Instance.AppText;
            mWindow = win;
            mFileMgr = new ModbusFileManager(mDocument.ConnectionTerminal.Modbus);
            mFileMgr.NotifyFsItem += MFileMgr_NotifyFsItem;
            mFileMgr.NotifyError += MFileMgr_NotifyError;
            mDispatcherTimer = new DispatcherTimer
            {
                Interval = new(0, 0, 1)
            };
            mDispatcherTimer.Tick += MDispatcherTimer_Tick;
            Mouse.OverrideCursor = Cursors.Wait;
        }

        void MFileMgr_NotifyError(object sender, FileManagerError errorCode)
        {
            // Only an interruption aborts; other error codes are ignored.
            if (errorCode == FileManagerError.Interrupted)
            {
                AbortDownload();
            }
        }

        void MFileMgr_NotifyFsItem(object sender, System.EventArgs e)
        {
            if (e is NotifyFsItemEventArgs eventArgs)
            {
                // Entries that are not files, or whose names are empty, "." or "..", or contain a
                // path part, are skipped; a file "a.txt" listed under "log" is queued as
                // "log\a.txt".
                if (eventArgs.Props is not null && eventArgs.Props.IsFile && IsPlainFileName(eventArgs.Props.Name))
                    mDownloadList.Add(Path.Combine(mFolder, eventArgs.Props.Name));
            }
            else if (e is DirectoryLoadedEventArgs && sender is ModbusFileManager)
            {
                // With directories osc and log, the second load makes the index 2, equal to Count,
                // so downloading is enabled; otherwise the next tick lists the next directory.
                mDirectoryIndex++;
                if (mDirectoryIndex == mDirectories.Count)
                {
                    mCanDownload = true;
                    Mouse.OverrideCursor = null;
                }
                else
                    mCanGetFiles = true;
            }
        }

        static bool IsPlainFileName(string name)
        {
            return !string.IsNullOrEmpty(name) && name != "." && name != ".."
                && Path.GetFileName(name) == name;
        }

        public void DownloadAll()
        {
            if (mDocument.ModbusAddressIsAvailable)
            {
                XLSXUnloader Unloader = new(mDocument, false);

                // The spreadsheet export is not awaited and runs alongside the listing; a failure
                // calls AbortDownload from a worker thread, which is why it resets the cursor
                // through the window's dispatcher.
                Task.Factory.StartNew(() =>
                {
                    if (!Unloader.Unload(Path.Combine(mDocument.ConnectionTerminal.PathToTempData, mDocument.ConnectionTerminal.SerialNumber + ".xlsx")))
                        AbortDownload();
                });

            }
            mDirectories.Clear();
            if (mDocument.OscIsAvailable)
                mDirectories.Add("osc");
            if (mDocument.LogIsAvailable)
                mDirectories.Add("log");
            if (mDocument.RecIsAvailable)
                mDirectories.Add("rec");

            // If no directory is available, the first tick's GetFiles enables the download at
            // once, and Download runs in that same tick.
            mCanGetFiles = true;
            mDirectoryIndex = 0;
            mDownloadList.Clear();
            mDispatcherTimer.Start();
        }

        void MDispatcherTimer_Tick(object sender, System.EventArgs e)
        {
            if (mCanGetFiles)
                GetFiles();
            if (mCanDownload)
                Download();
        }

        void GetFiles()
        {
            // Cleared first so later ticks do not reopen a directory while its DirectoryLoaded
            // event is pending.
            mCanGetFiles = false;
            if (mDirectoryIndex >= mDirectories.Count)
            {
                mCanDownload = true;
                Mouse.OverrideCursor = null;
                return;
            }
            mFolder = mDirectories[mDirectoryIndex];
            mFileMgr.DirOpen(mFolder);
        }

        void Download()
        {
            // Cleared before the modal dialog because ShowDialog keeps processing messages and the
            // timer keeps ticking, which could otherwise open a second dialog.
            mCanDownload = false;
            string fileStorage = mDocument.ConnectionTerminal.PathToTempData;
            ModbusDownloaderWindow mdw = new(mFileMgr, fileStorage, mDownloadList, false)
            {
                Owner = mWindow
            };
            mdw.ShowDialog();
            // The timer is stopped only after the dialog closes.
            mDispatcherTimer.Stop();
            Process.Start(fileStorage);
        }

        void AbortDownload()
        {
            mDispatcherTimer.Stop();
            mWindow.Dispatcher.Invoke(() => Mouse.OverrideCursor = null);
            _ = MessageBox.Show(mAppText.FailedDownloadAllFilesToPCText, mAppText.CaptionErrorMessageText, MessageBoxButton.OK, MessageBoxImage.Hand);
        }
    }
}
