/*
 * Adds Scale extension methods: the SKPoint and WPF Point overloads return a new point with both
 * coordinates multiplied, e.g. (2, 3) by 1.5 becomes (3, 4.5). The canvas overload scales
 * uniformly about scaleOrigin rather than the canvas origin.
 */
using System.Windows;
using SkiaSharp;

namespace VALMELIX.Helpers
{
    public static class SKPointExtension
    {
        public static SKPoint Scale(this SKPoint point, float scale)
        {
            return new SKPoint(point.X * scale, point.Y * scale);
        }

        public static void Scale(this SKCanvas canvas, float scale, SKPoint scaleOrigin)
        {
            canvas.Scale(scale, scale, scaleOrigin.X, scaleOrigin.Y);
        }

        public static Point Scale(this Point point, float scale)
        {
            return new Point(point.X * scale, point.Y * scale);
        }
    }
}
