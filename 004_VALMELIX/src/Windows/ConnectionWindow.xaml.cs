/*
 * Code-behind for a window that lists connections: it keeps the view model received through
 * DataContext changes, asks it to connect to a double-clicked list entry, and calls Free on it
 * when the window closes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VALMELIX.TerminalFinder;

namespace VALMELIX.Windows
{
    /// <summary>
    /// Логика взаимодействия для ConnectionWindow.xaml
    /// </summary>
    public partial class ConnectionWindow : Window
    {
        private ViewModels.ConnectionWindowViewModel mDataContext; 

        public ConnectionWindow(Window owner)
        {
            InitializeComponent();

            this.Owner = owner;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.mDataContext.Free();
        }

        private void ListBoxItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is ListBoxItem item)
            {
                if (item.Content is ConnectionInfo conn)
                {
                    // Entries flagged as duplicates are ignored, so double-clicking them does
                    // nothing.
                    if (!conn.IsDuplicate)
                    {
                        this.mDataContext.Connect(conn);
                    }
                }
            }
        }

        private void Window_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The as-cast leaves the field null if the new DataContext is not a
            // ConnectionWindowViewModel.
            this.mDataContext = e.NewValue as ViewModels.ConnectionWindowViewModel;
        }
    }
}
