/*
 * Code-behind for a message-editing dialog that parents itself to the currently active window and
 * forwards its Default and Clear buttons to the view model.
 */
using System.Linq;
using System.Windows;
using VALMELIX.ViewModels;

namespace VALMELIX.Windows
{
    public partial class EditMessageWindow : Window
    {
        public EditMessageWindow()
        {
            InitializeComponent();
            
            this.Owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);
        }
        
        /// <summary>
        /// Does nothing when DataContext is not an EditMessageWindowViewModel.
        /// </summary>
        private void Default_OnClick(object sender, RoutedEventArgs e)
        {
            (this.DataContext as EditMessageWindowViewModel)?.SetDefaultValue();
        }

        private void Clear_OnClick(object sender, RoutedEventArgs e)
        {
            (this.DataContext as EditMessageWindowViewModel)?.Clear();
        }
    }
}
