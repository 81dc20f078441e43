/*
 * Tracks a shared logged-in user name and ends the session after 15 minutes without input.
 * CheckUserIsLogged shows a modal login form when no name is set; if a name is set afterwards, it
 * starts an idle timer and raises AuthorizationEvent. Each cursor query from the input manager
 * restarts the countdown. When the timer fires, a message appears and LogOut clears the name,
 * raises the event and stops the timer.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace TestingBoards.Other
{
    public class AuthorizationManager
    {
        private const int mSessionTimeOut = 15;
        private DispatcherTimer mDispatcherTimer;
        /// <summary>
        /// Shared by all instances, and null means no session.
        /// </summary>
        public static string UserName;

        public static EventHandler AuthorizationEvent { get; set; }

        public bool CheckUserIsLogged()
        {
            if (UserName == null)
            {
                // ShowDialog blocks until the form closes, so the check below sees any name set
                // meanwhile.
                OpenLoginForm();
            }

            if (UserName != null)
            {
                StartCheckAppIdle();
                AuthorizationEvent?.Invoke(this, EventArgs.Empty);
            }


            return UserName != null;
        }

        public void LogOut()
        {
            UserName = null;
            AuthorizationEvent?.Invoke(this, EventArgs.Empty);
            StopCheckAppIdle();
        }

        private void InitTimer()
        {
            mDispatcherTimer = new DispatcherTimer(DispatcherPriority.ApplicationIdle, Application.Current.Dispatcher);
            SetTimerInterval();
        }

        private void SetTimerInterval()
        {
            mDispatcherTimer.Interval = TimeSpan.FromMinutes(mSessionTimeOut);
        }

        private void StartCheckAppIdle()
        {
            // Unhooks any earlier timer and input handler first, so repeated logins don't stack
            // Tick or input subscriptions.
            StopCheckAppIdle();
            InitTimer();
            mDispatcherTimer.Tick += Timer_Tick;
            mDispatcherTimer.Start();

            System.Windows.Input.InputManager.Current.PostProcessInput += new System.Windows.Input.ProcessInputEventHandler(Current_PostProcessInput);
        }

        private void Current_PostProcessInput(object sender, System.Windows.Input.ProcessInputEventArgs e)
        {
            var inputEvent = e.StagingItem.Input as System.Windows.Input.QueryCursorEventArgs;
            if (inputEvent != null)
            {
                // Assigning Interval to a running DispatcherTimer restarts its countdown, so mouse
                // activity postpones expiry.
                SetTimerInterval();
            }
        }

       
        private void Timer_Tick(object sender, EventArgs e)
        {
            MessageBox.Show("Сессия была прервана, так как истекло время бездействия!");
            LogOut();
        }

        private void StopCheckAppIdle()
        {
            if (mDispatcherTimer == null)
                return;
            mDispatcherTimer.Stop();
            mDispatcherTimer.Tick -= Timer_Tick;
            // A fresh delegate still unsubscribes, because delegate equality compares target and
            // method.
            System.Windows.Input.InputManager.Current.PostProcessInput -= new System.Windows.Input.ProcessInputEventHandler(Current_PostProcessInput);
        }

        private void OpenLoginForm()
        {
            LoginForm loginForm = new LoginForm()
            {
                Owner = Application.Current.MainWindow,
                Title = "Авторизация",
                WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner
            };
            loginForm.ShowDialog();
        }

    }
}
