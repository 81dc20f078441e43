// Stand-in for SkiaSharp.Views.WPF (package not served): an element that lets SkiaSharp draw into a WriteableBitmap.
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using SkiaSharp.Views.Desktop;

namespace SkiaSharp.Views.WPF
{
    public class SKElement : FrameworkElement
    {
        private WriteableBitmap mBitmap;

        /// <summary>
        /// True: the surface has the element's size in device-independent units, not in pixels.
        /// </summary>
        public bool IgnorePixelScaling { get; set; }

        public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
            PaintSurface?.Invoke(this, e);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            if (Visibility != Visibility.Visible || ActualWidth <= 0 || ActualHeight <= 0)
            {
                return;
            }

            double scaleX = 1, scaleY = 1;
            if (!IgnorePixelScaling)
            {
                var dpi = VisualTreeHelper.GetDpi(this);
                scaleX = dpi.DpiScaleX;
                scaleY = dpi.DpiScaleY;
            }
            int width = (int)Math.Ceiling(ActualWidth * scaleX);
            int height = (int)Math.Ceiling(ActualHeight * scaleY);
            if (mBitmap == null || mBitmap.PixelWidth != width || mBitmap.PixelHeight != height)
            {
                mBitmap = new WriteableBitmap(width, height, 96 * scaleX, 96 * scaleY, PixelFormats.Pbgra32, null);
            }

            var info = new SKImageInfo(width, height, SKColorType.Bgra8888, SKAlphaType.Premul);
            mBitmap.Lock();
            using (var surface = SKSurface.Create(info, mBitmap.BackBuffer, mBitmap.BackBufferStride))
            {
                OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
                surface.Canvas.Flush();
            }
            mBitmap.AddDirtyRect(new Int32Rect(0, 0, width, height));
            mBitmap.Unlock();

            drawingContext.DrawImage(mBitmap, new Rect(0, 0, ActualWidth, ActualHeight));
        }
    }
}
