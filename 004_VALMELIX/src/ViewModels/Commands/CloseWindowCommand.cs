/*
 * Closes the Window passed as the parameter, ignores any other parameter, and always reports
 * itself as enabled.
 */
namespace VALMELIX.ViewModels.Commands
{
    class CloseWindowCommand : CommandBase
    {
        public CloseWindowCommand(){}

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override void Execute(object o)
        {
            if (o is System.Windows.Window window)
                window.Close();
        }
    }
}
