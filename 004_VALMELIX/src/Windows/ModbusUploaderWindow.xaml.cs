/*
 * Uploads a local file to a remote path through a ModbusClient and shows the transfer speed and
 * percent progress through bound properties. Loading the window starts the upload, and its outcome
 * becomes the dialog result before the window closes itself. Closing requests cancellation but is
 * refused while the upload task is still running, so a user close becomes a cancel, and the window
 * closes once the task finishes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using APS.Modbus;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using System.Threading;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace VALMELIX.Windows
{
    /// <summary>
    /// Interaction logic for ModbusUploaderWindow.xaml
    /// </summary>
    public partial class ModbusUploaderWindow : Window, INotifyPropertyChanged
    {
        private readonly ModbusClient mModbus;
        private readonly string mRemoteFileName;
        private readonly string mLocalFileName;
        private double mSpeed;
        private double mFileProgress;
        /// <summary>
        /// Shared by Upload and the Closing handler; once it is cancelled, Upload returns false.
        /// </summary>
        private readonly CancellationTokenSource mCancellationTokenSource = new CancellationTokenSource();
        private Task<bool> mUploadTask;

        public ApplicationTextViewModel AppText { private set; get; }

        public double Speed
        {
            set => Set(ref mSpeed, value);
            get => mSpeed;
        }

        public double FileProgress
        {
            set => Set(ref mFileProgress, value);
            get => mFileProgress;
        }

        public ModbusUploaderWindow(ModbusClient mbc, string localPath, string remotePath)
        {
            InitializeComponent();

            mModbus = mbc;
            mRemoteFileName = remotePath;
            mLocalFileName = localPath;
            AppText = Singleton.Instance.AppText;

            // Binding to itself lets the XAML read Speed, FileProgress and AppText.
            DataContext = this;
        }

        private async void ModbusUploaderWindow_Loaded(object sender, RoutedEventArgs e)
        {
            mUploadTask = Upload();
            await mUploadTask;
            // The task has already finished after the await, so Result does not block here.
            DialogResult = mUploadTask.Result;
            Close();
        }

        private async Task<bool> Upload()
        {
            try
            {
                // FileShare.ReadWrite lets other handles keep reading or writing the file during
                // the upload.
                using (var stream = new FileStream(mLocalFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    var stopWatch = Stopwatch.StartNew();
                    await mModbus.UploadFileAsync(mRemoteFileName, stream, mCancellationTokenSource, () =>
                    {
                        // Bytes per second so far, e.g. 4096 bytes after 2 seconds gives 2048.
                        Speed = stream.Position / stopWatch.Elapsed.TotalSeconds;
                        // Integer division truncates to a whole percent, e.g. 1500 * 100 / 4000
                        // gives 37.
                        FileProgress = stream.Position * 100 / stream.Length;
                    });
                    // A cancelled upload reports false even when the call returned without
                    // throwing.
                    return !mCancellationTokenSource.IsCancellationRequested;
                }
            }
            catch (Exception err)
            {
                // Any failure, including opening the local file, is shown and logged, then falls
                // through to return false.
                MessageBox.Show(string.Format(AppText.ErrorUploadingFileText, mRemoteFileName), AppText.CaptionErrorMessageText,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                Utils.WriteErrorToFile(err);
            }

            return false;
        }

        private void ModbusUploaderWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            mCancellationTokenSource?.Cancel();
            // Keeps the window open until the upload ends; the Loaded handler then closes it.
            e.Cancel = !mUploadTask.IsCompleted;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Skipping equal values avoids raising PropertyChanged when nothing changed.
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
