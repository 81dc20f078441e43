/*
 * Hosts a download view model passed to the constructor, centres on its owner, and runs the view
 * model's stop-download command as the window closes.
 */
using System.Windows;
using VALMELIX.ViewModels;

namespace VALMELIX.Windows
{
    public partial class DataDownloaderWindow : Window
    {
        public DataDownloaderWindow(DataDownloaderViewModel vm)
        {
            this.InitializeComponent();

            this.DataContext = vm;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }

        private void DataDownloaderWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var vm = this.DataContext as DataDownloaderViewModel;
            vm.StopDownloadCommand.Execute(null);
        }
    }
}
