using System.Windows;

namespace VALMELIX.Windows
{
    /// <summary>
    /// О программе: версия, дата сборки, проверка обновлений (AboutWindowViewModel)
    /// </summary>
    public partial class AboutWindow : Window
    {
        public AboutWindow()
        {
            InitializeComponent();
        }
    }
}
