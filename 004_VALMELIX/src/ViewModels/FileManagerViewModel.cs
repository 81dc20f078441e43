/*
 * Lets a WPF panel browse a device's file system over Modbus and download files from it. The
 * current directory is a stack of path segments that starts with an empty root. Opening a folder
 * pushes a segment, and the go-up entry pops one. Either way the listing is cleared and fetched
 * again. The client fills an observable collection one entry at a time, and each addition is
 * copied to the UI list on the dispatcher thread, which keeps folders first. Downloads build
 * device paths from the segment stack and pass them to a modal downloader window that saves into
 * the chosen local folder.
 */
#nullable enable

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

namespace VALMELIX.ViewModels {
	public class FileManagerViewModel : PanelViewModel {
		public ObservableCollection<FileMgrItem> SelectModbusFsItems { get; } = [];
		public ObservableCollection<FileMgrItem> ModbusFsItems { get; } = [];

		private bool mCanUpdate = true;
		public bool CanUpdate { get => mCanUpdate; set => Set(ref mCanUpdate, value); }
		/// <summary>
		/// The root segment is "", so joining the segments gives a relative device path, and a
		/// count above one means the view is below the root.
		/// </summary>
		private readonly List<string> mPath = [""];
		private readonly ObservableCollection<FsProps> mFsProps = [];
		private string mPathToItem;
		public string PathToItem { get => mPathToItem; set => Set(ref mPathToItem, value); }

		private readonly ModbusClient mModbus;

		public FileManagerViewModel(Window win,ConfigurationFileViewModel document) : base(win, document) {
			DownloadCommand = new Command(Download, CanDownload);
			DownloadAllCommand = new Command(DownloadAll, CanDownloadAll);
			ChooseFolderCommand = new Command(ChooseFolder);
			PathToItem = document.ConnectionTerminal.PathToTempData;
			mModbus = document.ConnectionTerminal.Modbus;
			mFsProps.CollectionChanged += FsProps_CollectionChanged;
			OpenDir(mPath.Last());
    }

		/// <summary>
		/// Any exception from the listing is ignored, and CanUpdate becomes true again either way,
		/// so a failed fetch leaves whatever entries had already arrived.
		/// </summary>
		private async void OpenDir(string path) {
			CanUpdate = false;
			mFsProps.Clear();
			try {
				await mModbus.GetDirContentAsync(path, mFsProps);
			}
			catch { }
			CanUpdate = true;
		}

		private void FsProps_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e) {
			if (e.Action == NotifyCollectionChangedAction.Add) {
				// Only the first new item of an Add is used. Clear raises a Reset, not an Add, so
				// OpenItem must clear ModbusFsItems itself.
				if (e.NewItems[0] is FsProps prop) {
					Application.Current.Dispatcher.Invoke(() => {
						ModbusFsItems.Add(new FileMgrItem(prop));
						// Directories sort before files, and among directories the go-up entry
						// comes first; every other pair compares equal.
						ModbusFsItems.Sort((a, b) => a.IsDirectory != b.IsDirectory ? (a.IsDirectory ? -1 : 1) : a.IsGoUp != b.IsGoUp ? (a.IsGoUp ? -1 : 1) : 0);
					});
				}
			}
		}

		/// <summary>
		/// The optional parameter lets CanDownload call this check with no argument.
		/// </summary>
		private bool CanDownloadAll(object o=null) => CanUpdate && ModbusFsItems.Count > 0;
		private bool CanDownload(object o) => CanDownloadAll() && SelectModbusFsItems.Count > 0;

		public ICommand DownloadCommand { get; }
		private void Download(object o) {
			if(DownloadItems(SelectModbusFsItems.Where(g=>!g.IsDirectory).ToObservableCollection(),false)) {
				Process.Start(new ProcessStartInfo(PathToItem) { UseShellExecute = true });
			}
		}
		public ICommand DownloadAllCommand { get; }
		private void DownloadAll(object o) {
			if (DownloadItems(ModbusFsItems.Where(g => !g.IsDirectory).ToObservableCollection(), false)) {
				Process.Start(new ProcessStartInfo(PathToItem) { UseShellExecute = true });
			}
		}

