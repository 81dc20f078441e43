/*
 * Draws a voltage transformer symbol as two radius-20 circles centred at y −16 and y 16, with
 * anchors at the outer ends of the circles. When Option is positive, DrawImage also places a
 * winding sign in the centre of each circle and turns each sign by Angle. The signs come from
 * mWindingSchemes: the upper one uses (Option−1)%3 and the lower one uses (Option−1)/3, so Option
 * 1 to 9 give the nine pairs. For example, Option 6 gives 5%3=2 and 5/3=1, which is the triangle
 * on top and the Y with extra stroke below.
 */
using VALMELIX.Configuration;
using SkiaSharp;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    /// <summary>
    /// Компонент "Трансформатор напряжения"
    /// </summary>
    public class ComponentPT : ComponentImage, IRotatable
    {
        /// <summary>
        /// Английское имя типа
        /// </summary>
        new public static string TypeName => AppText.ComponentPTText;

        /// <summary>
        /// Нарисовать миниугловок трансформатора напрежения
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        new public static void DrawThumbnail(SKCanvas canvas)
        {
            using (var PtPaint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                StrokeWidth = 1.2f,
                Color = SKColors.Black,
                IsAntialias = true
            })
            {
                // The thumbnail circles are slightly larger and further apart (radius 21 at ±16.5)
                // than the drawn ones.
                canvas.DrawCircle(0, -16.5f, 21, PtPaint);
                canvas.DrawCircle(0, 16.5f, 21, PtPaint);
            }
        }

        private ModelPT mModel => (ModelPT)Model;

        /// <summary>
        /// Компонент "Трансформатор напряжения"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="dropPoint">Координаты компонента</param>
        public ComponentPT(FileData fileData, SKPoint dropPoint)
            : this(fileData, new ModelPT(AppText.ComponentPTText,
                                          (int)dropPoint.X,
                                          (int)dropPoint.Y,
                                          0, 1,
                                          BindingModeEnum.None,
                                          "C_0")) { }

        /// <summary>
        /// The anchors are at ±(16+20), where each circle meets the vertical axis.
        /// </summary>
        private protected override SKPoint[] mLocalAnchorPoints { get; } =
        {
            new SKPoint(0,-36),
            new SKPoint(0,36),
        };
        /// <summary>
        /// The bounds leave a 4-unit margin around the 40-wide, 72-tall pair of circles.
        /// </summary>
        private protected override SKRect Bounds { get; set; }
            = new SKRect(-24, -40, 24, 40);

        /// <summary>
        /// Компонент "Трансформатор напряжения"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="model">Данные для создания компонента</param>
        public ComponentPT(FileData fileData, ModelPT model)
            : base(fileData, model) { }

        /// <summary>
        /// Нарисовать трансформатор напряжения
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        public override void DrawImage(SKCanvas canvas)
        {
            canvas.DrawCircle(0, -16, 20, mPaint);
            canvas.DrawCircle(0, 16, 20, mPaint);
            // When Option is 0 or less, only the two circles are drawn.
            if (Option > 0)
            {
                canvas.Save();
                canvas.Translate(0, -16);
                canvas.RotateDegrees(Angle);
                canvas.DrawPath(mWindingSchemes[(Option - 1) % 3], mPaint);
                // The rotation is undone before moving, so the 32-unit step runs straight down
                // from y −16 to y 16 rather than along the rotated axis.
                canvas.RotateDegrees(-(float)Angle);
                canvas.Translate(0, 32);
                canvas.RotateDegrees(Angle);
                canvas.DrawPath(mWindingSchemes[(Option - 1) / 3], mPaint);
                // Restore clears both translations and the remaining rotation for whatever is
                // drawn next.
                canvas.Restore();
            }
        }
        /// <summary>
        /// This is a stem going 8 down from the centre and two 6-unit arms going up-left and
        /// up-right.
        /// </summary>
        static private readonly SKPath mYPath = SKPath.ParseSvgPathData("M 0 0 l 0 8 M 0 0 l 6 -6 M 0 0 l -6 -6");
        /// <summary>
        /// This is the same Y with an added 6-unit horizontal stroke to the right.
        /// </summary>
        static private readonly SKPath mYnPath = SKPath.ParseSvgPathData("M 0 0 l 0 8 M 0 0 l 6 -6 M 0 0 l -6 -6 M 0 0 h 6");
        /// <summary>
        /// This is a triangle 18 wide with its apex at y −9 and its base at y 6.
        /// </summary>
        static private readonly SKPath mDPath = SKPath.ParseSvgPathData("M -9 6 l 9 -15 l 9 15 h -18");
        /// <summary>
        /// The array order fixes the index mapping: 0 is the Y, 1 is the Y with stroke and 2 is the
        /// triangle.
        /// </summary>
        static private readonly SKPath[] mWindingSchemes = { mYPath, mYnPath, mDPath };
    }
}
