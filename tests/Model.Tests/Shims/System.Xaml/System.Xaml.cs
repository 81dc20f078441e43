// Stand-in for WPF's System.Xaml (tests only): the types and members that the configuration model reaches on Linux
namespace System.Windows.Markup
{
    /// <summary>Implemented by DeviceWindowControl (generated from its XAML): needed to load the type</summary>
    public interface IComponentConnector
    {
        void Connect(int connectionId, object target);
        void InitializeComponent();
    }
}
