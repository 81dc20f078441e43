using VALMELIX.Configuration;
using SkiaSharp;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    /// <summary>
    /// Компонент "Трансформатор нулевой последовательности"
    /// </summary>
    public class ComponentZSCT : ComponentImage, IRotatable
    {
        /// <summary>
        /// Английское имя типа
        /// </summary>
        new public static string TypeName => AppText.ComponentZSCTText;

        /// <summary>
        /// Нарисовать миниугловок трансформатора нулевой последовательности
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        new public static void DrawThumbnail(SKCanvas canvas)
        {
            using (var phasePaint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Black,
                StrokeWidth = 1.2f,
                IsAntialias = true,
            })
            {
                canvas.Scale(.92f);
                canvas.Translate(0, -30);
                canvas.DrawLine(0, 0, 0, 60, phasePaint);
                canvas.DrawPath(SKPath.ParseSvgPathData("M 0 28 l -7.5 -13 h 15 z"), phasePaint);
                canvas.DrawCircle(0, 45, 7.5f, phasePaint);
                canvas.DrawPath(SKPath.ParseSvgPathData("M 6 48 h 7 M 6 42 h 7"), phasePaint);
            }
        }

        private ModelZSCT mModel => (ModelZSCT)Model;

        /// <summary>
        /// Компонент "Трансформатор нулевой последовательности"
        /// Середина - координата трансформатора
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="dropPoint">Координаты компонента</param>
        public ComponentZSCT(FileData fileData, SKPoint dropPoint)
            : this(fileData, new ModelZSCT(AppText.ComponentZSCTText,
                                           (int)dropPoint.X,
                                           (int)dropPoint.Y,
                                           0, 1,
                                           BindingModeEnum.None,
                                           "C_0")) { }

        private protected override SKPoint[] mLocalAnchorPoints { get; } =
        {
            new SKPoint(0, 0),
            new SKPoint(0, 60),
        };
        private protected override SKRect Bounds { get; set; }
            = new SKRect(-12, -4, 16, 62);

        /// <summary>
        /// Компонент "Трансформатор нулевой последовательности"
        /// Середина - координата трансформатора
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="model">Данные для создания компонента</param>
        public ComponentZSCT(FileData fileData, ModelZSCT model)
            : base(fileData, model) { }

        /// <summary>
        /// Нарисовать трансформатор нулевой последовательности
        /// Середина - координата трансформатора
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        public override void DrawImage(SKCanvas canvas)
        {
            canvas.DrawLine(0, 0, 0, 60, mPaint);
            canvas.DrawCircle(0, 45, 7.5f, mPaint);
            canvas.DrawPath(mZSCTPath, mPaint);
        }
        static private readonly SKPath mZSCTPath = SKPath.ParseSvgPathData("M 0 28 l -7.5 -13 h 15 z M 6 48 h 7 M 6 42 h 7");
    }
}
