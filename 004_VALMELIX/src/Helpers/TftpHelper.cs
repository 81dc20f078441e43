/*
 * Turns the event-driven Tftp.Net client into blocking calls. Each transfer attaches handlers,
 * starts, then waits on an AutoResetEvent that the finished or error handler signals. The error
 * handler stores the error before signalling, and the method returns false if an error was stored,
 * true otherwise. The events and error fields belong to the instance, one pair per direction, so
 * overlapping transfers in the same direction on one instance share them.
 */
using System.IO;
using System.Threading;
using Tftp.Net;

namespace VALMELIX.Helpers
{
    public class TftpHelper
    {
        private readonly AutoResetEvent mDownloadFinishedEvent = new AutoResetEvent(false);
        private readonly AutoResetEvent mUploadFinishedEvent = new AutoResetEvent(false);
        private TftpTransferError mTftpDownloadError;
        private TftpTransferError mTftpUploadError;

        public bool TftpGetFile(string address, string filename, Stream stream)
        {
            using (var client = new TftpClient(address).Download(filename))
            {
                // Sets the client's retry timeout to one second.
                client.RetryTimeout = new System.TimeSpan(0, 0, 1);
                // Cleared before starting so an error left from an earlier download does not fail
                // this one.
                mTftpDownloadError = null;
                // Handlers are attached before Start so a quick finish or error is not missed.
                client.OnProgress += Download_OnProgress;
                client.OnFinished += Download_OnFinished;
                client.OnError += Download_OnError;
                client.Start(stream);
                // Blocks the calling thread until a handler sets the event; an AutoResetEvent
                // rearms itself, so the next call waits again.
                mDownloadFinishedEvent.WaitOne();
            }
            if (mTftpDownloadError != null)
                return false;
            return true;
        }

        private void Download_OnProgress(ITftpTransfer transfer, TftpTransferProgress progress)
        {
        }

        private void Download_OnError(ITftpTransfer transfer, TftpTransferError error)
        {
            mTftpDownloadError = error;
            // Set only after the error is stored, so the waiting call sees it.
            mDownloadFinishedEvent.Set();
        }

        private void Download_OnFinished(ITftpTransfer transfer)
        {
            mDownloadFinishedEvent.Set();
        }

        public bool TftpPutFile(string address, string filename, Stream stream)
        {
            var client = new TftpClient(address).Upload(filename);
            // Same reset as for downloads; this upload keeps the client's default retry timeout.
            mTftpUploadError = null;
            client.OnProgress += Upload_OnProgress;
            client.OnFinished += Upload_OnFinished;
            client.OnError += Upload_OnError;
            client.Start(stream);
            mUploadFinishedEvent.WaitOne();

            if (mTftpUploadError != null)
                return false;
            return true;
        }

        private void Upload_OnProgress(ITftpTransfer transfer, TftpTransferProgress progress)
        {
        }

        private void Upload_OnError(ITftpTransfer transfer, TftpTransferError error)
        {
            mTftpUploadError = error;
            mUploadFinishedEvent.Set();
        }

        private void Upload_OnFinished(ITftpTransfer transfer)
        {
            mUploadFinishedEvent.Set();
        }
    }
}
