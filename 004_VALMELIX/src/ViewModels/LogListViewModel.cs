/*
 * Lists log files in a device's "log" folder over Modbus, downloads a chosen file to a local
 * folder and shows its timestamped lines in a date-filtered, virtualized list. Update refills
 * mFsProps from the device. Its change handler mirrors file entries into ModbusFsItems, newest
 * first, and Update then selects the first one, which makes ParseFile download and parse that
 * file. Parsed records go into RecordItemsList. Every change to DataWith, DataBy or ReverseOrder
 * calls Filter, which rebuilds RecordItemsFilterList and hands it to a ParserLogRecordsProvider
 * behind DataItems.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Globalization;
using System.Reflection;
using APS.Modbus;
using VALMELIX.Helpers;
using VALMELIX.Helpers.Clients;
using VALMELIX.ViewModels.Commands;
using VALMELIX.Windows;
using Microsoft.WindowsAPICodePack.Dialogs;
using Application = System.Windows.Application;

namespace VALMELIX.ViewModels
{
  public class LogListViewModel : PanelViewModel
  {
    /// <summary>
    /// Matches lines shaped like "[dd.mm.yyyy hh:mm:ss.fff] text": group 1 is the date, group 2 the
    /// time with milliseconds and group 3 the rest of the line. The unescaped dots accept any
    /// character.
    /// </summary>
    private const string mStrRegex = @"\[(\d\d.\d\d.\d\d\d\d) (\d\d:\d\d:\d\d.\d\d\d)\] (.*)";

    /// <summary>
    /// Used both as the remote folder on the device and as the subfolder added to the local
    /// temporary data path.
    /// </summary>
    private const string mFolder = "log";

    private ParserLogRecordsProvider mParserRecords;

    public System.Windows.Controls.ListView LvRecord;

    private readonly ModbusClient mModbus;

    #region Свойства

    /// <summary>
    /// False while Update runs. It keeps Update from running twice at once, gates the update and
    /// download commands, and a change also refreshes the StringUpdate label.
    /// </summary>
    public bool CanUpdate
    {
      get { return mCanUpdate; }
      set
      {
        if (Set(ref mCanUpdate, value)) {
          RaisePropertyChanged(nameof(StringUpdate));
        }
      }
    }

    public VirtualizingCollection<LogItemViewModel> DataItems
    {
      get => mDataItems;
      set => Set(ref mDataItems, value);
    }

    public int IndexItem
    {
      get => mIndexItem;
      set => Set(ref mIndexItem, value);
    }

    /// <summary>
    /// Shows DataWith to whole seconds. Text that does not parse exactly with the current culture
    /// is dropped and the date stays as it was. Text equal to the shown value is skipped, so
    /// writing back the displayed value does not cut the milliseconds off DataWith.
    /// </summary>
    public string DataWithText
    {
      get => mDataWith.ToString("dd.MM.yyyy HH:mm:ss");
      set
      {
        if (mDataWith.ToString("dd.MM.yyyy HH:mm:ss") == value) {
          return;
        }

        try {
          DataWith = DateTime.ParseExact(value, "dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture);
        }
        catch { /* ignored */
        }

      }
    }

    /// <summary>
    /// Inclusive lower bound of the filter; each real change runs Filter again.
    /// </summary>
    public DateTime DataWith
    {
      get => mDataWith;
      set
      {
        if (Set(ref mDataWith, value)) {
          RaisePropertyChanged(nameof(DataWithText));
          Filter();
        }
      }
    }

    /// <summary>
    /// Handles text the same way as DataWithText, but for the upper bound DataBy.
    /// </summary>
    public string DataByText
    {
      get => mDataBy.ToString("dd.MM.yyyy HH:mm:ss");
      set
      {
        if (mDataBy.ToString("dd.MM.yyyy HH:mm:ss") == value) {
          return;
        }

        try {
          DataBy = DateTime.ParseExact(value, "dd.MM.yyyy HH:mm:ss", CultureInfo.CurrentCulture);
        }
        catch { /* ignored */
        }

      }
    }

    public DateTime DataBy
    {
      get => mDataBy;
      set
      {
        if (Set(ref mDataBy, value)) {
          RaisePropertyChanged(nameof(DataByText));
          Filter();
        }
      }
    }

    /// <summary>
    /// RecordItemsList already runs from the file's last line to its first, so setting this to true
    /// shows the records in file order.
    /// </summary>
    public bool ReverseOrder
    {
      get => mReverseOrder;
      set
      {
        if (Set(ref mReverseOrder, value)) {
          Filter();
        }
      }
    }

    public string StringUpdate => CanUpdate ? AppText.UpdateText : AppText.UpdatingText;

    /// <summary>
    /// Download-all is offered only when no update is running and the device listing is not empty.
    /// </summary>
    private bool CanDownloadAll => CanUpdate && ModbusFsItems.Count > 0;

    public string PathToItem
    {
      get => mPathToItem;
      set => Set(ref mPathToItem, value);
    }

    public FileDirectoryInfo SelectModbusFsItems
    {
      get => mSelectModbusFsItems;
      set
      {
        // Selecting null leaves the shown records as they are; any other new selection downloads
        // and parses that file.
        if (Set(ref mSelectModbusFsItems, value) && mSelectModbusFsItems != null) {
          ParseFile();
        }
      }
    }

    public bool IsLoading
    {
      get => mIsLoading;
      set => Set(ref mIsLoading, value);
    }

    #endregion

    #region Списки

    public ObservableCollection<FileDirectoryInfo> ModbusFsItems { get; set; } = new ObservableCollection<FileDirectoryInfo>();
    private List<FileDirectoryInfo> SelectedItems { get; } = new List<FileDirectoryInfo>();
    public ObservableCollection<LogItemViewModel> RecordItemsList { get; set; } = new ObservableCollection<LogItemViewModel>();
    public ObservableCollection<LogItemViewModel> RecordItemsFilterList { get; set; } = new ObservableCollection<LogItemViewModel>();
    /// <summary>
    /// Holds the raw directory listing filled by GetDirContentAsync; its change handler keeps
    /// ModbusFsItems in step with it.
    /// </summary>
    private readonly ObservableCollection<FsProps> mFsProps = new ObservableCollection<FsProps>();

    #endregion
    #region Конструктор и подготовка списков

    public LogListViewModel(Window win, ConfigurationFileViewModel document) : base(win, document)
    {
      SaveCommand = new Command(Save);
      UpdateCommand = new Command(Update, (o) => CanUpdate);
      DownloadCommand = new Command(Download, (o) => CanDownloadAll && SelectModbusFsItems != null);
      DownloadAllCommand = new Command(DownloadAll, (o) => CanDownloadAll);
      ChooseFolderCommand = new Command(ChooseFolder);
      mModbus = document.ConnectionTerminal.Modbus;

      // Subscribed before Update so that the listing's Add events reach ModbusFsItems.
      mFsProps.CollectionChanged += FsProps_CollectionChanged;

      // Update returns at its first incomplete await, so the rest of the constructor runs while
      // the device is being queried.
      Update();

      PathToItem = System.IO.Path.Combine(document.ConnectionTerminal.PathToTempData, mFolder);
    }

    private void FsProps_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (e.Action == NotifyCollectionChangedAction.Add) {
        // Only the first new item of each Add event is read, and entries that are not files are
        // skipped.
        if (e.NewItems[0] is FsProps item && item.IsFile) {
          // The add and the re-sort run on the UI thread through the dispatcher. After the sort by
          // date descending, index 0 is the newest file, which Update then selects.
          Application.Current.Dispatcher.Invoke(new Action(() => {
            ModbusFsItems.Add(new FileDirectoryInfo(item));
            ModbusFsItems.Sort(FileDirectoryInfo.SortByDateDesc);
          }));
        }
      }
      else if (e.Action == NotifyCollectionChangedAction.Reset)
        ModbusFsItems.Clear();
    }

    /// <summary>
    /// Both bounds are inclusive. Because ParseFile sets the bounds to the earliest and latest
    /// record dates, a freshly parsed file shows every matched line.
    /// </summary>
    private bool RecordItemsList_Filter(LogItemViewModel recordItem)
    {
      DateTime dateWith = new DateTime(DataWith.Ticks);
      DateTime dateBy = new DateTime(DataBy.Ticks);

      return (recordItem.Date >= dateWith) && (recordItem.Date <= dateBy);
    }

    /// <summary>
    /// Builds a new filtered collection each time rather than editing the old one. It then wraps it
    /// in a fresh provider and virtualizing collection and sets the selected index back to 0.
    /// </summary>
    private void Filter()
    {
      if (ReverseOrder) {
        RecordItemsFilterList = new ObservableCollection<LogItemViewModel>(RecordItemsList.Where(RecordItemsList_Filter).Reverse());
      }
      else {
        RecordItemsFilterList = new ObservableCollection<LogItemViewModel>(RecordItemsList.Where(RecordItemsList_Filter));
      }

      mParserRecords = new ParserLogRecordsProvider(RecordItemsFilterList);
      DataItems = null;
      DataItems = new VirtualizingCollection<LogItemViewModel>(mParserRecords, 100);
      IndexItem = 0;
    }

    #endregion


    #region SaveCommand


    public ICommand SaveCommand { get; }
    /// <summary>
    /// Asks for a target file, defaulting to "logs", and returns if the dialog is cancelled.
    /// Otherwise it writes each filtered record's ToString on its own line, in the current display
    /// order.
    /// </summary>
    private void Save(object o)
    {
      string fileName = "logs";

      Microsoft.Win32.SaveFileDialog saveDialog = new Microsoft.Win32.SaveFileDialog();
      saveDialog.FileName = fileName;
      saveDialog.Filter = "log files (*.log)|*.log|All files (*.*)|*.*";

      var result = saveDialog.ShowDialog();

      if (result.HasValue && result.Value) {
        fileName = saveDialog.FileName;
      }
      else {
        return;
      }

      using (TextWriter tw = new StreamWriter(fileName))
      {
        RecordItemsFilterList.ForEach(recordItem => tw.WriteLine(recordItem.ToString()));
      }
    }


    #endregion

    /// <summary>
    /// Downloads the selected file with replace set, so an existing local copy is overwritten. If
    /// the download dialog does not return true, the current records stay on screen.
    /// </summary>
    private void ParseFile()
    {
      var path = Path.Combine(PathToItem, SelectModbusFsItems.Name) + ".log";
      if (!DownloadItem(SelectModbusFsItems, true)) {
        return;
      }
      RecordItemsList.Clear();
      // Reads the local copy as code page 1251 text.
      using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read), Encoding.GetEncoding(1251)))
      {
        try {
          string[] arrStr = reader.ReadToEnd().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
          IsLoading = true;
          // Walks the lines from last to first and numbers them by loop position. With five lines
          // where the fourth does not match, the last line gets 1, the fourth is skipped, and the
          // third, second and first lines get 3, 4 and 5.
          for (int i = 0; i < arrStr.Length; i++)
          {
            Match row = Regex.Match(arrStr[arrStr.Length - 1 - i], mStrRegex);
            if (row.Success) {
              // A match whose digits do not form a valid date throws into the outer catch, which
              // ends the parse.
              var curDateTime = DateTime.ParseExact(row.Groups[1].Value + " " + row.Groups[2].Value, "dd.MM.yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture);
              LogItemViewModel recordItem = new LogItemViewModel(i + 1, curDateTime, row.Groups[3].Value);
              RecordItemsList.Add(recordItem);
            }
          }
          IsLoading = false;
          if (RecordItemsList.Count > 0) {
            // Sets the bounds to the whole span of the file. Each setter filters only if its value
            // changed, so the Filter call below covers the case where neither changed.
            DataWith = RecordItemsList.Select(g => g.Date).Min();
            DataBy = RecordItemsList.Select(g => g.Date).Max();
          }
          Filter();

          // Reads ItemsControl's non-public _itemsHost field by reflection to reach LvRecord's
          // panel and scroll it to the top. This needs LvRecord to be set and its host to be a
          // VirtualizingStackPanel; otherwise the exception lands in the empty catch.
          var itemsHost = (VirtualizingStackPanel)typeof(ItemsControl).InvokeMember("_itemsHost",
                   BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField, null, LvRecord, null);
          itemsHost.SetVerticalOffset(0);
        }
        catch (Exception) { }
      }
    }

    #region UpdateCommand


    public ICommand UpdateCommand { get; }
    private async void Update(object o = null)
    {
      if (CanUpdate) {
        CanUpdate = false;
        // Clearing raises Reset, which empties ModbusFsItems before the device listing refills it.
        // Errors from the query are ignored, and whatever was listed before the error is kept.
        mFsProps.Clear();
        try {
          await mModbus.GetDirContentAsync(mFolder, mFsProps);
        }
        catch { }
        if (ModbusFsItems.Count > 0) {
          // Selecting the newest file starts its download and parse through the
          // SelectModbusFsItems setter.
          SelectModbusFsItems = ModbusFsItems[0];
        }
        CanUpdate = true;
      }
    }
    #endregion

    #region DownloadCommand


    public ICommand DownloadCommand { get; }
    /// <summary>
    /// Downloads the selected file without replace. If the dialog returns true, it opens the
    /// PathToItem folder in the shell.
    /// </summary>
    private void Download(object o)
    {
      if (DownloadItem(SelectModbusFsItems)) {
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(PathToItem) { UseShellExecute = true });
      }
    }

    #endregion

    #region DownloadAllCommand

    private string mPathToItem;
    private VALMELIX.Helpers.Clients.FileDirectoryInfo mSelectModbusFsItems;
    private bool mIsLoading;
    private VirtualizingCollection<LogItemViewModel> mDataItems;
    private int mIndexItem;
    private DateTime mDataWith;
    private DateTime mDataBy;
    private bool mReverseOrder;
    private bool mCanUpdate = true;

    public ICommand DownloadAllCommand { get; }
    /// <summary>
    /// Downloads every listed file without replace, then opens the PathToItem folder in the shell
    /// if the dialog returns true.
    /// </summary>
    private void DownloadAll(object o)
    {
      if (DownloadItems(ModbusFsItems)) {
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(PathToItem) { UseShellExecute = true });
      }
    }
    #endregion

    #region ChooseFolderCommand

    public Command ChooseFolderCommand { get; }
    private void ChooseFolder(object o)
    {
      using (var dlg = new CommonOpenFileDialog()) {
        dlg.InitialDirectory = PathToItem;
        dlg.IsFolderPicker = true;
        if (dlg.ShowDialog() == CommonFileDialogResult.Ok) {
          PathToItem = dlg.FileName;
        }
      }
    }

    #endregion


    /// <summary>
    /// Builds each remote path from the folder name and the item name plus ".log". It passes these,
    /// with PathToItem and replace, to a modal ModbusDownloaderWindow owned by the panel window and
    /// returns its dialog result. A null or empty list returns false without showing a dialog.
    /// </summary>
    private bool DownloadItems(ICollection<FileDirectoryInfo> items, bool replace = false)
    {
      if (items != null && items.Count > 0) {
        List<string> paths = new List<string>();
        foreach (FileDirectoryInfo fileDirectoryInfo in items) {
          paths.Add(Path.Combine(mFolder, fileDirectoryInfo.Name + ".log"));
        }

        var downloaderWindow = new ModbusDownloaderWindow(mModbus, PathToItem, paths, replace) {Owner = mWindow};
        return (bool) downloaderWindow.ShowDialog();
      }

      return false;
    }

    private bool DownloadItem(FileDirectoryInfo item, bool replace = false)
    {
      if (item != null) {
        return DownloadItems(new List<FileDirectoryInfo>{item}, replace);
      }

      return false;
    }

    /// <summary>
    /// Downloads the clicked file with replace set, then opens the local .log file with its
    /// associated program.
    /// </summary>
    public void OpenItem(object obj)
    {
      if (obj is FileDirectoryInfo item) {
        List<FileDirectoryInfo> items = new List<FileDirectoryInfo> {item};
        if (DownloadItems(items, true)) {
          System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Path.Combine(PathToItem, item.Name) + ".log") { UseShellExecute = true });
        }
      }
    }

    /// <summary>
    /// Keeps SelectedItems in step with the view's selection: each added item is appended, and each
    /// removal drops the first equal entry.
    /// </summary>
    public void SelectItems(System.Collections.IList added, System.Collections.IList removed)
    {
      foreach (var item in added) {
        if (item is FileDirectoryInfo dirOrFile) {
          SelectedItems.Add(dirOrFile);
        }
      }

      foreach (var item in removed) {
        if (item is FileDirectoryInfo dirOrFile) {
          SelectedItems.Remove(dirOrFile);
        }
      }
    }
  }

  /// <summary>
  /// Serves rows from the collection it was given and keeps that reference, so FetchCount follows
  /// the collection's current count.
  /// </summary>
  public class ParserLogRecordsProvider : IItemsProvider<LogItemViewModel>
  {
    private readonly ObservableCollection<LogItemViewModel> mRecordItemList;

    public ParserLogRecordsProvider(ObservableCollection<LogItemViewModel> recordItemList)
    {
      mRecordItemList = recordItemList;
    }

    public int FetchCount()
    {
      return mRecordItemList.Count;
    }

    /// <summary>
    /// Returns up to count items starting at startIndex, stopping at the end. With 150 items,
    /// startIndex 100 and count 100 return the 50 items from 100 to 149; a start at or past the end
    /// returns an empty list.
    /// </summary>
    public IList<LogItemViewModel> FetchRange(int startIndex, int count)
    {
      List<LogItemViewModel> listItems = new List<LogItemViewModel>();

      for (int i = startIndex; i < startIndex + count && i < mRecordItemList.Count; i++)
      {
        listItems.Add(mRecordItemList[i]);
      }
      return listItems;
    }
  }

}
