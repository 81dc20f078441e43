using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.Diagnostic;

namespace VALMELIX.Controls.Diagnostic
{
    /// <summary>
    /// Логика взаимодействия для DiagnosticInputOutputControl.xaml: пока вкладка видна, модель читает терминал
    /// </summary>
    public partial class DiagnosticInputOutputControl : UserControl
    {
        private DiagnosticInputOutputViewModel mDataContext;

        public DiagnosticInputOutputControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext?.StopUpdate();
            mDataContext = DataContext as DiagnosticInputOutputViewModel;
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
