using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Diagnostic;

namespace VALMELIX.Controls.Diagnostic
{
    /// <summary>
    /// Логика взаимодействия для DiagnosticNDIControl.xaml: пока вкладка видна, модель читает терминал
    /// </summary>
    public partial class DiagnosticNDIControl : UserControl
    {
        private DiagnosticNDIViewModel mDataContext;

        public DiagnosticNDIControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext?.StopUpdate();
            mDataContext = DataContext as DiagnosticNDIViewModel;
            if (IsVisible)
            {
                mDataContext?.StartUpdate();
            }
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                mDataContext?.StartUpdate();
            }
            else
            {
                mDataContext?.StopUpdate();
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            mDataContext?.StopUpdate();
        }
    }
}
