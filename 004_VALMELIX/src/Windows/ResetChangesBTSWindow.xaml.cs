using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels;

namespace VALMELIX.Windows {
    /// <summary>
    /// Interaction logic for ResetChangesBTSWindow.xaml
    /// </summary>
    public partial class ResetChangesBTSWindow : Window {

        /// <summary>
        /// Initializes a new instance of the <see cref="ResetChangesBTSWindow"/> class.
        /// </summary>
        public ResetChangesBTSWindow()
        {
            InitializeComponent();
            Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);
        }

        /// <summary>
        /// Handles the <see cref="Button.Click"/> event of the Reset button control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void Reset_Click(object sender, RoutedEventArgs e)
        {
            if (DataContext is ResetChangesBTSWindowViewModel viewModel)
            {
                viewModel.Reset();
            }
        }
    }
}
