/*
 * Wraps the client's asynchronous file transfer and directory listing calls in blocking methods
 * that wait on each task and report any exception as false. Downloads fill a byte array or a local
 * file, uploads read a local file, and the FileDirectoryInfo listing reuses the FsProps listing
 * and converts each entry.
 */
using System.Collections.Generic;
using System.IO;
using APS.Modbus;
using VALMELIX.Helpers;
using VALMELIX.Helpers.Clients;

namespace Modbus.Extensions
{
	public static class ModbusClientFsExtension
    {
        public static bool DownloadFile(this ModbusClient modbusClient, string remoteFileName, out byte[] data)
        {
            data = null;
            using (MemoryStream ms = new MemoryStream())
            {
				try
				{
					modbusClient.DownloadFileAsync(remoteFileName, ms).Wait();
					// The array is taken only after the wait succeeds, so data stays null on
					// failure.
					data = ms.ToArray();
					return true;
				}
				catch
				{
					return false;
				}
            }
        }

		public static bool DownloadFile(this ModbusClient modbusClient, string remotePath, string localPath)
		{
			// FileMode.Create creates or truncates the local file before the transfer starts, so a
			// failed download can leave it empty or partial.
			using (FileStream fs = new FileStream(localPath, FileMode.Create))
			{
				try
				{
					modbusClient.DownloadFileAsync(remotePath, fs).Wait();
					return true;
				}
				catch
				{
					return false;
				}
			}
		}

		public static bool UploadFile(this ModbusClient modbusClient, string localPath, string remotePath)
		{
			try
			{
				// Opening inside the try means a missing local file also returns false.
				using (FileStream fs = new FileStream(localPath, FileMode.Open))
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
			List<FsProps> content1 = new List<FsProps>();
			// Entries are added to content only when the listing succeeds; on failure it is left
			// unchanged.
			if (modbusClient.GetDirectoryContent(remotePath, content1))
			{
				foreach (FsProps item in content1)
				{
					content.Add(new FileDirectoryInfo(item));
				}
				return true;
			}
			return false;
		}
	}

}
