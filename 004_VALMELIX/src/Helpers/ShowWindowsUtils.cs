/*
 * Opens the password-entry window as a modal dialog owned by the currently active window and
 * reports whether it closed with a positive result.
 */
using VALMELIX.Configuration;
using VALMELIX.CommonViewModels;
using VALMELIX.ViewModels;
using VALMELIX.Windows;
using System.Linq;
using System.Windows;

namespace VALMELIX.Helpers
{
    public class ShowWindowsUtils
    {
        public static bool ShowEnterPasswordWindow(ApplicationTextViewModel appText, ConnectionTerminal connectionTerminal, string refPassword)
        {
            // The owner is the active application window, or null if none is active;
            // SingleOrDefault throws if more than one reports IsActive.
            Window owner = Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);
            EnterPasswordWindows window = new EnterPasswordWindows { Owner = owner };
            EnterPasswordWindowsViewModel viewModel = new EnterPasswordWindowsViewModel(owner, connectionTerminal, refPassword, appText.TerminalPasswordText, appText.SetPasswordLabelPasswordText);

            window.DataContext = viewModel;
            // The call blocks until the window closes; the result is true only when the dialog
            // result was set to true.
            return window.ShowDialog().Value;
        }
    }
}
