/*
 * Login dialog that passes the selected user and the typed password to its view model, then closes
 * once a user name has been recorded.
 */
using System.Windows;

namespace TestingBoards
{
    public partial class LoginForm : Window
    {
        LoginFormViewModel mDataContext;
        public LoginForm()
        {
            // The DataContext is set before InitializeComponent so the bindings find the user list
            // when the controls are built.
            DataContext = new LoginFormViewModel();
            mDataContext = DataContext as LoginFormViewModel;
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            var login = LoginComboBox.SelectedItem != null ? LoginComboBox.SelectedItem.ToString() : "";
            var password = PasswordBox.Password;
            mDataContext.Authorization(login, password);

            if (Other.AuthorizationManager.UserName != null)
                this.Close();
        }
    }
}
