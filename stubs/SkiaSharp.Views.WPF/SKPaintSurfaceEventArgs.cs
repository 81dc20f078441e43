// Stand-in for SkiaSharp.Views.WPF (package not served): the paint event's arguments.
using System;

namespace SkiaSharp.Views.Desktop
{
    public class SKPaintSurfaceEventArgs : EventArgs
    {
        public SKSurface Surface { get; }

        public SKImageInfo Info { get; }

        public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
        {
            Surface = surface;
            Info = info;
        }
    }
}
