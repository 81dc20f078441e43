using System.Windows;
using System.Windows.Controls;
using VALMELIX.ViewModels;

namespace VALMELIX.Controls
{
    /// <summary>
    /// Логика взаимодействия для ComtradeTestControl.xaml: самопроверка терминала по тестам COMTRADE
    /// </summary>
    public partial class ComtradeTestControl : UserControl
    {
        private ComtradeTestViewModel mDataContext;

        public ComtradeTestControl()
        {
            InitializeComponent();
        }

        private void UserControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            mDataContext = DataContext as ComtradeTestViewModel;
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            mDataContext?.StopTesting();
        }

        private void ChangeTestFolder_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.ChangeTestFolder();
        }

        private void OpenTestFolder_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.OpenTestFolder();
        }

        private void UpdateTestsList_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.UpdateTestsList();
        }

        private void StartTesting_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.StartTesting();
        }

        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (mDataContext != null)
            {
                mDataContext.SelectedTest = e.NewValue as TreeForComtrade;
            }
        }

        private void OpenTestOsc_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.OpenTestOsc();
        }

        private void OpenNewOsc_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.OpenNewOsc();
        }

        private void OpenTestCfg_Click(object sender, RoutedEventArgs e)
        {
            mDataContext?.OpenTestCfg();
        }
    }
}
