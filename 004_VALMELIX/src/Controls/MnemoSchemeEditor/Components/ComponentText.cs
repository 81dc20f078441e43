/*
 * Draws a text field whose size follows its caption. OnCaptionChanged estimates a rectangle from
 * Caption.Length, puts its four corners into the anchor points and sets Bounds. The constructor
 * that takes a model calls it once, so a new or loaded field has a rectangle before it is first
 * drawn. Drawing is passed to the base Draw with the current Caption. The thumbnail shows the
 * preview text and "123" in Arial at size 19.
 */
using VALMELIX.Configuration;
using SkiaSharp;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    /// <summary>
    /// Текстовое поле
    /// </summary>
    public class ComponentText : ComponentTextBase
    {
        /// <summary>
        /// Английское имя типа
        /// </summary>
        new public static string TypeName => AppText.ComponentTextText;

        /// <summary>
        /// Нарисовать миниугловок текстового поля
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        new public static void DrawThumbnail(SKCanvas canvas)
        {
            using (var textPaint = new SKPaint
            {
                Style = SKPaintStyle.Fill,
                Color = SKColors.Black,
                IsAntialias = true
            })
            {
                // The arguments are the typeface, size 19, horizontal scale 1 and skew 0. The font
                // is disposed together with the block.
                using (var textFont = new SKFont(SKTypeface.FromFamilyName("Arial"), 19, 1, 0))
                {
                    canvas.DrawText(AppText.TextBlockPreviewText, -19, -5, textFont, textPaint);
                    canvas.DrawText("123", -17, 18, textFont, textPaint);
                }
            }
        }

        /// <summary>
        /// The cast throws if Model is not a ModelText.
        /// </summary>
        private ModelText mModel => (ModelText)Model;

        /// <summary>
        /// Компонент "Текстовое поле"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="dropPoint">Координаты компонента</param>
        public ComponentText(FileData fileData, SKPoint dropPoint)
            : this(fileData, new ModelText(AppText.ComponentTextText,
                                          (int)dropPoint.X,
                                          (int)dropPoint.Y,
                                          0, 1,
                                          BindingModeEnum.None,
                                          "C_0")) { }

        /// <summary>
        /// Компонент "Текстовое поле"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="model">Данные для создания компонента</param>
        public ComponentText(FileData fileData, ModelText model)
            : base(fileData, model) => OnCaptionChanged();

        /// <summary>
        /// Изменения заголовка
        /// </summary>
        private protected override void OnCaptionChanged()
        {
            // The width is estimated at 16 units per character, not measured. For example, a
            // two-character caption gives right=32.
            float left = -.5f, top = 2, right = Caption.Length * 16, bottom = 21;
            var myRect = new SKRect(left, top, right, bottom);
            // Inflating by 2 on each side turns the two-character example into (-2.5, 0, 34, 23).
            myRect.Inflate(2, 2);
            // Each coordinate is rounded up, so -2.5 becomes -2 and the example becomes (-2, 0,
            // 34, 23). An empty caption gives (-2, 0, 2, 23).
            var myRecR = SKRectI.Ceiling(myRect);
            // The corners go into indices 0 to 3 clockwise, starting at the top-left.
            mLocalAnchorPoints[0] = new SKPoint(myRecR.Left, myRecR.Top);
            mLocalAnchorPoints[1] = new SKPoint(myRecR.Right, myRecR.Top);
            mLocalAnchorPoints[2] = new SKPoint(myRecR.Right, myRecR.Bottom);
            mLocalAnchorPoints[3] = new SKPoint(myRecR.Left, myRecR.Bottom);
            // Bounds uses the same rounded rectangle as the anchors, so the box and the corners
            // match.
            Bounds = myRecR;
        }

        /// <summary>
        /// Нарисовать текстовое поле
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        override public void DrawImage(SKCanvas canvas) => Draw(canvas, Caption);
    }
}
