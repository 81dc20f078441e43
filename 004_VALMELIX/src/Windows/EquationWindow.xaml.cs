using System.Windows;
using VALMELIX.ViewModels;

namespace VALMELIX.Windows
{
    /// <summary>
    /// Окно выбора переменных и операторов для расчетных уравнений
    /// </summary>
    public partial class EquationWindow : Window
    {
        public EquationWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Вставка выбранной переменной в текст уравнений
        /// </summary>
        private void InsertButton_Click(object sender, RoutedEventArgs e)
        {
            (DataContext as EquationWindowViewModel)?.InsertVariableClick();
        }
    }
}
