using SkiaSharp;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using VALMELIX.Configuration;
using VALMELIX.Controls.MnemoSchemeEditor.Geometry;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    /// <summary>
    /// Линия мнемосхемы: ломаная по вершинам; в секцию пишется отрезками ModelLine
    /// </summary>
    public class ComponentLine : Component
    {
        private static readonly SKPaint mSelectedPaint = new SKPaint() { Style = SKPaintStyle.Stroke, Color = new SKColor(0xCC, 0xCC, 0xCC, 0x7F), StrokeWidth = 8, IsAntialias = true, StrokeCap = SKStrokeCap.Round, StrokeJoin = SKStrokeJoin.Round };
        private static readonly SKPaint mHoverPaint = new SKPaint() { Style = SKPaintStyle.Stroke, Color = new SKColor(0xCC, 0xCC, 0xCC, 0xFF), StrokeWidth = 6, IsAntialias = true, StrokeCap = SKStrokeCap.Round, StrokeJoin = SKStrokeJoin.Round };

        private ModelLine mModel => (ModelLine)Model;

        /// <summary>
        /// Вершины ломаной
        /// </summary>
        public ObservableCollection<Vertex> Vertices { get; } = new ObservableCollection<Vertex>();

        private protected override SKRect Bounds { get; set; }

        public ComponentLine(FileData fileData, ModelLine model) : base(fileData, model)
        {
            Vertices.CollectionChanged += Vertices_CollectionChanged;
            Vertices.Add(new Vertex(model.Start));
            Vertices.Add(new Vertex(model.End));
        }

        /// <summary>
        /// Отрезки линии для записи в секцию: свойства первой модели, координаты соседних вершин
        /// </summary>
        public IEnumerable<ModelLine> ModelList
        {
            get
            {
                for (int i = 1; i < Vertices.Count; i++)
                {
                    var line = (ModelLine)mModel.Clone();
                    line.X0 = Vertices[i - 1].X;
                    line.Y0 = Vertices[i - 1].Y;
                    line.X1 = Vertices[i].X;
                    line.Y1 = Vertices[i].Y;
                    yield return line;
                }
            }
        }

        public int Thickness
        {
            get => mModel.Thickness;
            set => SetModelProperty(ref mModel.Thickness, value);
        }

        public override void RelativeOffset(int x, int y)
        {
            foreach (var vertex in Vertices)
            {
                vertex.MoveTo(new SKPoint(vertex.X + x, vertex.Y + y));
            }
        }

        public override void Draw(SKCanvas canvas)
        {
            if (Vertices.Count < 2)
            {
                return;
            }
            using (var path = new SKPath())
            {
                path.MoveTo(Vertices[0]);
                foreach (var vertex in Vertices.Skip(1))
                {
                    path.LineTo(vertex);
                }
                if (IsSelected)
                {
                    canvas.DrawPath(path, mSelectedPaint);
                }
                if (IsHover)
                {
                    canvas.DrawPath(path, mHoverPaint);
                }
                using (var paint = new SKPaint
                {
                    Style = SKPaintStyle.Stroke,
                    Color = Option == 0 ? SKColors.Red : new SKColor((uint)mModel.Color | 0xFF000000),
                    StrokeWidth = mModel.Thickness,
                    IsAntialias = true,
                    StrokeJoin = SKStrokeJoin.Round
                })
                {
                    canvas.DrawPath(path, paint);
                }
            }
        }

        private void Vertices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (Vertex vertex in e.OldItems)
                {
                    vertex.PropertyChanged -= Vertex_PropertyChanged;
                }
            }
            if (e.NewItems != null)
            {
                foreach (Vertex vertex in e.NewItems)
                {
                    vertex.PropertyChanged += Vertex_PropertyChanged;
                }
            }
            UpdateBounds();
        }

        private void Vertex_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UpdateBounds();
        }

        private void UpdateBounds()
        {
            if (Vertices.Count == 0)
            {
                Bounds = SKRect.Empty;
                return;
            }
            var bounds = new SKRect(Vertices.Min(v => v.X), Vertices.Min(v => v.Y), Vertices.Max(v => v.X), Vertices.Max(v => v.Y));
            bounds.Inflate(mModel.Thickness + 2, mModel.Thickness + 2);
            Bounds = bounds;
            RaisePropertyChanged(nameof(GlobalBounds));
        }
    }
}
