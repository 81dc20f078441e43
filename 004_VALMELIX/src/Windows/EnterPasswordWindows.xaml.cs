/*
 * Code-behind for the password window: it limits input to digits and rejects the space key. On
 * Enter it copies the box's password into the view model and closes with DialogResult true only if
 * validation succeeds.
 */
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.ViewModels;

namespace VALMELIX.Windows
{
    /// <summary>
    /// Interaction logic for EnterPasswordWindows.xaml
    /// </summary>
    public partial class EnterPasswordWindows : Window
    {
        public EnterPasswordWindows() => InitializeComponent();

        private void UIElement_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            Regex regex = new Regex("[^0-9]+");
            // Any non-digit in the composed text rejects the whole input: "1a" is blocked and "12"
            // passes.
            e.Handled = regex.IsMatch(e.Text);
        }

        private void UIElement_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
                e.Handled = true;
        }

        private void Enter_OnClick(object sender, RoutedEventArgs e)
        {
            if (!(DataContext is EnterPasswordWindowsViewModel viewModel))
                return;
            // The password is copied by hand because PasswordBox.Password is not a dependency
            // property and cannot be bound.
            viewModel.Password = Box.Password;
            if (viewModel.PasswordValidate())
                DialogResult = true;
        }
    }
}
