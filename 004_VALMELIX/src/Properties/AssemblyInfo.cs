using System.Windows;

// Стили по умолчанию собственных элементов управления (MatrixControl) - в Themes/Generic.xaml этой сборки
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
