/*
 * View model for the login dialog: it loads the user names of one fixed group through
 * Extension1CHelper, checks a login and password through the same helper, and stores the accepted
 * name in AuthorizationManager.UserName.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.Helpers;
using System.Collections.ObjectModel;
using System.Windows;
using TestingBoards.Other;

namespace TestingBoards
{
    public class LoginFormViewModel : ViewModelBase
    {
        public ObservableCollection<string> UsersList { get; set; } = new ObservableCollection<string>();
        

        public LoginFormViewModel()
        {
            FillUsersList();
        }

        private void FillUsersList()
        {
            // Clearing first means a null result from GetUserList leaves an empty list rather than
            // stale names.
            UsersList.Clear();
            var list = Extension1CHelper.GetUserList("Релейщики");
            if (list == null)
                return;

            foreach (var item in list)
            {
                UsersList.Add(item);
            }
        }

        public void Authorization(string login, string password)
        {
            // Checks run in order: a user is selected, the password is not empty, then the
            // database lookup. Each failure shows one message and leaves UserName unchanged.
            if (login.Length > 0)
            {
                if (password.Length > 0)
                {
                    if (Extension1CHelper.AuthorizationInDB(login, password))
                    {
                        AuthorizationManager.UserName = login;
                    }
                    else
                    {
                        MessageBox.Show("Пользователь не найден!");
                    }
                }
                else
                {
                    MessageBox.Show("Введите пароль!");
                }

            }
            else
            {
                MessageBox.Show("Выберите пользователя!");
            }
        }
    }
}
