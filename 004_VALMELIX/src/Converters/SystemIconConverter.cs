/*
 * Turns a binding into a WPF bitmap of a standard system icon. The converter parameter names a
 * public static property of SystemIcons, which is read by reflection, and its icon handle is
 * copied into a BitmapSource. The bound value itself is not used.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Windows.Interop;
using System.Windows.Media.Imaging;

/// <summary>
/// SystemIcon转换器使用系统标准图标、支持WPF的绑定方式创建WPF图片图片
/// </summary>
namespace VALMELIX.Converters
{
    [ValueConversion(typeof(string), typeof(BitmapSource))]
    public class SystemIconConverter : IValueConverter
    {
        public object Convert(object value, Type type, object parameter, CultureInfo culture)
        {
            // The lookup is case-sensitive, so the parameter "Warning" selects
            // SystemIcons.Warning.
            PropertyInfo pInfo = typeof(SystemIcons).GetProperty(parameter.ToString(), BindingFlags.Public | BindingFlags.Static);
            Icon icon = (Icon)pInfo.GetValue(null, null);
            var handle = icon.Handle;
            return Imaging.CreateBitmapSourceFromHIcon(handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        }

        public object ConvertBack(object value, Type type, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
