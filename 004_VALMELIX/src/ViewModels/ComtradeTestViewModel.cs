/*
 * Runs COMTRADE playback tests against a connected device and lists them as a tree of folders
 * under the configured tests folder. Leaf folders that the user checks become the selection.
 * StartTesting runs each selected test on a BackgroundWorker through a fixed chain: read timing
 * from the .cfg, prepare the debug configuration, upload the .cfg/.dat pair, apply the test's
 * .apscfg, wait for recording, then download the newest device oscillogram and compare it
 * byte-wise with the template. Each chain step calls ReportProgressAndCancel, which feeds a modal
 * progress window and turns a cancel request into an exception. mTestDuration and mSampleCount
 * carry one test's timing from the first step to the later ones.
 */
using APS.Modbus;
using Microsoft.WindowsAPICodePack.Dialogs;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.Helpers.Clients;
using VALMELIX.Properties;
using VALMELIX.Windows;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;

namespace VALMELIX.ViewModels
{
    class ComtradeTestViewModel : PanelViewModel
    {
        /// <summary>
        /// Base name handed to every TreeForComtrade node; the .cfg, .dat and .apscfg paths are
        /// built from each node's FileName plus an extension.
        /// </summary>
        const string mFileName = "test";
        /// <summary>
        /// Device-side folders: uploaded templates go to the first one, and recorded oscillograms
        /// are listed and downloaded from the second.
        /// </summary>
        const string mOscTestFolderName = "test_osc", mOscFolderName = "osc";
        /// <summary>
        /// Total time in milliseconds allowed for a configuration upload to finish, polled in
        /// mPBMaxValue steps of 350 ms each.
        /// </summary>
        const int mSetupDelay = 35000;
        /// <summary>
        /// Serves as the progress-bar maximum, as the number of wait steps in each polling loop,
        /// and as the worker's idle sleep in milliseconds.
        /// </summary>
        const int mPBMaxValue = 100;

        /// <summary>
        /// Stays null unless the terminal was connected when the view model was built; the upload
        /// and compare steps then throw, and the test is recorded as failed.
        /// </summary>
        private readonly ModbusClient mModbus;
        private readonly UserSettings mSettings;
        private ProgressBarWindow mProgressBarWindow;
        private readonly BackgroundWorker mWorker;
        /// <summary>
        /// Length of the current test in milliseconds, set by CalculateTestDuration and read by
        /// WaitOscDuration.
        /// </summary>
        private double mTestDuration;
        /// <summary>
        /// Sample count parsed from the current .cfg; CompareOsc uses it to split the .dat files
        /// into samples.
        /// </summary>
        private double mSampleCount;
        private string mResultText;
        private string mTerminalText;
        private TreeForComtrade mSelectedTest;
        
        public ObservableCollection<TreeForComtrade> TestsList { get; } = new ObservableCollection<TreeForComtrade>();
        public List<TreeForComtrade> SelectedTestsList { get; } = new List<TreeForComtrade>();

        public string ResultText
        {
            get => mResultText;
            set => Set(ref mResultText, value);
        }
        public string TerminalText
        {
            get => mTerminalText;
            set => Set(ref mTerminalText, value);
        }
        public string TestsFolder
        {
            get => mSettings.TestsFolder;
            set
            {
                // Set writes straight into the settings field by ref, so the settings are saved
                // only when the folder actually changes.
                if (Set(ref mSettings.TestsFolder, value))
                {
                    mSettings.Save();
                }
            }
        }
        public TreeForComtrade SelectedTest
        {
            get => mSelectedTest;
            set
            {
                if (Set(ref mSelectedTest, value))
                {
                    // These properties derive from SelectedTest and must be re-announced for the
                    // bound buttons and labels to refresh.
                    RaisePropertyChanged("SelectedTestName");
                    RaisePropertyChanged("OpenNewOscButtonIsEnabled");
                    RaisePropertyChanged("OpenTestOscButtonIsEnabled");
                    RaisePropertyChanged("OpenTestCfgButtonIsEnabled");

                    if (value != null)
                    {
                        ResultText = null;
                        // Starts from null and appends each report line plus a newline; an empty
                        // report leaves ResultText null.
                        SelectedTest.Report.ForEach(x => ResultText += x + "\n");
                    }
                    else
                    {
                        ResultText = null;
                    }
                }
            }
        }
        public string SelectedTestName => SelectedTest?.TestName;
        public bool OpenTestOscButtonIsEnabled => SelectedTest != null && SelectedTest.IsValid;
        public bool OpenNewOscButtonIsEnabled => SelectedTest != null && SelectedTest.NewOscFileName != null;
        public bool OpenTestCfgButtonIsEnabled => SelectedTest != null && SelectedTest.IsValid;
        /// <summary>
        /// The null-conditional is needed because the constructor's UpdateTestsList raises this
        /// property before mWorker exists; a null worker yields false.
        /// </summary>
        public bool StartIsEnabled => SelectedTestsList.Count > 0 && mWorker?.IsBusy == false;

