// Stand-in for OxyPlot.Wpf (package not served): the plot view shows a PlotModel of OxyPlot.Core.
// The model is drawn by OxyPlot.SkiaSharp into a PNG of the view's size, which is shown as the view's content.
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using OxyPlot.SkiaSharp;

namespace OxyPlot.Wpf
{
    public class PlotView : Control
    {
        public static readonly DependencyProperty ModelProperty = DependencyProperty.Register(
            nameof(Model), typeof(PlotModel), typeof(PlotView),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public PlotModel Model
        {
            get => (PlotModel)GetValue(ModelProperty);
            set => SetValue(ModelProperty, value);
        }

        /// <summary>
        /// Перерисовать модель (после изменения её серий)
        /// </summary>
        public void InvalidatePlot(bool updateData = true)
        {
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            int width = (int)ActualWidth, height = (int)ActualHeight;
            if (Model == null || width <= 0 || height <= 0)
            {
                return;
            }
            var stream = new MemoryStream();
            // Модель может быть уже показана другим видом: OxyPlot не даёт одну модель двум видам сразу
            lock (Model.SyncRoot)
            {
                new PngExporter { Width = width, Height = height }.Export(Model, stream);
            }
            stream.Position = 0;
            var image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = stream;
            image.EndInit();
            drawingContext.DrawImage(image, new Rect(0, 0, width, height));
        }
    }
}
