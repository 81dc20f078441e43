using VALMELIX.Configuration;
using SkiaSharp;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    /// <summary>
    /// Компонент "Заземлитель"
    /// </summary>
    public class ComponentGnd : ComponentImage, IRotatable
    {
        /// <summary>
        /// Английское имя типа
        /// </summary>
        new public static string TypeName => AppText.ComponentGndText;

        /// <summary>
        /// Нарисовать миниугловок заземлителя
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        new public static void DrawThumbnail(SKCanvas canvas)
        {
            using (var gndPaint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                StrokeWidth = 1.5f,
                Color = SKColors.Black,
                IsAntialias = true,
            })
            {
                canvas.DrawPath(SKPath.ParseSvgPathData("M 0 -12 v 12 m -12 0 h 24 m -6 5 h -12 m 3 5 h 6"), gndPaint);
            }
        }

        private ModelGnd mModel => (ModelGnd)Model;

        /// <summary>
        /// Компонент "Заземлитель"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="dropPoint">Координаты компонента</param>
        public ComponentGnd(FileData fileData, SKPoint dropPoint)
            : this(fileData, new ModelGnd(AppText.ComponentGndText,
                                             (int)dropPoint.X,
                                             (int)dropPoint.Y,
                                             0, 1,
                                             BindingModeEnum.None,
                                             "C_0")) { }

        private protected override SKPoint[] mLocalAnchorPoints { get; } =
        {
            new SKPoint(0, 0),
        };
        private protected override SKRect Bounds { get; set; }
            = new SKRect(-10, 0, 10, 20);

        /// <summary>
        /// Компонент "Заземлитель"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="model">Данные для создания компонента</param>
        public ComponentGnd(FileData fileData, ModelGnd model)
            : base(fileData, model) { }

        /// <summary>
        /// Нарисовать заземлитель
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        override public void DrawImage(SKCanvas canvas)
        {
            canvas.DrawPath(mGndPath, mPaint);
        }

        private static readonly SKPath mGndPath = SKPath.ParseSvgPathData("M 0 0 v 10 m -10 0 h 20 m -5 4 h -10 m 3 4 h 4");
    }
}
