/*
 * Turns the event-driven ModbusFileManager into blocking download, upload and directory-listing
 * calls. Each public operation resets a shared status, subscribes its handler, starts the
 * operation and then waits on one AutoResetEvent. It stays blocked until the handler sees
 * completion or an error and sets the event, then it unsubscribes. Downloaded bytes, listed items
 * and the status live in fields shared by every operation, so overlapping calls on one instance
 * would mix their results.
 */
using VALMELIX.Helpers.Clients;
using System.Threading;
using System;
using System.Collections.Generic;
using System.IO;

namespace VALMELIX.Helpers
{
    public class ModbusFileManagerHelper
    {
        readonly ModbusFileManager mFileManager;
        /// <summary>
        /// Auto-reset, so each Set releases one WaitOne and the event returns to unsignalled for
        /// the next operation.
        /// </summary>
        readonly AutoResetEvent mFinishedEvent = new(false);
        List<byte> mDataList = [];
        List<FileDirectoryInfo> mFsItems = [];
        /// <summary>
        /// Reset to Success when each operation starts and overwritten only by an error event.
        /// </summary>
        FsResult mStatus;
        public ModbusFileManagerHelper(ModbusClient mbc)
        {
            mFileManager = new ModbusFileManager(mbc);
        }

        public FsResult FileDownload(string remotePath, string localPath)
        {
            // The local file is created only after a successful download, so a failure leaves no
            // file and returns the error status.
            if (FileDownload(remotePath, out byte[] bytes) == FsResult.Success)
            {
                using FileStream testfs = File.Open(localPath, FileMode.Create);
                testfs.Write(bytes, 0, bytes.Length);
            }
            return mStatus;
        }
        public FsResult FileDownload(string remotePath, out byte[] data)
        {
            mStatus = FsResult.Success;
            mDataList.Clear();
            mFileManager.NotifyDownload += FileManager_NotifyDownload;
            mFileManager.FileDownload(remotePath);
            // Waits with no timeout, so if neither a completion nor an error event is raised, this
            // call never returns.
            _ = mFinishedEvent.WaitOne();
            // Unsubscribing after the wait keeps this handler from firing during later operations.
            mFileManager.NotifyDownload -= FileManager_NotifyDownload;
            // Copies the gathered bytes into a new array, so the next download clearing mDataList
            // does not change the returned data.
            data = [.. mDataList];
            return mStatus;
        }

        public FsResult DirOpen(string dirPath, out List<FileDirectoryInfo> fsItems)
        {
            mStatus = FsResult.Success;
            mFsItems.Clear();
            mFileManager.NotifyFsItem += FileManager_NotifyFsItem;
            mFileManager.DirOpen(dirPath);
            _ = mFinishedEvent.WaitOne();
            mFileManager.NotifyFsItem -= FileManager_NotifyFsItem;
            // Hands out the shared list itself, so a later DirOpen call clears the list this
            // caller received.
            fsItems = mFsItems;
            return mStatus;
        }

        public FsResult FileUpload(string localPath, string remotePath)
        {
            mStatus = FsResult.Success;
            mFileManager.NotifyUpload += FileManager_NotifyUpload;
            mFileManager.FileUpload(localPath, remotePath);
            _ = mFinishedEvent.WaitOne();
            mFileManager.NotifyUpload -= FileManager_NotifyUpload;
            return mStatus;
        }

        void FileManager_NotifyUpload(object sender, EventArgs e)
        {
            switch (e)
            {
                // Progress notifications are ignored and do not end the wait.
                case UploadingEventArgs:
                    break;
                case CompletedEventArgs:
                    mFinishedEvent.Set();
                    break;
                case FileManagerErrorEventArgs errEvent:
                    Utils.WriteErrorToFile(errEvent.Exception);
                    mStatus = errEvent.Result;
                    mFinishedEvent.Set();
                    break;
            }
        }

        void FileManager_NotifyDownload(object sender, System.EventArgs e)
        {
            switch (e)
            {
                case DownloadingEventArgs args:
                    // Blocks are appended in the order the events are raised.
                    mDataList.AddRange(args.DataBlock);
                    break;
                case CompletedEventArgs:
                    mFinishedEvent.Set();
                    break;
                case FileManagerErrorEventArgs errEvent:
                    Utils.WriteErrorToFile(errEvent.Exception);
                    mStatus = errEvent.Result;
                    mFinishedEvent.Set();
                    break;
            }
        }

        void FileManager_NotifyFsItem(object sender, EventArgs e)
        {
            switch (e)
            {
                case NotifyFsItemEventArgs args:
                    // Only file entries are kept, and items whose properties are null or are not
                    // files are skipped.
                    if (args.Props is not null && args.Props.IsFile)
                        mFsItems.Add(new FileDirectoryInfo(args.Props));
                    break;
                // The whole directory has been reported, which releases the waiting DirOpen.
                case DirectoryLoadedEventArgs:
                    mFinishedEvent.Set();
                    break;
                case FileManagerErrorEventArgs errEvent:
                    Utils.WriteErrorToFile(errEvent.Exception);
                    // The error's result replaces Success and becomes DirOpen's return value.
                    mStatus = errEvent.Result;
                    mFinishedEvent.Set();
                    break;
            }
        }
    }
}
