/*
 * Code-behind for a password panel whose Enter, Change and Reset buttons call the matching
 * PasswordViewModel methods. Its input handlers restrict typed text to digits and block the space
 * key.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;
using VALMELIX.ViewModels.MainCharacteristics;

namespace VALMELIX.Controls.MainCharacteristics
{
    /// <summary>
    /// Логика взаимодействия для PasswordControl.xaml
    /// </summary>
    public partial class PasswordControl : UserControl
    {
        private PasswordViewModel mDataContext;
        public PasswordControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The field is null when the DataContext is not a PasswordViewModel, and then all
            // three button handlers do nothing.
            mDataContext = DataContext as PasswordViewModel;
        }

        private void Enter_OnClick(object sender, RoutedEventArgs e)
        {
           mDataContext?.EnterPassword();
        }

        private void Change_OnClick(object sender, RoutedEventArgs e)
        {
            mDataContext?.ChangePassword();
        }

        private void Reset_OnClick(object sender, RoutedEventArgs e)
        {
            mDataContext?.ResetPassword();
        }

        private void UIElement_OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            Regex regex = new Regex("[^0-9]+");
            // The pattern matches any run of characters other than 0–9. Typing "a" is therefore
            // rejected, while "7" passes through.
            e.Handled = regex.IsMatch(e.Text);
        }

        private void UIElement_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Space is blocked here as well, because a space keypress is not caught by the digit
            // filter on text input.
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
            
        }
    }
}
