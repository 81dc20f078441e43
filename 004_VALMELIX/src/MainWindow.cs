/*
 * Main window code-behind that forwards each menu and button action to
 * MainWindowViewModel.ShowDeviceWindow, passing a file action, an application type and an optional
 * file name. The constructor builds the view model and makes it the DataContext. Both the
 * constructor's failure path and Window_Closed release the model's resources and disconnect the
 * Modbus link of each open document, before the error is logged or the application shuts down.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using VALMELIX.Configuration;
using VALMELIX.ViewModels;

namespace VALMELIX
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        readonly MainWindowViewModel mModel;

        public MainWindow()
        {
            try
            {

                InitializeComponent();

                mModel = new MainWindowViewModel(this);
                DataContext = mModel;
                // Lets the operating system choose the TLS protocol version for later web
                // requests; this is skipped if an earlier line throws.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.SystemDefault;
            }
            catch (Exception ex)
            {
                // mModel is still null if InitializeComponent or the view model constructor threw,
                // hence the null-conditional calls.
                mModel?.FreeResources();
                if (mModel?.DeviceWindow != null)
                {
                    foreach (var document in mModel.DeviceWindow.OpenDocuments)
                    {
                        document.ConnectionTerminal?.Modbus.Disconnect();
                    }
                }
                Helpers.Utils.WriteErrorToFile(ex);
                MessageBox.Show(ex.Message);
            }
        }
        
        /// <summary>
        /// Событие открытия файла в окне проводника
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        public bool OpenFile(string fileName)
        {
            // Opens the given file with the application type left Undefined, and returns the bool
            // from ShowDeviceWindow to the caller.
            return mModel.ShowDeviceWindow(DoWithFile.Open, ApplicationTypeEnum.Undefined, fileName);
        }

        private void FileNewFabt(object sender, RoutedEventArgs e)
        {
            // The new-file handlers pass no file name and a fixed application type, one for each
            // device kind.
            mModel.ShowDeviceWindow(DoWithFile.New, ApplicationTypeEnum.Fabt, null);
        }

        private void FileNewAbt(object sender, RoutedEventArgs e)
        {
            mModel.ShowDeviceWindow(DoWithFile.New, ApplicationTypeEnum.Abt, null);
        }

        private void FileNewRpa(object sender, RoutedEventArgs e)
        {
            mModel.ShowDeviceWindow(DoWithFile.New, ApplicationTypeEnum.Rpa, null);
        }

        private void OpenFile(object sender, RoutedEventArgs e)
        {
            mModel.ShowDeviceWindow(DoWithFile.Open, ApplicationTypeEnum.Undefined, null);
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            mModel.FreeResources();
            // Connections are closed before Shutdown so that no Modbus link outlives the
            // application.
            if (mModel.DeviceWindow?.OpenDocuments != null)
            {
                foreach (var document in mModel.DeviceWindow.OpenDocuments)
                {
                    document.ConnectionTerminal?.Modbus.Disconnect();
                }
            }
            Application.Current.Shutdown();
        }

        private void ButtonConnect_OnClick(object sender, RoutedEventArgs e)
        {
            mModel.ShowDeviceWindow(DoWithFile.Connect, ApplicationTypeEnum.Undefined, null);
        }

        private void GoToSite_OnClick(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start(new ProcessStartInfo("https://vendor.example") { UseShellExecute = true });
        }
    }
}