        public ComtradeTestViewModel(Window win, ConfigurationFileViewModel document)
        : base(win, document)
        {
            mSettings = Singleton.Instance.Settings;
            // Either adopts the saved folder or prompts for the default one before the tree is
            // built from it.
            CheckSettingsFolderExists(mSettings.TestsFolder);                
            UpdateTestsList();                        

            if (mDocument.ConnectionTerminal.Modbus.Connected)
            {
                mModbus = mDocument.ConnectionTerminal.Modbus;
            }

            // Handlers are attached per run in StartTesting and detached on completion, so the
            // worker can be reused without duplicate subscriptions.
            mWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
        }

        /// <summary>
        /// Rebuilds the tree from disk; clearing first and refreshing the selection keeps
        /// StartIsEnabled consistent even when the folder is empty or missing.
        /// </summary>
        public void UpdateTestsList()
        {
            TestsList.Clear();
            UpdateSelectedTestsList();
            if (string.IsNullOrEmpty(TestsFolder))
            {
                return;
            }
            DirectoryInfo di = new DirectoryInfo(TestsFolder);
            if (!di.Exists)
            {
                return;
            }
            InitTestsList(TestsFolder, new TreeForComtrade(mFileName));
        }

        /// <summary>
        /// Recursively mirrors the folder tree under path into node's children, subscribing each
        /// child so that checkbox changes update the selection.
        /// </summary>
        private void InitTestsList(string path, TreeForComtrade node)
        {
            DirectoryInfo rootDir = new DirectoryInfo(path);
            DirectoryInfo[] dir = rootDir.GetDirectories();

            node.DirectoryName = rootDir.Name;
            node.FullPath = rootDir.FullName;
            
            foreach (DirectoryInfo directory in dir)
            {
                TreeForComtrade test = new TreeForComtrade(mFileName)
                {
                    DirectoryName = directory.Name,
                    FullPath = directory.FullName,
                    Parent = node
                };
                test.PropertyChanged += Test_PropertyChanged;
                // Only folders that have subfolders are descended into; a folder without
                // subfolders becomes a leaf that can be run as a test.
                if (directory.GetDirectories().Length > 0)
                {
                    InitTestsList(directory.FullName, test);
                }
                node.Childs.Add(test);
            }

            // True only for the root node, which has no parent, so the top-level children are
            // added to TestsList once, after the whole tree is built.
            if (node.Parent?.FullPath == null)
            {
                TestsList.AddRange(node.Childs);
            }
        }

