// Stand-in for WPF's PresentationFramework (tests only): the types and members that the configuration model reaches on Linux
using System.Collections.Generic;

namespace System.Windows
{
    public enum ResourceDictionaryLocation { None, SourceAssembly, ExternalAssembly }

    /// <summary>Assembly attribute of VALMELIX.dll (read whenever its assembly attributes are, e.g. by ResourceManager)</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ThemeInfoAttribute : Attribute
    {
        public ThemeInfoAttribute(ResourceDictionaryLocation themeDictionaryLocation, ResourceDictionaryLocation genericDictionaryLocation) { }
    }

    /// <summary>Base of DeviceWindowControl: the device window's model holds one (null here: no window is shown)</summary>
    public class Window { }

    public enum MessageBoxButton { OK = 0, OKCancel = 1, YesNoCancel = 3, YesNo = 4 }
    public enum MessageBoxImage { None = 0, Hand = 16, Stop = 16, Error = 16, Question = 32, Exclamation = 48, Warning = 48, Asterisk = 64, Information = 64 }
    public enum MessageBoxResult { None = 0, OK = 1, Cancel = 2, Yes = 6, No = 7 }

    /// <summary>
    /// The program's message boxes: each is recorded (Shown) and answered as the user who goes on would:
    /// OK, or Yes to a question
    /// </summary>
    public static class MessageBox
    {
        public static readonly List<string> Shown = new List<string>();

        public static MessageBoxResult Show(string text, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            MessageBoxResult answer = button == MessageBoxButton.OK || button == MessageBoxButton.OKCancel ? MessageBoxResult.OK : MessageBoxResult.Yes;
            Shown.Add($"MessageBox {icon} \"{caption}\": \"{text?.Replace("\r\n", " | ")}\" -> {answer}");
            return answer;
        }

        public static MessageBoxResult Show(string text, string caption, MessageBoxButton button) => Show(text, caption, button, MessageBoxImage.None);
        public static MessageBoxResult Show(string text, string caption) => Show(text, caption, MessageBoxButton.OK, MessageBoxImage.None);
        public static MessageBoxResult Show(string text) => Show(text, "", MessageBoxButton.OK, MessageBoxImage.None);
    }
}

namespace System.Windows.Controls
{
    /// <summary>A screen: ConfigurationFileViewModel.CurrentControl (ShowView(null) clears it on Default settings)</summary>
    public class UserControl { }
}

namespace System.Windows.Markup
{
    /// <summary>Implemented by DeviceWindowControl (generated from its XAML): needed to load the type</summary>
    public interface IStyleConnector
    {
        void Connect(int connectionId, object target);
    }
}

namespace Microsoft.Win32
{
    /// <summary>The file dialogs: compiled into DeviceWindowViewModel.OpenFile, never shown here (the jobs give the path); cancelled if shown</summary>
    public abstract class CommonDialog
    {
        public bool? ShowDialog() => false;
    }

    public abstract class CommonItemDialog : CommonDialog
    {
        public string Title { get; set; }
    }

    public abstract class FileDialog : CommonItemDialog
    {
        public string FileName { get; set; }
        public string Filter { get; set; }
        public string DefaultExt { get; set; }
    }

    public sealed class OpenFileDialog : FileDialog { }

    public sealed class SaveFileDialog : FileDialog { }
}
