/*
 * Draws an electric motor symbol for the scheme editor: a circle with a letter M above a frame of
 * straight lines. The static thumbnail builds its paints and paths on every call, while DrawImage
 * reuses static paths, the inherited mPaint and one static paint for the letter. In DrawImage only
 * the letter follows Angle, and it turns red when Option is 0. The drop-point constructor
 * truncates the point to integers, builds a new ModelEM from it and passes that to the model
 * constructor.
 */
using VALMELIX.Configuration;
using SkiaSharp;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    /// <summary>
    /// Компонент "Электродвигатель"
    /// </summary>
    public class ComponentEM : ComponentImage, IRotatable
    {
        /// <summary>
        /// Английское имя типа
        /// </summary>
        new public static string TypeName => AppText.ComponentEMText;

        /// <summary>
        /// Нарисовать миниугловок электродвигателя
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        new public static void DrawThumbnail(SKCanvas canvas)
        {
            // The thumbnail paint exists only for this call and is disposed when the using block
            // ends.
            using (SKPaint phasePaint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                StrokeWidth = 1.2f,
                Color = SKColors.Black,
                IsAntialias = true,
            })
            {
                // Scaling first means the translate is in scaled units, so y maps to 0.9·(y−22);
                // the figure's range −20..60 becomes about −37.8..34.2, which is roughly centred
                // on the origin.
                canvas.Scale(.9f);
                canvas.Translate(0, -22);
                // This is the same frame as mMachinePath, parsed anew on each thumbnail draw.
                canvas.DrawPath(SKPath.ParseSvgPathData("M -18 8 L -30 20 V 60 H 30 V 20 L 18 8 M 0 20 V 60"), phasePaint);
                canvas.DrawCircle(0, 0, 20, phasePaint);
                // The thumbnail letter uses a 2.4 stroke, thicker than DrawImage's 2.0.
                using (SKPaint phaseMPaint = new SKPaint
                {
                    Style = SKPaintStyle.Stroke,
                    StrokeWidth = 2.4f,
                    Color = SKColors.Black,
                    IsAntialias = true,
                    StrokeJoin = SKStrokeJoin.Round
                })
                    canvas.DrawPath(SKPath.ParseSvgPathData("M 0 4 L 6 -6 V 8 M 0 4 L -6 -6 V 8"), phaseMPaint);
            }
        }

        /// <summary>
        /// The cast throws if Model is not a ModelEM.
        /// </summary>
        private ModelEM mModel => (ModelEM)Model;

        /// <summary>
        /// Компонент "Электродвигатель"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="dropPoint">Координаты компонента</param>
        public ComponentEM(FileData fileData, SKPoint dropPoint)
            : this(fileData, new ModelEM(AppText.ComponentEMText,
                                         (int)dropPoint.X,
                                         (int)dropPoint.Y,
                                         0, 1,
                                         BindingModeEnum.None,
                                         "C_0")) { }

        /// <summary>
        /// The single anchor (0,−20) is the top of the radius-20 circle.
        /// </summary>
        private protected override SKPoint[] mLocalAnchorPoints { get; } =
        {
            new SKPoint(0,-20),
        };
        /// <summary>
        /// The bounds leave 4 units beyond the frame sides (±30), the circle top (−20) and the
        /// frame bottom (60).
        /// </summary>
        private protected override SKRect Bounds { get; set; }
            = new SKRect(-34, -24, 34, 64);

        /// <summary>
        /// Компонент "Электродвигатель"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="model">Данные для создания компонента</param>
        public ComponentEM(FileData fileData, ModelEM model)
            : base(fileData, model) { }

        /// <summary>
        /// Нарисовать электродвигатель
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        public override void DrawImage(SKCanvas canvas)
        {
            // The paint is static and shared by every motor, so its colour is set before every
            // draw. Otherwise a motor would inherit the red left by the previous one.
            mLetterMPaint.Color = Option == 0 ? SKColors.Red : SKColors.Black;
            canvas.DrawCircle(0, 0, 20, mPaint);
            canvas.DrawPath(mMachinePath, mPaint);
            // Save and Restore keep the rotation to the letter alone, so the circle and frame
            // never turn.
            canvas.Save();
            canvas.RotateDegrees(Angle);
            canvas.DrawPath(mLetterMPath, mLetterMPaint);
            canvas.Restore();
        }

        /// <summary>
        /// This single instance is shared by all motors and is recoloured in DrawImage.
        /// </summary>
        private protected static readonly SKPaint mLetterMPaint = new SKPaint
        {
            Style = SKPaintStyle.Stroke,
            Color = SKColors.Black,
            StrokeWidth = 2.0f,
            StrokeJoin = SKStrokeJoin.Round,
            IsAntialias = true,
        };

        /// <summary>
        /// The sides slope from (±18,8) out to (±30,20), drop to y 60 and are joined by a base. A
        /// centre line runs from y 20 to 60.
        /// </summary>
        static private readonly SKPath mMachinePath = SKPath.ParseSvgPathData("M -18 8 L -30 20 V 60 H 30 V 20 L 18 8 M 0 20 V 60");
        /// <summary>
        /// The letter spans x −6..6 and y −6..8, well inside the radius-20 circle.
        /// </summary>
        static private readonly SKPath mLetterMPath = SKPath.ParseSvgPathData("M -6 8 V -6 L 0 4 L 6 -6 V 8");
    }
}
