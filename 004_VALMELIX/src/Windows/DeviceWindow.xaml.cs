/*
 * Main ribbon window code-behind that turns button clicks, file drops and window lifecycle events
 * into calls on a DeviceWindowViewModel. The view model is cached in mDataContext whenever
 * DataContext changes, and nearly every handler uses a null-conditional call, so clicks made
 * before a view model is set do nothing. Closing is vetoed when the view model's CloseWindow
 * returns false. A few handlers do more local work: the About dialog saves settings and re-runs
 * the update check when the update flag changes, and label printing first settles unsaved LED
 * edits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels;

namespace VALMELIX.Windows
{
    public partial class DeviceWindowControl : Window
    {
        /// <summary>
        /// Set only by DeviceWindow_DataContextChanged; it is null whenever DataContext is not a
        /// DeviceWindowViewModel.
        /// </summary>
        private DeviceWindowViewModel mDataContext;

        public DeviceWindowControl()
        {
            this.InitializeComponent();

            // Enables the OnDrop override below, which opens the dropped files.
            this.AllowDrop = true;
        }

        protected override void OnDrop(DragEventArgs e)
        {
            // Only file-list drops are handled; text or other formats are ignored.
            if (e.Data.GetFormats().Contains(DataFormats.FileDrop))
            {
                if (e.Data.GetData(DataFormats.FileDrop) is string[] paths)
                {
                    // A drop of more than ten files is ignored as a whole rather than truncated:
                    // 11 files opens none, while 3 files opens each one in order.
                    if (paths.Length <= 10)
                    {
                        foreach (string path in paths)
                        {
                            // Passes the dropped path, whereas the Open button passes null to
                            // OpenFile.
                            this.mDataContext?.OpenFile(path);
                        }
                    }
                }
            }
        }
        
        private void DeviceWindow_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as DeviceWindowViewModel;
        }
        
        private void DeviceWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs the update check once the window has loaded.
            this.mDataContext?.CheckUpdateValmelix();
        }

        private void DeviceWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.mDataContext != null)
            {
                // CloseWindow returning false cancels the close and keeps the window open; with no
                // view model the window simply closes.
                if (!this.mDataContext.CloseWindow())
    	        {
    	            e.Cancel = true;
    	        }
            }
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        
        private void MainCharacteristicsButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowMainCharacteristicsWindow();
        }
        
        private void TerminalDefaultButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ResetToDefaultSetting();
        }
        
        private void ProtectionsButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowProtectionsWindow();
        }
        
        private void LogicalEquationsButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowLogicalEquationsWindow();
        }

        private void FileNewFabtButton_Click(object sender, RoutedEventArgs e)
        {
            // The New buttons differ only in the ApplicationTypeEnum value they pass to NewFile.
            this.mDataContext?.NewFile(ApplicationTypeEnum.Fabt);
        }

        private void FileNewRpaButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.NewFile(ApplicationTypeEnum.Rpa);
        }
        
        private void FileNewAbtButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.NewFile(ApplicationTypeEnum.Abt);
        }

        private void OpenFileButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.OpenFile(null);
        }

        private void SaveFileButton_Click(object sender, RoutedEventArgs e)
        {
            // The flag separates a plain save (false) from Save As (true).
            this.mDataContext?.SaveFile(false);
        }

        private void SaveFileAsButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.SaveFile(true);
        }
        
        private void OscilSettingsButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowOscilSettingsWindow();
        }
        
        private void ControlMatrixButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowControlMatrixWindow();
        }
        
        private void DiagnosticButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowDiagnosticWindow();
        }
        
        private void CalibrationFactorButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowCalibrationFactorWindow();
        }
        
        private void ConnectButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.Connect(this);
        }

        private void MeasuringButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowMeasuringWindow();
        }

        private void SettingConnectButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowSettingConnect();
        }
        
        private void EventRecorderButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowEventRecorder();
        }
        
        private void SettingDisplayButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowSettingDisplay();
        }

        private void UpdateTerminal_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.UpdateTerminalFirmware(null, true);
        }

        private void PrintConfiguration_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.PrintConfiguration();
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            if (this.mDataContext != null)
            {
                
                // The About window is created and bound here rather than through the device view
                // model, with this window as owner so that ShowDialog is modal to it.
                var aboutWindow = new AboutWindow { Owner = this };
                var dataContext = new AboutWindowViewModel(aboutWindow);
                aboutWindow.DataContext = dataContext;

                var userSettings = Singleton.Instance.Settings;
                // The update-check setting is captured before the modal dialog so that a change
                // made inside it can be detected afterwards.
                bool oldCheckUpdate = userSettings.CheckAppUpdates;
                
                aboutWindow.ShowDialog();

                // Settings are saved and the update check re-run only when the flag actually
                // changed; toggling it on and back off inside the dialog leaves nothing to do.
                if (oldCheckUpdate != userSettings.CheckAppUpdates)
                {
                    userSettings.Save();
                    this.mDataContext?.CheckUpdateValmelix();
                }
            }
        }

        private void StartOscilloscopeButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.StartOscilloscope();
        }

        private void ResetButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ResetSignals();
        }

        private void VectorDiagramButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowVectorDiagram();
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            // Opens Help.chm from the application's base directory through the shell, so its
            // associated viewer is used; any exception from starting it is swallowed and the click
            // then has no visible effect.
            try
            {
                // Open help file
                Process.Start(new ProcessStartInfo(Path.Combine(AppContext.BaseDirectory, "Help.chm")) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        private void PrintLabelButton_Click(object sender, RoutedEventArgs e)
        {
            // Returns early both when there is no view model and when no document is active, since
            // the null-conditional yields null in either case.
            if (this.mDataContext?.ActiveDocument == null)
            {
                return;
            }
            // If the LED editor is the current view and has unsaved changes, SaveFixChange(false)
            // resolves them first, and a Cancel result stops printing.
            if (this.mDataContext.ActiveDocument.CurrentViewModel is EditLedViewModel vm)
            {
                if (vm.IsChanged)
                {
                    if (vm.SaveFixChange(false) == MessageBoxResult.Cancel)
                    {
                        return;
                    }        
                }
            }

            // Labels are built from the active document's LED item list and the view model's
            // AppText.
            PrintUtils.PrintLabel(this.mDataContext.ActiveDocument.FileData.Led.ItemList, this.mDataContext.AppText);
        }

        private void OscListButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowOscListWindow();
        }
        
        private void LogListButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowLogListWindow();
        }

        private void ComtradeTestButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowComtradeTestWindow();
        }

        private void RibbonMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (sender is RibbonMenuItem ribbonItem)
            {
                // Ribbon menu items carry a ConnectionTerminal as their Header, and its Document
                // is passed to UploadSetupFileToDocument; items with any other header are ignored.
                if (ribbonItem.Header is ConnectionTerminal terminal)
                {
                    this.mDataContext?.UploadSetupFileToDocument(terminal.Document);
                }
            }
        }

        private void FileManagerButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowFileManagerWindow();
        }

        private void MAUnloadButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.UnloadXLSX();
        }
        
        private void PSIEditorButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowPSIEditor();
        }
        
        private void ShowEditLedButton_Click(object sender, RoutedEventArgs e)
        {
            this.mDataContext?.ShowEditLed();
        }

        private void PrintTypeButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void PrintAllButton_Click(object sender, RoutedEventArgs e)
        {
        }

        private void PrintThresholdReportButton_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
