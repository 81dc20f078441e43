using System.Text;
using System.Windows;

namespace VALMELIX
{
    /// <summary>
    /// Запуск программы: главное окно, или сразу файл из командной строки
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // Файлы конфигурации в кодировке cp1251
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

            var mainWindow = new MainWindow();
            if (e.Args.Length > 0)
            {
                if (!mainWindow.OpenFile(e.Args[0]))
                {
                    mainWindow.Show();
                }
            }
            else
            {
                mainWindow.Show();
            }
        }
    }
}
