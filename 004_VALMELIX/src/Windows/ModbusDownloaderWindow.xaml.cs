/*
 * Downloads a list of remote files from a Modbus client into a local folder, inside a dialog that
 * binds to itself. When the window loads, it starts one pass that downloads the files one after
 * another. If a file already exists locally and DoNotAskAgain is not set, the pass waits until the
 * Skip or Replace button clears the wait flag. Progress, speed and the current file index reach
 * the view through PropertyChanged. Closing cancels the shared token, and the dialog only closes
 * once the download task has finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using APS.Modbus;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;

namespace VALMELIX.Windows
{
    /// <summary>
    /// Interaction logic for ModbusDownloaderWindow.xaml
    /// </summary>
    public partial class ModbusDownloaderWindow : Window, INotifyPropertyChanged
    {
        private readonly List<string> mFileNames;
        private readonly ModbusClient mModbus;
        private readonly string mPath;
        /// <summary>
        /// Decides whether an existing local file is overwritten. It is set by the constructor and
        /// by the Skip or Replace buttons, and reused for later files while DoNotAskAgain is true.
        /// </summary>
        private bool mReplaceFile;
        private bool mFileExist;
        private string mMessageText;
        private bool mDoNotAskAgain;
        private double mFileProgress;
        private double mSpeed;
        private int mFileIndex;
        /// <summary>
        /// Shared by the wait loop, the Modbus download and Window_Closing; its cancelled state
        /// also decides DialogResult.
        /// </summary>
        private readonly CancellationTokenSource mCancellationTokenSource = new CancellationTokenSource();
        private Task mDownloadTask;
        /// <summary>
        /// True while a conflict prompt is shown; the button handlers clear it to release the wait
        /// in Download.
        /// </summary>
        private bool mWaitUser;

        public ApplicationTextViewModel AppText { private set; get; }

        public bool FileExist
        {
            set
            {
                // Set returns true only on a real change, so the two derived visibilities are
                // re-raised only then.
                if (Set(ref mFileExist, value))
                {
                    RaisePropertyChanged(nameof(RequestVisibility));
                    RaisePropertyChanged(nameof(ButtonVisibility));
                }
            }
            get => mFileExist;
        }

        public Visibility RequestVisibility => mFileExist ? Visibility.Visible : Visibility.Collapsed;
        /// <summary>
        /// Hidden rather than Collapsed keeps the buttons' layout space while no conflict is
        /// pending.
        /// </summary>
        public Visibility ButtonVisibility => mFileExist ? Visibility.Visible : Visibility.Hidden;

        /// <summary>
        /// Collapsed for zero or one file, so a single download shows no file counter.
        /// </summary>
        public Visibility SingleItemVisibility => FilesCount <= 1 ? Visibility.Collapsed : Visibility.Visible;

        public int FilesCount => mFileNames.Count;

        public string MessageText
        {
            set => Set(ref mMessageText, value);
            get => mMessageText;
        }

        public bool DoNotAskAgain
        {
            set => Set(ref mDoNotAskAgain, value);
            get => mDoNotAskAgain;
        }

        public double FileProgress
        {
            set => Set(ref mFileProgress, value);
            get => mFileProgress;
        }

        public double Speed
        {
            set => Set(ref mSpeed, value);
            get => mSpeed;
        }

        public int FileIndex
        {
            set => Set(ref mFileIndex, value);
            get => mFileIndex;
        }

        public ModbusDownloaderWindow(ModbusClient mbc, string path, List<string> files, bool replace = false)
        {
            InitializeComponent();

            mFileNames = files;
            mModbus = mbc;
            mPath = path;
            AppText = Singleton.Instance.AppText;

            mReplaceFile = replace;
            // With replace true the prompt never appears and mReplaceFile stays true, so every
            // existing file is overwritten.
            DoNotAskAgain = replace;
            DataContext = this;
            FileIndex = 0;
            // FilesCount has no setter, so its binding is refreshed by hand once DataContext is
            // set.
            RaisePropertyChanged(nameof(FilesCount));
            Loaded += ModbusDownloaderWindow_Loaded;
        }

        private async void ModbusDownloaderWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Kept so that Window_Closing can refuse to close while the pass is still running.
            mDownloadTask = Download();
            await mDownloadTask;

            // True only when the pass ended without cancellation; this Close succeeds because the
            // task has now completed.
            DialogResult = !mCancellationTokenSource.IsCancellationRequested;
            Close();
        }

        private async Task Download()
        {
            var stopWatch = new Stopwatch();
            foreach (var file in mFileNames)
            {
                try
                {
                    // Only the file name of the remote path is kept, so "dir/a.bin" lands as a.bin
                    // directly in mPath.
                    var localPath = Path.Combine(mPath, Path.GetFileName(file));
                    Directory.CreateDirectory(Path.GetDirectoryName(localPath));

                    if (File.Exists(localPath))
                    {
                        // The prompt and its buttons appear only when the user has not chosen to
                        // stop being asked.
                        FileExist = !DoNotAskAgain;
                        if (!DoNotAskAgain)
                        {
                            MessageText = string.Format(AppText.SameFileNameText, Path.GetFileName(localPath));
                            mWaitUser = true;
                            // Polls the flag on a pool thread until a button handler clears it or
                            // the token is cancelled, which leaves the UI thread free to handle
                            // the click.
                            await Task.Run(() =>
                            {
                                do
                                {
                                } while (mWaitUser && !mCancellationTokenSource.IsCancellationRequested);
                            }, mCancellationTokenSource.Token);
                        }
                    }

                    // When DoNotAskAgain is set, the last mReplaceFile choice decides here without
                    // a prompt.
                    if (!File.Exists(localPath) || mReplaceFile)
                    {
                        // FileMode.Create truncates an existing file, which is how Replace
                        // overwrites it.
                        using (var stream = new FileStream(localPath, FileMode.Create))
                        {
                            stopWatch.Restart();
                            await mModbus.DownloadFileAsync(file, stream, mCancellationTokenSource,
                                (dl, size) =>
                                {
                                    // Example: 5000 downloaded after 2 seconds gives a Speed of
                                    // 2500 per second; with a size of 20000, FileProgress becomes
                                    // 25.
                                    Speed = dl / stopWatch.Elapsed.TotalSeconds;
                                    FileProgress = dl * 100 / size;
                                });
                        }
                    }

                    // Skipped files advance the index too; a file that fails with another error
                    // does not.
                    FileIndex++;
                }
                catch (Exception err)
                {
                    // Cancellation ends the whole pass instead of moving on to the next file.
                    if (err is TaskCanceledException)
                        return;

                    // Other errors are shown and logged, and the loop then continues with the next
                    // file.
                    MessageBox.Show(string.Format(AppText.ErrorDownloadingFileText, file), AppText.CaptionErrorMessageText,
                        MessageBoxButton.OK, MessageBoxImage.Hand);
                    Utils.WriteErrorToFile(err);
                }
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mCancellationTokenSource?.Cancel();
            // The first close request only cancels; closing is refused until the task completes,
            // and then the Loaded handler closes the window.
            e.Cancel = !mDownloadTask.IsCompleted;
        }

        private void btnSkip_Click(object sender, RoutedEventArgs e)
        {
            mWaitUser = false;
            mReplaceFile = false;
        }

        private void btnReplace_Click(object sender, RoutedEventArgs e)
        {
            mWaitUser = false;
            mReplaceFile = true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Raises PropertyChanged only when the value differs; the return value lets callers
            // raise dependent properties.
            if (!Equals(field, value))
            {
                field = value;
                RaisePropertyChanged(propertyName);
                return true;
            }

            return false;
        }
    }
}
