// Stand-in for Notifications.Wpf (the package is not served here): only what the device window uses.
// Shows the message in the NotificationArea of that name; without such an area nothing is shown.
using System;
using System.Linq;
using Notifications.Wpf.Controls;

namespace Notifications.Wpf
{
    public class NotificationManager
    {
        public void Show(object content, string areaName = "", TimeSpan? expirationTime = null, Action onClick = null, Action onClose = null)
        {
            var area = NotificationArea.Areas.FirstOrDefault(g => g.Name == areaName);
            area?.Show(content, expirationTime ?? TimeSpan.FromSeconds(5), onClick, onClose);
        }
    }
}
