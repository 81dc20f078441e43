// Stand-in for Notifications.Wpf (the package is not served here): only what the device window uses.
// A column of message boxes in the corner of its cell; each closes on click or when its time is up.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Notifications.Wpf.Controls
{
    public class NotificationArea : ItemsControl
    {
        internal static readonly List<NotificationArea> Areas = new List<NotificationArea>();

        public NotificationArea()
        {
            HorizontalAlignment = HorizontalAlignment.Right;
            VerticalAlignment = VerticalAlignment.Bottom;
            Loaded += (s, e) =>
            {
                if (!Areas.Contains(this))
                {
                    Areas.Add(this);
                }
            };
            Unloaded += (s, e) => Areas.Remove(this);
        }

        internal void Show(object content, TimeSpan expirationTime, Action onClick, Action onClose)
        {
            var panel = new StackPanel();
            if (content is NotificationContent notification)
            {
                panel.Children.Add(new TextBlock { Text = notification.Title, FontWeight = FontWeights.Bold });
                panel.Children.Add(new TextBlock { Text = notification.Message, TextWrapping = TextWrapping.Wrap });
            }
            else
            {
                panel.Children.Add(new ContentPresenter { Content = content });
            }

            var border = new Border
            {
                Child = panel,
                Width = 300,
                Margin = new Thickness(8),
                Padding = new Thickness(8),
                Background = GetBrush((content as NotificationContent)?.Type ?? NotificationType.Information),
                BorderBrush = Brushes.Gray,
                BorderThickness = new Thickness(1)
            };

            var timer = new DispatcherTimer { Interval = expirationTime };
            void Close()
            {
                timer.Stop();
                if (Items.Contains(border))
                {
                    Items.Remove(border);
                    onClose?.Invoke();
                }
            }
            timer.Tick += (s, e) => Close();
            border.MouseLeftButtonUp += (s, e) =>
            {
                Close();
                onClick?.Invoke();
            };

            Items.Add(border);
            timer.Start();
        }

        private static Brush GetBrush(NotificationType type)
        {
            switch (type)
            {
                case NotificationType.Success:
                    return Brushes.Honeydew;
                case NotificationType.Warning:
                    return Brushes.LemonChiffon;
                case NotificationType.Error:
                    return Brushes.MistyRose;
                default:
                    return Brushes.AliceBlue;
            }
        }
    }
}
