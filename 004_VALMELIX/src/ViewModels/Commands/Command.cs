/*
 * Wraps a required execute action and an optional predicate in a command, so callers supply
 * behaviour as delegates.
 */
using System;

namespace VALMELIX.ViewModels.Commands
{
    public class Command : CommandBase
    {
        #region Private Fields
        private readonly Action<object> mExecute;

        private readonly Func<object, bool> mCanExecute;
        #endregion

        #region Constructors
        public Command(Action<object> execute, Func<object, bool> canExecute = null)
        {
            // A null action fails here, at construction, rather than later on the first Execute.
            mExecute = execute ?? throw new ArgumentNullException(nameof(execute));

            mCanExecute = canExecute;
        }
        #endregion

        #region Command Methods
        public override bool CanExecute(object parameter)
        {
            // With no predicate the command is always enabled; otherwise the predicate decides for
            // that parameter.
            return mCanExecute == null || mCanExecute(parameter);
        }

        public override void Execute(object parameter)
        {
            mExecute(parameter);
        }
        #endregion
    }
}
