// Stand-in for the Tftp.Net package (not served here): only the members 004 Helpers/TftpHelper.cs calls.
using System;
using System.IO;

namespace Tftp.Net
{
    public delegate void TftpEventHandler(ITftpTransfer transfer);

    public delegate void TftpProgressHandler(ITftpTransfer transfer, TftpTransferProgress progress);

    public delegate void TftpErrorHandler(ITftpTransfer transfer, TftpTransferError error);

    /// <summary>
    /// Одна передача файла; Start запускает её в фоне, итог приходит событием OnFinished или OnError
    /// </summary>
    public interface ITftpTransfer : IDisposable
    {
        event TftpProgressHandler OnProgress;
        event TftpEventHandler OnFinished;
        event TftpErrorHandler OnError;

        string Filename { get; }

        TimeSpan RetryTimeout { get; set; }

        void Start(Stream data);
    }

    public class TftpTransferProgress
    {
        public long TransferredBytes { get; }
        public long TotalBytes { get; }

        public TftpTransferProgress(long transferred, long total)
        {
            TransferredBytes = transferred;
            TotalBytes = total;
        }

        public override string ToString() => $"{TransferredBytes}/{TotalBytes}";
    }

    public class TftpTransferError
    {
        public string Message { get; }

        public TftpTransferError(string message)
        {
            Message = message;
        }

        public override string ToString() => Message;
    }
}
