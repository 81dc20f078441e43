/*
 * Draws the current transformer symbol for the scheme editor in two ways. The static thumbnail
 * uses its own temporary paint, and the instance image uses the inherited mPaint. Both use the
 * same local geometry around the origin: a vertical conductor from y=-15 to 15, coils of radius
 * 7.5 at x=-30 and x=30 with short secondary marks, and an optional middle coil at x=0. The
 * instance draws the middle coil and its marks only when Option is 2, which is the option a newly
 * dropped component gets.
 */
using VALMELIX.Configuration;
using SkiaSharp;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    /// <summary>
    /// Компонент "Трансформатор тока"
    /// </summary>
    public class ComponentCT : ComponentImage, IRotatable
    {
        /// <summary>
        /// Английское имя типа
        /// </summary>
        new public static string TypeName => AppText.ComponentCTText;

        /// <summary>
        /// Нарисовать миниугловок трансформатора тока
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        new public static void DrawThumbnail(SKCanvas canvas)
        {
            // The paint is created for each thumbnail call and disposed when the using block ends.
            using (var phasePaint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                Color = SKColors.Black,
                StrokeWidth = 1.5f,
                IsAntialias = true,
            })
            {
                // The scale stays applied to the caller's canvas after the method returns, because
                // nothing here restores it.
                canvas.Scale(.925f);
                canvas.DrawCircle(-30, 0, 7.5f, phasePaint);
                canvas.DrawCircle(0, 0, 7.5f, phasePaint);
                canvas.DrawCircle(30, 0, 7.5f, phasePaint);
                canvas.DrawLine(0, -15, 0, 15, phasePaint);
                // Left coil: a vertical stroke at x=-30 through the circle, plus two marks at y=-3
                // and y=3 running from x=-23 to -17.
                canvas.DrawPath(SKPath.ParseSvgPathData("M -30 -15 v 30 M -23 -3 h 6 M -23 3 h 6"), phasePaint);
                // Mirror of the left coil: the stroke is at x=30 and the marks run from x=37 to
                // 43.
                canvas.DrawPath(SKPath.ParseSvgPathData("M 30 -15 v 30 M 37 -3 h 6 M 37 3 h 6"), phasePaint);
                // Marks for the middle coil, from x=7 to 13, with no vertical stroke because the
                // conductor line already passes through x=0.
                canvas.DrawPath(SKPath.ParseSvgPathData("M 7 -3 h 6 M 7 3 h 6"), phasePaint);
            }
        }

        private ModelCT mModel => (ModelCT)Model;

        /// <summary>
        /// Компонент "Трансформатор тока"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="dropPoint">Координаты компонента</param>
        public ComponentCT(FileData fileData, SKPoint dropPoint)
            : this(fileData, new ModelCT(AppText.ComponentCTText,
                                         (int)dropPoint.X,
                                         (int)dropPoint.Y,
                                         0, 2,
                                         BindingModeEnum.None,
                                         "C_0")) { }

        /// <summary>
        /// The two ends of the vertical conductor.
        /// </summary>
        private protected override SKPoint[] mLocalAnchorPoints { get; } =
        {
            new SKPoint(0, -15),
            new SKPoint(0, 15),
        };
        /// <summary>
        /// The box spans x=-42 to 47 and y=-19 to 19, enclosing the outer coils and their marks.
        /// </summary>
        private protected override SKRect Bounds { get; set; }
            = new SKRect(-42, -19, 47, 19);

        /// <summary>
        /// Компонент "Трансформатор тока"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="model">Данные для создания компонента</param>
        public ComponentCT(FileData fileData, ModelCT model)
            : base(fileData, model) { }

        /// <summary>
        /// Нарисовать трансформатор тока
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        public override void DrawImage(SKCanvas canvas)
        {
            canvas.DrawLine(0, -15, 0, 15, mPaint);
            canvas.DrawCircle(-30, 0, 7.5f, mPaint);
            canvas.DrawCircle(30, 0, 7.5f, mPaint);
            // With any Option other than 2 only the two outer coils are drawn, and the middle coil
            // and its marks are skipped.
            if (Option == 2) canvas.DrawCircle(0, 0, 7.5f, mPaint);
            canvas.DrawPath(mCTPath, mPaint);
            if (Option == 2) canvas.DrawPath(mCentralCTPath, mPaint);
        }

        /// <summary>
        /// This path joins the strokes from the two thumbnail paths for the outer coils into one
        /// static path that all instances share.
        /// </summary>
        private static readonly SKPath mCTPath = SKPath.ParseSvgPathData("M -30 -15 v 30 M -23 -3 h 6 M -23 3 h 6 M 30 -15 v 30 M 37 -3 h 6 M 37 3 h 6");
        private static readonly SKPath mCentralCTPath = SKPath.ParseSvgPathData("M 7 -3 h 6 M 7 3 h 6");
    }
}
