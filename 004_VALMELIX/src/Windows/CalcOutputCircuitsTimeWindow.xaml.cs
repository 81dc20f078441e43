/*
 * Window that takes the active window as its owner and runs the view model's Calculate when its
 * button is clicked.
 */
using VALMELIX.ViewModels;
using System.Linq;
using System.Windows;

namespace VALMELIX.Windows
{
    public partial class CalcOutputCircuitsTimeWindow : Window
    {
        public CalcOutputCircuitsTimeWindow()
        {
            InitializeComponent();
            // Owner stays null when no window is active.
            Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);
        }

        private void Calculate_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as CalcOutputCircuitsTimeWindowViewModel)?.Calculate();
        }
    }
}
