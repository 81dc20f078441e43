/*
 * Draws a scheme built from a configuration section with SkiaSharp. UpdateMnemo clears and
 * rebuilds the component collection from the section's items, then asks for a redraw.
 * OnPaintSurface paints each component whose Option is above zero onto a white canvas at the
 * current Scale.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using VALMELIX.Configuration;
using VALMELIX.Controls.MnemoSchemeEditor.Components;
using VALMELIX.Controls.MnemoSchemeEditor.Geometry;
using SkiaSharp.Views.WPF;

namespace VALMELIX.Controls
{
    public class MnemoSchemePresenter : SKElement
    {
        #region Fields
        protected readonly ObservableCollection<Component> mComponents = new ObservableCollection<Component>();

        /// <summary>
        /// Setting a new value redraws; assigning the same value does nothing.
        /// </summary>
        public float Scale
        {
            get { return mScale; }
            set
            {
                if (mScale != value)
                {
                    mScale = value;
                    InvalidateVisual();
                }
            }
        }
        private float mScale = 0.7f;
        #endregion

        public MnemoSchemePresenter() : base()
        {
            // Draws at device-independent size rather than scaling the surface to the screen's
            // pixel density.
            IgnorePixelScaling = true;
            Focusable = true;
        }

        #region Components

        public void UpdateMnemo(SectionMnemoSchemeConfig section, FileData fileData)
        {
            mComponents.Clear();

            foreach (ModelComponent item in section.ItemList)
            {
                // ModelLine
                if (item is ModelLine modelLine)
                {
                    // Consecutive segments join into one polyline. If this segment starts at the
                    // previous line's last vertex and has the same properties as that line's first
                    // segment, only its end point is appended. For example, A→B followed by B→C
                    // gives one line ending in C.
                    ComponentLine lastLine = mComponents.LastOrDefault() as ComponentLine;

                    if (lastLine is not null
                        && lastLine is not null
                        && modelLine.Start == lastLine.Vertices.Last()
                        && modelLine.IsEqualProperties(lastLine.ModelList.First()))
                    {
                        lastLine.Vertices.Add(new Vertex(modelLine.End));
                    }
                    else
                    {
                        mComponents.Add(new ComponentLine(fileData, modelLine));
                    }
                }
                else if (item is ModelBreaker or ModelEM or ModelPT or ModelTrolley or ModelLoad or ModelGnd or ModelKey)
                {
                    // Other listed types go through the factory; items of any type not listed here
                    // are skipped.
                    Component component = ComponentCreator.Create(fileData, item);
                    mComponents.Add(component);
                }
            }
            InvalidateVisual();
        }

        #endregion

        #region Rendering

        /// <summary>
        /// Отрисовка
        /// </summary>
        protected override void OnPaintSurface(SkiaSharp.Views.Desktop.SKPaintSurfaceEventArgs e)
        {
            // clear
            var canvas = e.Surface.Canvas;
            canvas.Clear(SkiaSharp.SKColors.White);

            // Translation comes before scaling, so the offset stays half a device pixel at any
            // Scale, which puts one-pixel strokes on integer coordinates over pixel centres.
            canvas.Translate(0.5f, 0.5f);
            canvas.Scale(mScale);

            foreach (var component in mComponents)
            {
                if (component.Option > 0)
                {
                    component.Draw(canvas);
                }
            }
        }

        #endregion
    }
}
