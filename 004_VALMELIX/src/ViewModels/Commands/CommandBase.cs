using System;
using System.Windows.Input;

namespace VALMELIX.ViewModels.Commands
{
    public abstract class CommandBase : ICommand
    {
        #region Public Events
        // we have a handler (delegate):
        private EventHandler mRaiseCanExecuteChanged;

        public event EventHandler CanExecuteChanged
        {
            add
            { // subscribe request from outside:
                // keeps the handler for explicit notifications:
                mRaiseCanExecuteChanged += value;
                // also lets the CommandManager notify the handler
                // when the command state may have changed:
                CommandManager.RequerySuggested += value;
            }

            remove
            { // unregister request from outside:
                // unsubscribes the handler
                mRaiseCanExecuteChanged -= value;
                // unsubscribe from UI manager
                CommandManager.RequerySuggested -= value;
            }
        }
        #endregion

        #region Public Methods
        // This method's responsibility is to indicate if the ICommand
        // needs to be enabled or disabled.
        public abstract bool CanExecute(object parameter);

        // executes the task
        public abstract void Execute(object parameter);

        // notifies the subscribed handlers that CanExecute
        // should be queried again
        public void RaiseCanExecuteChanged()
        {
            mRaiseCanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
        #endregion
    }
}
