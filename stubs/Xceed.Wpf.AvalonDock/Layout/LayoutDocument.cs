// Stand-in for Xceed.Wpf.AvalonDock (the package is not served here): only what the device window uses.
namespace Xceed.Wpf.AvalonDock.Layout
{
    /// <summary>
    /// Документ в области документов: его заголовок строится из DocumentHeaderTemplate над этим объектом
    /// </summary>
    public class LayoutDocument
    {
        public string Title { get; set; }

        public object Content { get; set; }
    }
}
