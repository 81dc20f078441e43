/*
 * Draws a junction point as a small dot. The thumbnail is a filled circle of radius 4.5 drawn with
 * a temporary paint. The instance dot has radius 3 and uses one static paint shared by every
 * junction. Its color is chosen on each draw: red when Option is 0 and black otherwise, so a newly
 * dropped junction with option 1 starts black. The junction has one anchor at the origin and an
 * 8×8 box around it.
 */
using VALMELIX.Configuration;
using SkiaSharp;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    /// <summary>
    /// Соединение
    /// </summary>
    public class ComponentJunction : ComponentImage
    {
        /// <summary>
        /// Английское имя типа
        /// </summary>
        new public static string TypeName => AppText.ComponentJunctionText;

        /// <summary>
        /// Нарисовать миниугловок соединения
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        new public static void DrawThumbnail(SKCanvas canvas)
        {
            // The paint is created only for this call and disposed afterwards.
            using (var markPaint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Black,
                IsAntialias = true
            })
            {
                canvas.DrawCircle(0, 0, 4.5f, markPaint);
            }
        }

        private ModelJunction mModel => (ModelJunction)Model;

        /// <summary>
        /// Компонент "Соединение"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="dropPoint">Координаты компонента</param>
        public ComponentJunction(FileData fileData, SKPoint dropPoint)
            : this(fileData, new ModelJunction(AppText.ComponentJunctionText,
                                               (int)dropPoint.X,
                                               (int)dropPoint.Y,
                                               0, 1,
                                               BindingModeEnum.None,
                                               "C_0")) { }

        private protected override SKPoint[] mLocalAnchorPoints { get; } =
        {
            new SKPoint(0, 0),
        };
        /// <summary>
        /// A square of ±4 around the anchor. With StrokeAndFill and width 1, the radius 3 dot
        /// reaches about 3.5, which fits inside it.
        /// </summary>
        private protected override SKRect Bounds { get; set; }
            = new SKRect(-4, -4, 4, 4);

        /// <summary>
        /// Компонент "Соединение"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="model">Данные для создания компонента</param>
        public ComponentJunction(FileData fileData, ModelJunction model)
            : base(fileData, model) { }

        /// <summary>
        /// Нарисовать соединение
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        override public void DrawImage(SKCanvas canvas)
        {
            // The color has to be set on every draw because the paint is static. Without this, the
            // color from one junction would carry over to the next one drawn.
            mJunctionPaint.Color = Option == 0 ? SKColors.Red : SKColors.Black;
            canvas.DrawCircle(0f, 0f, 3f, mJunctionPaint);
        }

        /// <summary>
        /// StrokeAndFill adds half the stroke width, 0.5, outside the radius 3 fill.
        /// </summary>
        private protected static readonly SKPaint mJunctionPaint = new SKPaint
        {
            Style = SKPaintStyle.StrokeAndFill,
            Color = SKColors.Black,
            StrokeWidth = 1,
            IsAntialias = true,
        };
    }
}
