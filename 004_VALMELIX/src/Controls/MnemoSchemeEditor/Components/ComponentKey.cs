/*
 * Draws a switch whose picture follows a state that changes at runtime. SetOption first runs the
 * base step and then picks the names of the opened and closed variables from the binding mode. It
 * checks the breaker table in mFileData.TWCB first, then the fixed RDI values for ES_B1, ES_B2 and
 * ES_B3. Those names are stored in the model through SetAndValidateElement. State holds the
 * current value. DrawImage passes it to the static DrawKey, which draws a crossed-out failure
 * picture for 0, a closed blade for 1 and an open blade otherwise. The state is used only when
 * dynamic display is on.
 */
using VALMELIX.Configuration;
using SkiaSharp;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    /// <summary>
    /// Компонент "Выключатель"
    /// </summary>
    public class ComponentKey : ComponentImage, IRotatable
    {
        /// <summary>
        /// The current switch value is kept on the component, not in the model as OpenedState and
        /// ClosedState are.
        /// </summary>
        private int mState;

        /// <summary>
        /// Английское имя типа
        /// </summary>
        new public static string TypeName => AppText.ComponentKeyText;

        /// <summary>
        /// Нарисовать миниугловок выключателя
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        new public static void DrawThumbnail(SKCanvas canvas)
        {
            // The same geometry as mOpenKeyPath, shifted up by 25 so that the range y=0..50
            // becomes -25..25 around the origin.
            using (SKPaint phasePaint = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                StrokeWidth = 1.5f,
                Color = SKColors.Black,
                IsAntialias = true,
            })
                canvas.DrawPath(SKPath.ParseSvgPathData("M 0 -25 v 10 m -5 0 h 10 m 10 3 l -15 27 v 10"), phasePaint);
        }

        private ModelKey mModel => (ModelKey)Model;

        /// <summary>
        /// Компонент "Выключатель"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="dropPoint">Координаты компонента</param>
        public ComponentKey(FileData fileData, SKPoint dropPoint)
            : this(fileData, new ModelKey(AppText.ComponentKeyText,
                                                  (int)dropPoint.X,
                                                  (int)dropPoint.Y,
                                                  0, 1,
                                                  BindingModeEnum.None,
                                                  "C_0",
                                                  "C_0",
                                                  "C_0")) { }

        /// <summary>
        /// The top and bottom terminals of the switch, 50 units apart.
        /// </summary>
        private protected override SKPoint[] mLocalAnchorPoints { get; } =
        {
            new SKPoint(0,0),
            new SKPoint(0,50),
        };
        /// <summary>
        /// The right edge is 16 because the open blade starts at (15,13). Tracing the path: v 10
        /// goes to (0,10), the bar runs from -5 to 5, and m 10 3 moves to (15,13).
        /// </summary>
        private protected override SKRect Bounds { get; set; }
            = new SKRect(-10, 0, 16, 50);

        /// <summary>
        /// Компонент "Выключатель"
        /// </summary>
        /// <param name="fileData">Загруженные данные</param>
        /// <param name="model">Данные для создания компонента</param>
        public ComponentKey(FileData fileData, ModelKey model)
            : base(fileData, model) { }

        /// <summary>
        /// Установка типа переменной
        /// </summary>
        private protected override void SetOption()
        {
            // The base settings are applied first, and then the switch-specific state variables
            // overwrite them.
            base.SetOption();

            // The index is -1 when no breaker matches the binding mode. Otherwise the two names
            // come from the TWCB arrays at that index, and the fixed cases below are skipped.
            var infoOpAch = mFileData.TWCB.GetBreakerIndexByBindingMode(BindingMode);
            if (infoOpAch != -1)
            {
                OpenedState = mFileData.TWCB.OpenedState[infoOpAch].ToString();
                ClosedState = mFileData.TWCB.ClosedState[infoOpAch].ToString();
                return;
            }

            // ES_B1 picks between two sets of variables according to IsRpa2.
            if (BindingMode == BindingModeEnum.ES_B1)
            {
                if (mFileData.IsRpa2)
                {
                    OpenedState = RDI.RDI_ES_OFF_1VV.ToString();
                    ClosedState = RDI.RDI_ES_ON_1VV.ToString();
                }
                else
                {
                    OpenedState = RDI.RDI_ES_OFF.ToString();
                    ClosedState = RDI.RDI_ES_ON.ToString();
                }
                return;
            }

            if (BindingMode == BindingModeEnum.ES_B2)
            {
                OpenedState = RDI.RDI_ES_OFF_2VV.ToString();
                ClosedState = RDI.RDI_ES_ON_2VV.ToString();
                return;
            }

            // ES_B3 uses the same _2VV variables as ES_B2. For any other binding mode no branch
            // runs, and both names keep their previous values.
            if (BindingMode == BindingModeEnum.ES_B3)
            {
                OpenedState = RDI.RDI_ES_OFF_2VV.ToString();
                ClosedState = RDI.RDI_ES_ON_2VV.ToString();
                return;
            }
        }

        /// <summary>
        /// Переменная открытого ключа
        /// </summary>
        public string OpenedState
        {
            get => mModel.OpenedState;
            // The value is written by reference into the model field, so the model keeps it.
            set => SetAndValidateElement(ref mModel.OpenedState, value);
        }

        /// <summary>
        /// Переменная закрытого  ключа
        /// </summary>
        public string ClosedState
        {
            get => mModel.ClosedState;
            set => SetAndValidateElement(ref mModel.ClosedState, value);
        }

        /// <summary>
        /// Состояние переменной
        /// Открыто/Закрыто/Переход/Авария
        /// </summary>
        public int State
        {
            get => mState;
            // Set stores the value in mState, and DrawImage reads it on the next draw.
            set => Set(ref mState, value);
        }

        /// <summary>
        /// The terminals and bar without a blade, plus a lower lead from y=25 to 50, used for the
        /// failure picture.
        /// </summary>
        static private readonly SKPath mFailureKeyPath1 = SKPath.ParseSvgPathData("M 0 0 v 10 m -5 0 h 10 m -5 15 v 25");
        /// <summary>
        /// An X from x=-10 to 10 and y=15 to 35, drawn with the failure color. The traced points
        /// are (10,15)→(-10,35), then (10,35)→(-10,15).
        /// </summary>
        static private readonly SKPath mFailureKeyPath2 = SKPath.ParseSvgPathData("M 10 15 l -20 20 m 20 0 l -20 -20");
        static private readonly SKPath mOpenKeyPath = SKPath.ParseSvgPathData("M 0 0 v 10 m -5 0 h 10 m 10 3 l -15 27 v 10");
        static private readonly SKPath mCloseKeyPath = SKPath.ParseSvgPathData("M 0 0 v 10 m -5 0 h 10 m -5 0 v 40");
        static private readonly SKPaint mFailurePaint = new SKPaint
        {
            Style = SKPaintStyle.Stroke,
            Color = mFailureColor,
            StrokeWidth = 1,
            IsAntialias = true,
        };

        /// <summary>
        /// Нарисовать выключатель
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        /// <param name="state">Состояние выключателя</param>
        /// <param name="isDynamic">Признак динамического отображения</param>
        /// <param name="dx">Сдвиг по X</param>
        /// <param name="dy">Сдвиг по Y</param>
        static public void DrawKey(SKCanvas canvas, int state, bool isDynamic, float dx = 0f, float dy = 0f)
        {
            SKPath keyPath;

            // When the display is not dynamic, the open picture is drawn whatever the state is.
            if (isDynamic)
            {
                if (state == 0)
                {
                    // The paths are copied because Offset below changes the path itself.
                    // Offsetting a shared static path would shift it for every later draw.
                    keyPath = new SKPath(mFailureKeyPath1);
                    canvas.DrawPath(mFailureKeyPath2, mFailurePaint);
                }
                else if (state == 1) keyPath = new SKPath(SKPath.ParseSvgPathData("M 0 0 v 10 v 40"));
                else keyPath = new SKPath(mOpenKeyPath);
            }
            else keyPath = new SKPath(mOpenKeyPath);

            // With the default dx=dy=0 the path stays at its local coordinates.
            keyPath.Offset(dx, dy);
            canvas.DrawPath(keyPath, mPaint);
        }

        /// <summary>
        /// Нарисовать выключатель
        /// </summary>
        /// <param name="canvas">Холст для рисования</param>
        override public void DrawImage(SKCanvas canvas) =>
            DrawKey(canvas, State, IsVisibleStateOption && IsVisibleState);
    }
}
