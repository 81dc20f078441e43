/*
 * Picks a WPF data template for a TerminalFinder.ConnectionInfo item from its connection way
 * (Ethernet or USB) and whether its device type is Terminal; the four template properties are set
 * from outside.
 */
using System.Windows;
using System.Windows.Controls;

namespace VALMELIX.ViewModels {

    public class ConnectionInfoTemplateSelector : DataTemplateSelector {

        public DataTemplate TerminalUsbTemplate { get; set; }
        public DataTemplate TerminalEthernetTemplate { get; set; }

        public DataTemplate ScmUsbTemplate { get; set; }
        public DataTemplate ScmEthernetTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container) {
            var cool = item as TerminalFinder.ConnectionInfo;
            if (cool != null) {
                switch (cool.ConnectionWay) {
                    case TerminalFinder.ConnectionWay.Ethernet:
                        // Any device type other than Terminal falls to the Scm template for that
                        // connection way.
                        return (cool.DeviceType == TerminalFinder.DeviceType.Terminal) ? TerminalEthernetTemplate : ScmEthernetTemplate;
                    case TerminalFinder.ConnectionWay.USB:
                        return (cool.DeviceType == TerminalFinder.DeviceType.Terminal) ? TerminalUsbTemplate : ScmUsbTemplate;
                    // An unlisted connection way or a non-ConnectionInfo item yields null.
                    default: return null;
                }
            }
            return null;
        }

    }

}