        private void Test_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(TreeForComtrade.IsChecked))
            {
                UpdateSelectedTestsList();
            }
        }

        /// <summary>
        /// Called on every checkbox change and on each tree rebuild; StartIsEnabled is re-raised
        /// because it depends on the selection count.
        /// </summary>
        public void UpdateSelectedTestsList()
        {
            SelectedTestsList.Clear(); 
            InitSelectedTestsList(TestsList);
            RaisePropertyChanged(nameof(StartIsEnabled));
        }
        /// <summary>
        /// Collects only leaves whose IsChecked equals true; a branch node is never added itself,
        /// only its checked descendants are.
        /// </summary>
        private void InitSelectedTestsList(IEnumerable<TreeForComtrade> testList)
        {
            foreach (TreeForComtrade test in testList)
            {
                if (test.Childs.Count > 0)
                {
                    InitSelectedTestsList(test.Childs);
                }
                else if (test.IsChecked == true)
                {
                    SelectedTestsList.Add(test);
                }
            }
        }

        /// <summary>
        /// Resets every leaf to NotTested with an empty report before a run, so results from an
        /// earlier run do not remain.
        /// </summary>
        private void ClearReport(IEnumerable<TreeForComtrade> testList)
        {
            foreach (TreeForComtrade test in testList)
            {
                if (test.Childs.Count > 0)
                {
                    ClearReport(test.Childs);
                }
                else
                {
                    test.Result = ComtradeTestResult.NotTested;
                    test.Report.Clear();
                }
            }
        }

        /// <summary>
        /// Brings the device into a known debug state before the test files are uploaded; it
        /// returns early if the document already has print on, all MFT permissions on and the test
        /// signal off.
        /// </summary>
        private void UpdateConfigFirst()
        {
            if (mDocument.FileData.Debug.IsPrint &&
                mDocument.FileData.Debug.EnableAllPermMFT.Value &&
                !mDocument.FileData.Debug.EnableTestSignal.Value)
            {
                return;
            }

            mProgressBarWindow.Stage = "Обновление конфигурации";
            if (!mDocument.IsAvailableUpdateConfig(false, false))
            {
                throw new Exception("Невозможно отправить конфигурацию!");
            }
            mDocument.FileData.Debug.IsPrint = true;
            mDocument.FileData.Debug.EnableAllPermMFT.Value = true;
            mDocument.FileData.Debug.EnableTestSignal.Value = false;
            mDocument.ConfigText = mDocument.FileData.WriteData();
            Singleton.Instance.DeviceWindow.UploadSetupFile(mDocument, mDocument.ConfigText, false);
            // 35000 / 100 gives 350 ms per step, so the poll lasts at most about 35 s and then
            // simply falls through.
            int delay = mSetupDelay / mPBMaxValue;
            for (int i = 0; i < mPBMaxValue; i++)
            {
                if (!mDocument.ConnectionTerminal.IsEditInVALMELIX)
                {
                    // Once the flag clears, a zero result ends the wait successfully and any other
                    // value fails the test.
                    if ((ushort)mDocument.ConnectionTerminal.IdZone.Result == 0)
                    {
                        break;
                    }
                    throw new Exception("Error upload config!");
                }
                ReportProgressAndCancel(i);
                Thread.Sleep(delay);
            }
        }

        /// <summary>
        /// Copies the template .cfg and then the .dat from the test folder into the device's test
        /// folder, and throws naming whichever file did not upload.
        /// </summary>
        private void UploadComtrade(TreeForComtrade test)
        {
            mProgressBarWindow.Stage = "Отправка файла Comtrade";
            string fileName = test.FileName + ".cfg";
            string path = Path.Combine(test.FullPath, fileName);
            if (!mModbus.UploadFile(path, Path.Combine(mOscTestFolderName, fileName)))
            {
                throw new Exception("Error upload " + fileName + "!");
            }
            fileName = test.FileName + ".dat";
            path = Path.Combine(test.FullPath, fileName);
            if (!mModbus.UploadFile(path, Path.Combine(mOscTestFolderName, fileName)))
            {
                throw new Exception("Error upload " + fileName + "!");
            }
        }
        
        /// <summary>
        /// Loads the test's .apscfg, read as code page 1251, into the document, forces the debug
        /// test settings on, and uploads the result with the same 350 ms polling as
        /// UpdateConfigFirst.
        /// </summary>
        private void UpdateConfig(TreeForComtrade test)
        {
            mProgressBarWindow.Stage = "Обновление конфигурации";
            string fileName = test.FileName + ".apscfg";
            string path = Path.Combine(test.FullPath, fileName);

            if (!mDocument.IsAvailableUpdateConfig(false, false))
            {
                throw new Exception("Невозможно отправить конфигурацию!");
            }
            mDocument.OpenFileFromString(File.ReadAllText(path, Encoding.GetEncoding(1251)));
            int epoch = mDocument.ConnectionTerminal.IdZone.Epoch;
            // The terminal number is set to one more than the device's current epoch value.
            mDocument.FileData.Config.TerminalNumber.Value = epoch + 1;
            mDocument.FileData.Debug.IsPrint = true;
            mDocument.FileData.Debug.EnableTestSignal.Value = true;
            mDocument.FileData.Debug.EnableAnalogTest.Value = true;
            mDocument.FileData.Debug.AnalogTestType.Value = 3;
            mDocument.FileData.Debug.EnableDiscreteInTest.Value = true;
            mDocument.FileData.Debug.DiscreteInTestType.Value = 2;
            mDocument.FileData.Debug.EnableAllPermMFT.Value = true;
            // Clears inversion and trigger/return settings on every discrete input before the
            // configuration is written.
            foreach (DiscreteInItem item in mDocument.FileData.DiscreteIn.ItemList)
            {
                item.Inversion = false;
                item.TriggerDi = 0;
                item.ReturnDi = 0;
            }
            mDocument.ConfigText = mDocument.FileData.WriteData();
            Singleton.Instance.DeviceWindow.UploadSetupFile(mDocument, mDocument.ConfigText, false);
            int delay = mSetupDelay / mPBMaxValue;
            for (int i = 0; i < mPBMaxValue; i++)
            {
                if (!mDocument.ConnectionTerminal.IsEditInVALMELIX)
                {
                    if ((ushort)mDocument.ConnectionTerminal.IdZone.Result == 0)
                    {
                        break;
                    }
                    throw new Exception("Error upload config!");
                }
                ReportProgressAndCancel(i);
                Thread.Sleep(delay);
            }
        }

        /// <summary>
        /// Waits 1.2 times the test duration in 100 steps; for a 2000 ms test each step sleeps 24
        /// ms, so the total is 2400 ms, with cancellation checked at every step.
        /// </summary>
        private void WaitOscDuration()
        {
            mProgressBarWindow.Stage = "Ожидание записи осциллограммы";
            double delay = (mTestDuration * 1.2) / mPBMaxValue;
            for (int i = 0; i < mPBMaxValue; i++)
            {
                ReportProgressAndCancel(i);
                Thread.Sleep((int)delay);
            }
        }

        /// <summary>
        /// Takes the newest oscillogram on the device as the recording of this test, downloads its
        /// .dat and .cfg into the temp folder, and requires its .dat to match the template byte for
        /// byte.
        /// </summary>
        private void CompareOsc(TreeForComtrade test)
        {
            mProgressBarWindow.Stage = "Сравнение осциллограмм";
            List<FileDirectoryInfo> dir = new List<FileDirectoryInfo>();
            bool result = mModbus.GetDirectoryContent(mOscFolderName, dir);
            if (!result)
            {
                throw new Exception("Ошибка скачивания списка осциллограмм!");
            }
            string fileName = test.FileName + ".dat";
            byte[] templateBytes;
            using (FileStream file = File.OpenRead(Path.Combine(test.FullPath, fileName)))
            {
                templateBytes = new byte[file.Length];
                file.Read(templateBytes, 0, (int)file.Length);
            }

            dir.Sort(FileDirectoryInfo.SortByDateDesc);
            // First throws on an empty listing; that exception is caught in Worker_DoWork and the
            // test is recorded as failed.
            string newOscName = dir.First().Name;
            test.Report.Add(newOscName);

            string newOscPath = Path.Combine(mDocument.ConnectionTerminal.PathToTempData, mOscFolderName, newOscName);
            result = mModbus.DownloadFile(Path.Combine(mOscFolderName, newOscName + ".dat"), newOscPath
                + ".dat");
            if (!result)
            {
                throw new Exception($"Ошибка скачивания файла {newOscName}!");
            }
            result = mModbus.DownloadFile(Path.Combine(mOscFolderName, newOscName + ".cfg"), newOscPath
                + ".cfg");
            if (!result)
            {
                throw new Exception($"Ошибка скачивания файла {newOscName}!");
            }
            // Stored before the comparison so that the recorded oscillogram can be opened even
            // when the comparison fails.
            test.NewOscFileName = newOscName;
            byte[] newOsc = File.ReadAllBytes(newOscPath + ".dat");
            double sampleSize;
            if (templateBytes.Length != newOsc.Length)
            {
                throw new Exception("Размеры файлов не соответствуют!");
            }
            // Sample boundaries are floored from a fractional size: 10 bytes over 4 samples gives
            // 2.5, so the ranges are 0-2, 2-5, 5-7 and 7-10, which covers every byte once; 8000
            // bytes over 2000 samples gives 4 bytes per sample.
            sampleSize = templateBytes.Length / mSampleCount;
            for (int i = 0; i < mSampleCount; i++)
            {
                int start = (int)(i * sampleSize);
                int end = (int)((i + 1) * sampleSize);
                ArraySegment<byte> templateSample = new ArraySegment<byte>(templateBytes, start, end - start);
                ArraySegment<byte> newSample = new ArraySegment<byte>(newOsc, start, end - start);
                if (!System.Linq.Enumerable.SequenceEqual(templateSample, newSample))
                {
                    // The message reports the 1-based index of the first sample that differs.
                    throw new Exception($"Выборка {i+1} не соответствует!");
                }
            }
        }

        /// <summary>
        /// Runs the selected tests once and then cancels itself so the outer loop ends; the loop
        /// also waits until StartTesting has created the progress window, because the chain steps
        /// write to it.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (!mWorker.CancellationPending)
            {
                if (mProgressBarWindow == null)
                {
                    Thread.Sleep(mPBMaxValue);
                    continue;
                }
                foreach (TreeForComtrade test in SelectedTestsList)
                {
                    if (mWorker.CancellationPending)
                    {
                        break;
                    }
                    // Tests that fail CheckValid are skipped silently and keep the NotTested
                    // result set by ClearReport.
                    test.IsValid = test.CheckValid();
                    if (test.IsValid)
                    {
                        TerminalText += test.TestName + Environment.NewLine;
                        try
                        {

                            ReportProgressAndCancel(0);
                            // This step must run first, since it sets the duration and sample
                            // count that WaitOscDuration and CompareOsc use.
                            CalculateTestDuration(test);

                            ReportProgressAndCancel(0);
                            UpdateConfigFirst();

                            ReportProgressAndCancel(0);
                            UploadComtrade(test);

                            ReportProgressAndCancel(0);
                            UpdateConfig(test);

                            ReportProgressAndCancel(0);
                            WaitOscDuration();

                            ReportProgressAndCancel(0);
                            CompareOsc(test);

                            test.Result = ComtradeTestResult.Ok;
                            test.Report.Add("Файл соответствует!");
                        }
                        catch (Exception exception)
                        {                            
                            test.Result = ComtradeTestResult.Fail;
                            test.Report.Add(exception.Message);
                        }
                        if (test.Result == ComtradeTestResult.Fail)
                        {
                            TerminalText += "FAIL" + Environment.NewLine + Environment.NewLine;
                        }
                        else
                        {
                            TerminalText += "OK" + Environment.NewLine + Environment.NewLine;
                        }
                    }
                }
                // The summary is written even after a cancel, and tests that were not run count in
                // All but not in OK or FAIL.
                int okCount = SelectedTestsList.Count(g => g.Result == ComtradeTestResult.Ok);
                int failCount = SelectedTestsList.Count(g => g.Result == ComtradeTestResult.Fail);
                TerminalText += $"All: {SelectedTestsList.Count}, OK: {okCount}, FAIL {failCount}";
                mWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Called between and inside the chain steps so that a cancel request stops the current
        /// test at the next checkpoint with an exception.
        /// </summary>
        private void ReportProgressAndCancel(int percentProgress)
        {
            mWorker.ReportProgress(percentProgress);
            if (mWorker.CancellationPending)
            {
                throw new Exception("Тест прерван!");
            }
        }

        private void ActionCancel()
        {
            mWorker.CancelAsync();
        }

        /// <summary>
        /// Detaches the per-run handlers and closes the progress window, which ends the ShowDialog
        /// call in StartTesting.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            mWorker.RunWorkerCompleted -= Worker_RunWorkerCompleted;
            mWorker.DoWork -= Worker_DoWork;
            mWorker.ProgressChanged -= Worker_ProgressChanged;
            mProgressBarWindow.ActionCancel -= ActionCancel;
            mProgressBarWindow.Close();
            RaisePropertyChanged(nameof(StartIsEnabled));
        }

        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            mProgressBarWindow?.UpdateProgress(e.ProgressPercentage);
        }

        /// <summary>
        /// Opens a folder picker at the current tests folder; choosing a folder saves it and
        /// rebuilds the tree.
        /// </summary>
        public void ChangeTestFolder()
        {
            using (CommonOpenFileDialog dialog = new CommonOpenFileDialog())
            {
                dialog.InitialDirectory = TestsFolder;
                dialog.IsFolderPicker = true;
                if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
                {
                    TestsFolder = dialog.FileName;
                    UpdateTestsList();
                }
            }
        }

        /// <summary>
        /// Reads the .cfg with its lines reversed: the first line's third field is the revision,
        /// and the rate line is taken 4 lines from the end, or 6 for revision 2013, with the sample
        /// rate in its first field and the sample count in its second.
        /// </summary>
        private void CalculateTestDuration(TreeForComtrade test)
        {
            string fileName = test.FileName + ".cfg";
            string path = Path.Combine(test.FullPath, fileName);
            string[] cfgFile = File.ReadAllLines(path).Reverse().ToArray();
            int revision;
            if (!int.TryParse(cfgFile.Last().Split(',')[2].Trim(), out revision))
            {
                throw new Exception("Comtrade file error!");
            }
            var sampleRateStrArray = cfgFile[revision == 2013 ? 6 : 4].Split(',');
            double sampleRate;
            if (!(double.TryParse(sampleRateStrArray[0].Trim(), out sampleRate)
                && double.TryParse(sampleRateStrArray[1].Trim(), out mSampleCount)))
            {
                throw new Exception("Comtrade file error!");
            }
            // Duration in milliseconds is the sample period times the count; 1000 samples/s with
            // 2000 samples gives 2000 ms.
            mTestDuration = (1 / sampleRate) * mSampleCount * 1000;
        }
        
        /// <summary>
        /// Opens an existing tests folder in the shell; otherwise it prompts for the default folder
        /// and rebuilds the tree.
        /// </summary>
        public void OpenTestFolder()
        {
            if (Directory.Exists(TestsFolder))
            {
                Process.Start(new ProcessStartInfo(TestsFolder) { UseShellExecute = true });
            }
            else
            {
                CheckSettingsFolderExists(TestsFolder);
                UpdateTestsList();
            }
        }

        /// <summary>
        /// The worker is started before the progress window exists; DoWork idles until
        /// mProgressBarWindow is set, and ShowDialog blocks this call until
        /// Worker_RunWorkerCompleted closes the window.
        /// </summary>
        public void StartTesting()
        {
            if (SelectedTestsList.Count == 0)
            {
                return;
            }

            ResultText = string.Empty;
            TerminalText = string.Empty;
            ClearReport(TestsList);
            mWorker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            mWorker.DoWork += Worker_DoWork;
            mWorker.ProgressChanged += Worker_ProgressChanged;
            mWorker.RunWorkerAsync();
            RaisePropertyChanged(nameof(StartIsEnabled));

            mProgressBarWindow = new ProgressBarWindow(mPBMaxValue, AppText.ComtradeTestInProgressText);
            mProgressBarWindow.Owner = mWindow;
            mProgressBarWindow.ActionCancel += ActionCancel;
            mProgressBarWindow.ShowDialog();
        }

        /// <summary>
        /// Detaches the run handlers and requests cancellation; with the completed handler gone,
        /// this method does not close the progress window.
        /// </summary>
        public void StopTesting()
        {
            mWorker.RunWorkerCompleted -= Worker_RunWorkerCompleted;
            mWorker.DoWork -= Worker_DoWork;
            mWorker.ProgressChanged -= Worker_ProgressChanged;
            mWorker.CancelAsync();
        }

        /// <summary>
        /// If the folder is missing, the user may accept creating the default folder under app
        /// data; answering No leaves TestsFolder unchanged.
        /// </summary>
        private void CheckSettingsFolderExists(string path)
        {
            if (!Directory.Exists(path))
            {
                if (MessageBox.Show(string.Join(Environment.NewLine, mAppText.MissingFolderText,
                    mAppText.SelectDefaultFolderText), mAppText.CaptionErrorMessageText, 
                    MessageBoxButton.YesNo, MessageBoxImage.Error) == MessageBoxResult.Yes)
                {
                    string newPath = Path.Combine(Singleton.Instance.PathToAppData,
                        Resources.ComtradeTestsFolderName);
                    Directory.CreateDirectory(newPath);
                    TestsFolder = newPath;
                }
            }
            else
            {
                TestsFolder = path;
            }
        }

        /// <summary>
        /// Relies on SelectedTest being non-null, which the bound OpenTestOscButtonIsEnabled
        /// ensures; a missing .cfg is ignored.
        /// </summary>
        public void OpenTestOsc()
        {
            TreeForComtrade test = SelectedTest;
            string fileName = test.FileName + ".cfg";
            string path = Path.Combine(test.FullPath, fileName);
            if (File.Exists(path))
            {
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
        }

        /// <summary>
        /// Opens the .cfg that CompareOsc downloaded into the temp oscillogram folder, and does
        /// nothing if that file is absent.
        /// </summary>
        public void OpenNewOsc()
        {
            string fileName = SelectedTest.NewOscFileName + ".cfg";
            string path = Path.Combine(mDocument.ConnectionTerminal.PathToTempData, mOscFolderName, fileName);
            if (File.Exists(path))
            {
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
        }

        /// <summary>
        /// Hands the test's .apscfg path to the device window without checking that the file
        /// exists.
        /// </summary>
        public void OpenTestCfg()
        {
            TreeForComtrade test = SelectedTest;
            string fileName = test.FileName + ".apscfg";
            string path = Path.Combine(test.FullPath, fileName);

            Singleton.Instance.DeviceWindow.OpenFile(path);
        }
    }
}
