// Stand-in for SkiaSharp.Views.WPF (package not served): conversions between WPF and SkiaSharp types.
using System.Windows;
using System.Windows.Media;

namespace SkiaSharp.Views.WPF
{
    public static class WPFExtensions
    {
        public static SKColor ToSKColor(this Color color)
        {
            return new SKColor(color.R, color.G, color.B, color.A);
        }

        public static Color ToColor(this SKColor color)
        {
            return Color.FromArgb(color.Alpha, color.Red, color.Green, color.Blue);
        }

        public static SKPoint ToSKPoint(this Point point)
        {
            return new SKPoint((float)point.X, (float)point.Y);
        }
    }
}
