/*
 * Runs directory listings, file downloads and file uploads through a ModbusClient on background
 * tasks, and reports each step back on the WPF dispatcher through events. Each public method
 * starts a worker with Task.Factory.StartNew. The worker runs the client's open, read or write,
 * and close sequence and wraps each result in one of the EventArgs classes here. Handlers of
 * NotifyFsItem, NotifyDownload and NotifyUpload tell the kind of update apart by the runtime type
 * of the args. Cancellation is cooperative: the Abort methods cancel a token source that the
 * worker loops poll between blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// FileDownloadTask raises this when one block read keeps failing for 5 seconds. The error code
    /// is its only payload.
    /// </summary>
    public delegate void NotifyErrorDelegate(object sender, FileManagerError errorCode);

    public enum FileManagerError
    {
        Timeout,
    }

    public class NotifyFsItemEventArgs : EventArgs
    {
        public readonly FsProps Props;
        internal NotifyFsItemEventArgs(FsProps props) => Props = props;
    }

    /// <summary>
    /// Carries no data. It is raised on NotifyFsItem after the last entry, so handlers must check
    /// the args type to tell it apart from an entry.
    /// </summary>
    public class DirectoryLoadedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// One instance is built per block read. DataBlock holds only that block's bytes, while
    /// Downloaded is the running total, so a receiver rebuilds the file by appending blocks in
    /// arrival order.
    /// </summary>
    public class DownloadingEventArgs : EventArgs
    {
        public readonly byte[] DataBlock;
        public readonly uint Downloaded;
        public readonly double Percent;
        public readonly double Speed;
        public readonly TimeSpan TimeLeft;

        internal DownloadingEventArgs(byte[] fileBlock, uint downloadedSize, double percent, double speed, TimeSpan timeLeft)
        {
            DataBlock = fileBlock;
            Downloaded = downloadedSize;
            Percent = percent;
            Speed = speed;
            TimeLeft = timeLeft;
        }

        /// <summary>
        /// Scales by powers of 1024 with one decimal, for example 1536 gives "1.5 KB" and 1048576
        /// gives "1.0 MB".
        /// </summary>
        public string DownloadedText
        {
            get
            {
                string downloadedText;

                if (Downloaded < 1024)
                {
                    downloadedText = $"{Downloaded} B";
                }
                else if (Downloaded < (1024 * 1024))
                {
                    downloadedText = $"{((float)Downloaded / 1024):F1} KB";
                }
                else
                {
                    downloadedText = $"{((float)Downloaded / 1024 / 1024):F1} MB";
                }

                return downloadedText;
            }
        }

        /// <summary>
        /// Has no MB/s step, so 2097152 B/s shows as "2048.0 KB/s", and 512.4 B/s rounds to "512
        /// B/s".
        /// </summary>
        public string SpeedText
        {
            get
            {
                string speedText;

                if (Speed < 1024)
                {
                    speedText = $"{Speed:F0} B/s";
                }
                else
                {
                    speedText = $"{Speed / 1024:F1} KB/s";
                }

                return speedText;
            }
        }
    }

    /// <summary>
    /// Unlike the download args it carries no data block, only progress figures measured against
    /// the local file.
    /// </summary>
    public class UploadingEventArgs : EventArgs
    {
        public readonly uint Uploaded;
        public readonly double Percent;
        public readonly double Speed;
        public readonly TimeSpan TimeLeft;

        internal UploadingEventArgs(uint uploadedSize, double percent, double speed, TimeSpan timeLeft)
        {
            Uploaded = uploadedSize;
            Percent = percent;
            Speed = speed;
            TimeLeft = timeLeft;
        }

        /// <summary>
        /// Uses the same 1024-based thresholds as DownloadedText.
        /// </summary>
        public string UploadedText
        {
            get
            {
                string uploadedText;

                if (Uploaded < 1024)
                {
                    uploadedText = $"{Uploaded} B";
                }
                else if (Uploaded < (1024 * 1024))
                {
                    uploadedText = $"{((float)Uploaded / 1024):F1} KB";
                }
                else
                {
                    uploadedText = $"{((float)Uploaded / 1024 / 1024):F1} MB";
                }

                return uploadedText;
            }
        }

        public string SpeedText
        {
            get
            {
                string speedText;

                if (Speed < 1024)
                {
                    speedText = $"{Speed:F0} B/s";
                }
                else
                {
                    speedText = $"{Speed / 1024:F1} KB/s";
                }

                return speedText;
            }
        }
    }

    /// <summary>
    /// Aborted is read from the token when the event is built, so a cancel that arrives after the
    /// last block still reports true.
    /// </summary>
    public class CompletedEventArgs : EventArgs
    {
        public readonly bool Aborted;

        internal CompletedEventArgs(bool aborted) => Aborted = aborted;
    }

    /// <summary>
    /// Aborted and FileResult are set only when the remote open fails; for caught exceptions they
    /// keep their defaults.
    /// </summary>
    public class FileManagerErrorEventArgs : EventArgs
    {
        public bool Aborted = default;
        public FsResult FileResult = default;

        public readonly Exception Exception;

        internal FileManagerErrorEventArgs(Exception ex) => Exception = ex;
    }

    /// <summary>
    /// Overrides Message so it returns exactly the text given to the constructor.
    /// </summary>
    public class ModbusClientException : Exception
    {
        public override string Message { get; }

        internal ModbusClientException(string msg) => Message = msg;
    }

    public class IllegalModbusFunctionException : Exception
    {
        public readonly string FunctionName;
        internal IllegalModbusFunctionException(FunctionCode code) => FunctionName = code.ToString();
    }

    public class ModbusFileManager
    {
        private readonly ModbusClient mClient;
        /// <summary>
        /// Read when the object is constructed, so a WPF Application must already exist, otherwise
        /// Application.Current is null and construction throws.
        /// </summary>
        private readonly Dispatcher mDispatcher = Application.Current.Dispatcher;
        /// <summary>
        /// Replaced on each FileDownload call; the null checks in the Abort methods make them do
        /// nothing before the first transfer.
        /// </summary>
        private CancellationTokenSource mDownload = null;
        private CancellationTokenSource mUpload = null;

        /// <summary>
        /// Declared as plain EventHandler, so each event carries several EventArgs subclasses that
        /// handlers must type-test.
        /// </summary>
        public event EventHandler NotifyFsItem;
        public event EventHandler NotifyDownload;
        public event EventHandler NotifyUpload;
        public event NotifyErrorDelegate NotifyError;

        public ModbusFileManager(ModbusClient mbc) => mClient = mbc;

        #region Directory
        /// <summary>
        /// Fire-and-forget: entries come back only through NotifyFsItem, and an empty path is
        /// passed to the client as is.
        /// </summary>
        public void DirOpen(string dirPath = "") => Task.Factory.StartNew(() => DirOpenTask(dirPath));
        #endregion

        #region File

        public void FileDownload(string remotePath)
        {
            mDownload = new CancellationTokenSource();

            // The token only stops the task from starting if it is cancelled before it is
            // scheduled; after that, FileDownloadTask polls it itself.
            Task.Factory.StartNew(() => FileDownloadTask(remotePath), mDownload.Token);
        }

        public void FileUpload(string localPath, string remotePath)
        {
            mUpload = new CancellationTokenSource();

            Task.Factory.StartNew(() => FileUploadTask(localPath, remotePath), mUpload.Token);
        }

        /// <summary>
        /// Cancel only sets the flag; the running loop stops after its current block.
        /// </summary>
        public void AbortDownload() => mDownload?.Cancel();
        public void AbortUpload() => mUpload?.Cancel();

        #endregion

        /// <summary>
        /// If DirOpen fails, nothing is raised, not even DirectoryLoadedEventArgs. The loop ends on
        /// the first non-OK read, which covers both the end of the listing and an error, and each
        /// Invoke blocks the worker until the UI handler returns.
        /// </summary>
        private void DirOpenTask(string path)
        {
            if (mClient.DirOpen(path) == FsResult.OK)
            {
                var totalTime = Stopwatch.StartNew();
                while (true)
                {
                    FsResult result = mClient.DirRead(out FsProps props);
                    if (result != FsResult.OK)
                    {
                        break;
                    }

                    NotifyFsItemEventArgs e = new NotifyFsItemEventArgs(props);
                    mDispatcher.Invoke(() => NotifyFsItem?.Invoke(this, e));
                }

                mClient.DirClose();
                totalTime.Stop();

                mDispatcher.Invoke(() => NotifyFsItem?.Invoke(this, new DirectoryLoadedEventArgs()));
            }
        }

        /// <summary>
        /// Opens the remote file to learn its length, then reads it block by block. Each block goes
        /// to NotifyDownload before the next read starts. The run ends with CompletedEventArgs,
        /// FileManagerErrorEventArgs, or a NotifyError timeout.
        /// </summary>
        private void FileDownloadTask(string remotePath)
        {
            try
            {
                uint downloaded = 0;
                Stopwatch totalTime = new Stopwatch();

                FsResult result = mClient.FileOpen(remotePath, FsFileMode.Read, out uint fileLength);
                if (result == FsResult.OK)
                {
                    totalTime.Start();
                    while ((downloaded != fileLength) && !mDownload.IsCancellationRequested)
                    {
                        // Caps each request at MaxReadFileBlock: with a 1000-byte file and a limit
                        // of 240, the blocks are 240, 240, 240, 240 and 40.
                        uint cur = fileLength - downloaded;
                        uint max = cur > mClient.MaxReadFileBlock ? mClient.MaxReadFileBlock : cur;

                        byte[] fileBlock = null;

                        // Retries the same offset until it succeeds, cancellation is requested, or
                        // 5000 ms pass since this block began. A timeout closes the file and
                        // raises only NotifyError, so no Completed event follows.
                        long timeoutStartMs = totalTime.ElapsedMilliseconds;
                        do
                        {
                            result = mClient.FileRead(downloaded, (ushort)max, out fileBlock);
                            if (totalTime.ElapsedMilliseconds - timeoutStartMs >= 5000)
                            {
                                totalTime.Stop();
                                mClient.FileClose();
                                mDispatcher.Invoke(() => NotifyError?.Invoke(this, FileManagerError.Timeout));
                                return;
                            }
                        } while ((result != FsResult.OK) && !mDownload.IsCancellationRequested);

                        // Only a cancel during the retries reaches the else branch; it throws, and
                        // the catch below reports it as an error rather than a completion.
                        if (result == FsResult.OK)
                        {
                            downloaded += max;

                            // An average over the whole transfer: 4800 bytes after 2 s gives 2400
                            // B/s, and with 10000 bytes in total, 5200 remain, so about 2.17 s are
                            // left.
                            double downloadingSpeed = downloaded / totalTime.Elapsed.TotalSeconds;
                            double downloadedPercent = downloaded * 100d / fileLength;
                            TimeSpan timeLeft = TimeSpan.FromSeconds((fileLength - downloaded) / downloadingSpeed);

                            DownloadingEventArgs args = new DownloadingEventArgs(fileBlock, downloaded, downloadedPercent, downloadingSpeed, timeLeft);

                            // Invoke is synchronous, so the handler finishes with DataBlock before
                            // the next block is read.
                            mDispatcher.Invoke(() => NotifyDownload?.Invoke(this, args));
                        }
                        else
                        {
                            mClient.FileClose();
                            throw new ModbusClientException($"File read error: {result}");
                        }
                    }

                    totalTime.Stop();

                    mClient.FileClose();

                    mDispatcher.Invoke(() => NotifyDownload?.Invoke(this, new CompletedEventArgs(mDownload.IsCancellationRequested)));
                }
                else
                {
                    // A failed open reports the FsResult and the cancel state instead of raising
                    // Completed.
                    mDispatcher.Invoke(() => NotifyDownload?.Invoke(this, new FileManagerErrorEventArgs(new Exception($"Open file error: {result}")) { Aborted = mDownload.IsCancellationRequested, FileResult = result }));
                }
            }
            catch (Exception ex)
            {
                // Catches client exceptions and the read-error throw above; the args keep their
                // default Aborted and FileResult.
                mDispatcher.Invoke(() => NotifyDownload?.Invoke(this, new FileManagerErrorEventArgs(ex)));
            }
        }

        /// <summary>
        /// Truncates or creates the remote file, then writes the local file in blocks at offsets
        /// equal to the local stream position. The blocks are capped by MaxReadFileBlock, the same
        /// limit used for reads.
        /// </summary>
        private void FileUploadTask(string fileToUpload, string remotePath)
        {
            try
            {
                Stopwatch totalTime = new Stopwatch();

                FsResult result = mClient.FileOpen(remotePath, FsFileMode.Write | FsFileMode.Trunc, out _);
                if (result == FsResult.OK)
                {
                    // The local file is opened only after the remote open succeeds.
                    FileStream fs = new FileStream(fileToUpload, FileMode.Open, FileAccess.Read);

                    totalTime.Start();
                    while (fs.Position != fs.Length && !mUpload.IsCancellationRequested)
                    {
                        uint offset = (uint)fs.Position;
                        uint cur = (uint)(fs.Length - (long)offset);
                        // The remainder is cast to ushort only when it is below the cap, so a file
                        // over 65535 bytes is still split correctly.
                        ushort max = cur > mClient.MaxReadFileBlock ? mClient.MaxReadFileBlock : (ushort)cur;

                        byte[] buffer = new byte[max];
                        fs.Read(buffer, 0, buffer.Length);

                        result = mClient.WriteFile(buffer, offset);
                        if (result != FsResult.OK)
                        {
                            throw new ModbusClientException($"File write error: {result}");
                        }

                        // Uses the stream position after the block was read, so progress counts
                        // bytes already sent.
                        double uploadingSpeed = fs.Position / totalTime.Elapsed.TotalSeconds;
                        double uploadedPercent = fs.Position * 100d / fs.Length;
                        TimeSpan timeLeft = TimeSpan.FromSeconds((fs.Length - fs.Position) / uploadingSpeed);

                        UploadingEventArgs args = new UploadingEventArgs((uint)fs.Position, uploadedPercent, uploadingSpeed, timeLeft);

                        // InvokeAsync does not wait for the UI, unlike the download path, so
                        // uploads do not pause for slow handlers; each args object is built fresh
                        // for its block.
                        mDispatcher.InvokeAsync(() => NotifyUpload?.Invoke(this, args));
                    }

                    totalTime.Stop();

                    mClient.FileClose();

                    fs.Close();

                    // The remote file is closed and the local stream released before completion is
                    // reported.
                    mDispatcher.Invoke(() => NotifyUpload?.Invoke(this, new CompletedEventArgs(mUpload.IsCancellationRequested)));
                }
                else
                {
                    mDispatcher.Invoke(() => NotifyUpload?.Invoke(this, new FileManagerErrorEventArgs(new Exception($"Open file error: {result}")) { Aborted = mUpload.IsCancellationRequested, FileResult = result }));
                }
            }
            catch (Exception ex)
            {
                mDispatcher.Invoke(() => NotifyUpload?.Invoke(this, new FileManagerErrorEventArgs(ex)));
            }
        }
    }
}
