/*
 * Wraps the asynchronous file transfer and directory listing calls of ModbusClient in synchronous
 * methods that block on each task with Wait and report the outcome as a bool instead of throwing.
 * Any exception raised while opening a local stream or while waiting on the task becomes false.
 * The FileDirectoryInfo listing runs the FsProps listing first and then converts each entry it
 * returns.
 */
using VALMELIX.Helpers.Clients;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using APS.Modbus;

namespace VALMELIX.Helpers
{
#pragma warning disable CS1591

    public static class ModbusClientFsExtension
    {
        public static bool DownloadFile(this ModbusClient modbusClient, string remotePath, out byte[] data)
        {
            // data stays null whenever false is returned, because the assignment below runs only
            // after the download has finished.
            data = null;
            try
            {
                using (var ms = new MemoryStream())
                {
                    // Wait blocks the calling thread, and a failed task throws an
                    // AggregateException here, which the catch turns into false.
                    modbusClient.DownloadFileAsync(remotePath, ms).Wait();

                    data = ms.ToArray();

                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool DownloadFile(this ModbusClient modbusClient, string remotePath, string localPath)
        {
            try
            {
                // FileMode.Create truncates an existing local file, so a failed download can leave
                // it empty or partly written.
                using (var fs = new FileStream(localPath, FileMode.Create))
                {
                    modbusClient.DownloadFileAsync(remotePath, fs).Wait();

                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool UploadFile(this ModbusClient modbusClient, string localPath, string remotePath)
        {
            try
            {
                // FileShare.ReadWrite lets the upload open a file that another process still holds
                // open for writing.
                using (var fs = new FileStream(localPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    modbusClient.UploadFileAsync(remotePath, fs).Wait();

                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        [SuppressMessage("AOT", "IL2026:UnrecognizedReflectionPattern", Justification = "<Pending>")]
        public static bool GetDirectoryContent(this ModbusClient modbusClient, string remotePath, IList<FsProps> content)
        {
            try
            {
                modbusClient.GetDirContentAsync(remotePath, content).Wait();

                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool GetDirectoryContent(this ModbusClient modbusClient, string remotePath, IList<FileDirectoryInfo> content)
        {
            // Entries are gathered in a local buffer, so content gets nothing added when the
            // listing fails, and on success they are appended after any items already in it.
            List<FsProps> buff = new List<FsProps>();
            if (GetDirectoryContent(modbusClient, remotePath, buff))
            {
                foreach (FsProps item in buff)
                {
                    content.Add(new FileDirectoryInfo(item));
                }
                return true;
            }
            return false;
        }
    }
#pragma warning restore CS1591
}
