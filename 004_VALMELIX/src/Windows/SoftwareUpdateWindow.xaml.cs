/*
 * Forwards the Skip and Install buttons to the SoftwareUpdateViewModel held as DataContext. The
 * reference is cached each time DataContext changes, so the buttons act on the current view model.
 * A DataContext of any other type leaves the cache null.
 */
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels;

namespace VALMELIX.Windows
{
    /// <summary>
    /// Lógica de interacción para SoftwareUpdateWindow.xaml
    /// </summary>
    public partial class SoftwareUpdateWindow
    {
        private SoftwareUpdateViewModel mDataContext;

        public SoftwareUpdateWindow()
        {
            InitializeComponent();
        }

        private void SkipThisVersion_OnClick(object sender, RoutedEventArgs e)
        {
            mDataContext.SkipVersion();
        }

        private void SoftwareUpdateWindow_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = DataContext as SoftwareUpdateViewModel;
        }

        private void InstallUpdate_OnClick(object sender, RoutedEventArgs e)
        {
            mDataContext.InstallUpdate();
        }
    }
}