		public Command ChooseFolderCommand { get; }
		private void ChooseFolder(object o) {
			using (var dialog = new CommonOpenFileDialog() { InitialDirectory = PathToItem }) {
				dialog.IsFolderPicker = true;
				if (dialog.ShowDialog() == CommonFileDialogResult.Ok) {
					PathToItem = dialog.FileName;
				}
			}
		}

		private bool DownloadItems(ICollection<FileMgrItem> items,bool replace=false) {
			if (items != null && items.Count>0) {
				var folder = string.Empty;
				// For the segments "", "logs" and "a", folder becomes "logs\a" on Windows.
				mPath.ForEach(g => folder = Path.Combine(folder, g));
				var to = new List<string>();
				foreach(var item in items) {
					to.Add(Path.Combine(folder, item.FullName));
				}
				// This returns true only when the downloader dialog closes with a true result.
				return new ModbusDownloaderWindow(mModbus, PathToItem, to, replace) { Owner = mWindow }.ShowDialog() == true;						}
			return false;
		}

		public void SelectItems(IList added, IList removed) {
			foreach (var item in added) {
				if (item is FileMgrItem fileItem) {
					SelectModbusFsItems.Add(fileItem);
				}
			}

			foreach (var item in removed) {
				if (item is FileMgrItem fileItem) {
					SelectModbusFsItems.Remove(fileItem);
				}
			}
		}

		public void OpenItem(object obj) {
			if (obj is FileMgrItem item) {
				if (item.IsDirectory) {
					ModbusFsItems.Clear();
          // The go-up entry exists only when the count is above one, so popping never removes the
          // root segment.
          if (item.IsGoUp) {
						mPath.RemoveAt(mPath.Count - 1);
          }
          else {
						mPath.Add(item.FullName);
					}
					if (mPath.Count > 1) {
						// The go-up entry goes in before OpenDir adds the fetched entries, and the
						// sort keeps it on top.
						ModbusFsItems.Add(new FileMgrItem());
					}
					var ss = Path.Combine(mPath.ToArray());
					OpenDir(ss);
          return;
        }
				// Opening a single file downloads it with replace set to true, then opens the
				// local copy by its name under PathToItem.
				if (DownloadItems(new List<FileMgrItem> { item },true)) {
					var folder = string.Empty;
					mPath.ForEach(g => folder = Path.Combine(folder, g));
					Process.Start(new ProcessStartInfo(Path.Combine(PathToItem, item.FullName)) { UseShellExecute = true });
				}
			}

		}


	}



	public class FileMgrItem : FileDirectoryInfo {
		private const string mGoUpDirName = "..";
		private const string mDir = "../ApplicationResources/Images/FolderClose.16.png";
		private const string mFile = "../ApplicationResources/Images/File.16.png";
		public override string ImagePath => IsDirectory ? mDir : mFile;

		/// <summary>
		/// The go-up entry shows no date because its date is only the time the entry was created.
		/// </summary>
		public string DateString => FullName == mGoUpDirName ? string.Empty : Date.ToString(System.Globalization.CultureInfo.CurrentCulture);
		public bool IsGoUp => FullName == mGoUpDirName;
		public string SizeString {
			get {
				if (IsDirectory) {
					return string.Empty;
				}
				if (FileSize < 1024) {
					return string.Format("{0} B", FileSize);
				}
				// For example, 3000 bytes gives 3000/1024 = 2.93, shown as "3 KB", while 5242880
				// bytes shows as "5.0 MB".
				if (FileSize < 1048576) {
					return string.Format("{0:F0} KB", FileSize / 1024f);
				}
				return string.Format("{0:F1} MB", FileSize / 1024f / 1024f);
			}
		}

		public string FullName {
			get; set;
		}

		public FileMgrItem(FsProps p) : base(p) {
			FullName = p.Name;
		}

		/// <summary>
		/// This builds the ".." go-up entry, a zero-size directory named by mGoUpDirName.
		/// </summary>
		public FileMgrItem(): base(0,true,mGoUpDirName, DateTime.Now) {
			IsDirectory = true;
			FullName = mGoUpDirName;
		}
	}
}
