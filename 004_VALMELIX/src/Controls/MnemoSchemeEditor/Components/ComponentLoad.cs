/*
 * Draws a load symbol that hangs down from one anchor at the origin and ends in ground marks.
 * Option 0 or 1 draws the inductive shape, and Option 2 or more draws the capacitive shape. A
 * newly dropped load gets option 1, so it starts inductive. The thumbnail always shows the
 * inductive shape, shifted up to be centered.
 */
using VALMELIX.Configuration;
using SkiaSharp;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    /// <summary>
    /// Нагрузка
    /// </summary>
    public class ComponentLoad : ComponentImage, IRotatable
    {
        /// <summary>
        /// Английское имя типа
        /// </summary>
        new public static string TypeName => AppText.ComponentLoadText;

        /// <summary>
        /// Нарисовать миниугловок нагрузки
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        new public static void DrawThumbnail(SKCanvas canvas)
        {
            // The paint lives only for this call.
            using (SKPaint gndPaint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                StrokeWidth = 1.2f,
                Color = SKColors.Black,
                IsAntialias = true,
            })
            {
                // The inductive shape runs from y=0 to about y=71, where its last ground mark
                // sits. Shifting it by -35 places it at about -35..36 around the origin.
                canvas.Translate(0, -35);
                canvas.DrawPath(SKPath.ParseSvgPathData("M 0 0 V 10 A 16 16 270 1 1 -16 26 h 16 v 37 m -10 0 h 20 m -5 4 h -10 m 3 4 h 4"), gndPaint);
            }
        }

        private ModelLoad mModel => (ModelLoad)Model;

        /// <summary>
        /// Компонент "Нагрузка"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="dropPoint">Координаты компонента</param>
        public ComponentLoad(FileData fileData, SKPoint dropPoint)
            : this(fileData, new ModelLoad(AppText.ComponentLoadText,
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
        /// The box is wider than either path, spanning x=-52 to 68 and y=-4 to 76 around the single
        /// anchor.
        /// </summary>
        private protected override SKRect Bounds { get; set; }
            = new SKRect(-52, -4, 68, 76);

        /// <summary>
        /// Компонент "Нагрузка"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="model">Данные для создания компонента</param>
        public ComponentLoad(FileData fileData, ModelLoad model)
            : base(fileData, model) { }


        /// <summary>
        /// Нарисовать нагрузку
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        override public void DrawImage(SKCanvas canvas)
        {
            // The comparison is <2, so option values 0 and 1 both give the inductive path.
            canvas.DrawPath((Option < 2 ? mInductancePath : mCapacitancePath), mPaint);
        }

        /// <summary>
        /// The same path data as the thumbnail. It is parsed once and shared by all instances.
        /// </summary>
        static private readonly SKPath mInductancePath = SKPath.ParseSvgPathData("M 0 0 V 10 A 16 16 270 1 1 -16 26 h 16 v 37 m -10 0 h 20 m -5 4 h -10 m 3 4 h 4");
        /// <summary>
        /// Two legs with short side marks go down from (0,6) to the left and to the right. They
        /// meet at y=66 in a bottom line with a plate symbol between x=-2 and 2.
        /// </summary>
        static private readonly SKPath mCapacitancePath = SKPath.ParseSvgPathData("M 0 0 V 6 L -17 34 M -11 37 L -22 31 M -24 34 L -13 40 M -18 37 L -35 66 M 0 6 L 17 34 M 11 37 L 22 31 M 24 34 L 13 40 M 18 37 L 35 66 M -35 66H -2 m 0 -6 v 12 m 4 0 v -12 m 0 6 H 35");
    }
}
