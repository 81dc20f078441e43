using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels.VectorDiagram;

namespace VALMELIX.Controls.VectorDiagram
{
    /// <summary>
    /// Логика взаимодействия для VectorDiagramControl.xaml: пока диаграмма видна, модель читает терминал
    /// </summary>
    public partial class VectorDiagramControl : UserControl
    {
        private VectorDiagramViewModel mDataContext;

        public VectorDiagramControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext?.StopUpdate();
            mDataContext = DataContext as VectorDiagramViewModel;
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
