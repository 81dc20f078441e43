using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls
{
    /// <summary>
    /// Interaction logic for PSIEditorControl.xaml
    /// </summary>
    public partial class PSIEditorControl : UserControl
    {
        private PSIEditorViewModel mDataContext;

        public PSIEditorControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = this.DataContext as PSIEditorViewModel;
        }

        private void Start_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.Start();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.Cancel();
        }

        private void Continue_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.Continue();
        }
    }
}
