/*
 * Draws a withdrawable trolley around a breaker and stores four signal codes in a ModelTrolley:
 * opened state, closed state, operating position and control position. Option selects both the
 * drawing and the labels shown for the four signal fields. Changing Option refreshes those labels.
 * SetOption fills the state codes from the TWCB tables and the position codes from RDI constants,
 * choosing them by Option and BindingMode. DrawImage draws the trolley paths for the current
 * Option and CellState, then delegates the breaker square to ComponentBreaker.DrawBreaker, offset
 * to fit the trolley layout.
 */
using VALMELIX.Configuration;
using Newtonsoft.Json;
using OxyPlot;
using SkiaSharp;
using static System.Net.Mime.MediaTypeNames;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    /// <summary>
    /// Тележка
    /// </summary>
    public class ComponentTrolley : ComponentImage, IRotatable
    {
        /// <summary>
        /// Название компонента
        /// </summary>
        public static string TypeName => AppText.ComponentTrolleyText;

        /// <summary>
        /// Рисование шаблона в панели компонентов
        /// </summary>
        /// <param Name="canvas">Полотно, на котором рисуется шаблон</param>
        public static void DrawThumbnail(SKCanvas canvas)
        {
            // The thumbnail is a 28×28 square at the origin with leads from its edges at y ±14 out
            // to y ±38.
            using (var paint = new SKPaint())
            {
                paint.Style = SKPaintStyle.Stroke;
                paint.Color = new SKColor(0, 0, 0);
                paint.StrokeWidth = 1.5f;
                paint.IsAntialias = true;
                canvas.DrawRect(-14, -14, 28, 28, paint);
                canvas.DrawLine(0, -38, 0, -14, paint);
                canvas.DrawLine(0, 38, 0, 14, paint);
            }
        }

        /// <summary>
        /// Модель компонента
        /// </summary>
        private ModelTrolley mModel => (ModelTrolley)Model;

        /// <summary>
        /// Конструктор тележки
        /// </summary>
        /// <param Name="fileData">Данные конфигурации</param>
        /// <param Name="dropPoint">Точка расположения компонента</param>
        public ComponentTrolley(FileData fileData, SKPoint dropPoint) :
            this(fileData, new ModelTrolley(AppText.ComponentTrolleyText, (int)dropPoint.X, (int)dropPoint.Y, 0, 1, BindingModeEnum.None, "C_0", "C_0", "C_0", "C_0", "C_0"))
        { }

        /// <summary>
        /// Точки подключения в локальной системе координат
        /// </summary>
        private protected override SKPoint[] mLocalAnchorPoints { get; } =
        {
            new SKPoint(0, -57),// С
            new SKPoint(0, 57) // П
        };

        /// <summary>
        /// Границы компонента
        /// </summary>
        private protected override SKRect Bounds { get; set; } = new SKRect(-60, -61, 25, 61);


        /// <summary>
        /// Конструктор тележки через модель
        /// </summary>
        /// <param Name="fileData">Данные конфигурации</param>
        /// <param Name="model">Модель компонента</param>
        public ComponentTrolley(FileData fileData, ModelTrolley model) : base(fileData, model)
        { }

        /// <summary>
        /// Опция компонента
        /// </summary>
        /// <remarks>
        /// 0 - отключен,
        /// 1 - без контактов положения тележки
        /// 2 - с контактами положения тележки
        /// 5 - с шинным разъединителем
        /// </remarks>
        public override int Option
        {
            get => Model.Option;
            set
            {
                // The notifications are raised only when SetModelProperty reports a change.
                // CanSelect and the four element labels all depend on Option, so they must be
                // refreshed together.
                if (SetModelProperty(ref Model.Option, value))
                {
                    RaisePropertyChanged(nameof(CanSelect));
                    RaisePropertyChanged(nameof(Element1Text));
                    RaisePropertyChanged(nameof(Element2Text));
                    RaisePropertyChanged(nameof(Element3Text));
                    RaisePropertyChanged(nameof(Element4Text));
                }
            }
        }

        private protected override void SetOption()
        {
            base.SetOption();
            // The position codes are assigned only inside this block, so a binding mode with no
            // breaker index keeps all four codes unchanged.
            if (mFileData.TWCB.GetBreakerIndexByBindingMode(BindingMode) != -1)
            {
                OpenedState = mFileData.TWCB.OpenedState[mFileData.TWCB.GetBreakerIndexByBindingMode(BindingMode)].ToString();
                ClosedState = mFileData.TWCB.ClosedState[mFileData.TWCB.GetBreakerIndexByBindingMode(BindingMode)].ToString();

                // Option 5 takes the RDI_BD_* constants, and every other option takes the
                // RDI_TRUCK_* constants. Each branch handles only CB, CB_1IFB and CB_2IFB, so any
                // other binding mode leaves both position codes unchanged.
                if (Option == 5)
                {
                    if (BindingMode == BindingModeEnum.CB)
                    {
                        TrolleyOperPos = RDI.RDI_BD_ON.ToString();
                        TrolleyContrPos = RDI.RDI_BD_OFF.ToString();
                    }
                    if (BindingMode == BindingModeEnum.CB_1IFB)
                    {
                        TrolleyOperPos = RDI.RDI_BD_ON_1VV.ToString();
                        TrolleyContrPos = RDI.RDI_BD_OFF_1VV.ToString();
                    }
                    if (BindingMode == BindingModeEnum.CB_2IFB)
                    {
                        TrolleyOperPos = RDI.RDI_BD_ON_2VV.ToString();
                        TrolleyContrPos = RDI.RDI_BD_OFF_2VV.ToString();
                    }
                }
                else
                {
                    if (BindingMode == BindingModeEnum.CB)
                    {
                        TrolleyOperPos = RDI.RDI_TRUCK_OPER_POS.ToString();
                        TrolleyContrPos = RDI.RDI_TRUCK_CONTR_POS.ToString();
                    }
                    if (BindingMode == BindingModeEnum.CB_1IFB)
                    {
                        TrolleyOperPos = RDI.RDI_TRUCK_OPER_POS_1VV.ToString();
                        TrolleyContrPos = RDI.RDI_TRUCK_CONTR_POS_1VV.ToString();
                    }
                    if (BindingMode == BindingModeEnum.CB_2IFB)
                    {
                        TrolleyOperPos = RDI.RDI_TRUCK_OPER_POS_2VV.ToString();
                        TrolleyContrPos = RDI.RDI_TRUCK_CONTR_POS_2VV.ToString();
                    }
                }
                
            }
        }

        /// <summary>
        /// Код состояния Открыт
        /// </summary>
        public string OpenedState
        {
            get => mModel.OpenedState;
            set
            {
                SetAndValidateElement(ref mModel.OpenedState, value);
            }
        }

        /// <summary>
        /// Код состояния Закрыт
        /// </summary>
        public string ClosedState
        {
            get => mModel.ClosedState;
            set
            {
                SetAndValidateElement(ref mModel.ClosedState, value);
            }
        }

        /// <summary>
        /// Рабочее положение
        /// </summary>
        public string TrolleyOperPos
        {
            get => mModel.TrolleyOperPos;
            set
            {
                SetAndValidateElement(ref mModel.TrolleyOperPos, value);
            }
        }

        /// <summary>
        /// Контрольное положение
        /// </summary>
        public string TrolleyContrPos
        {
            get => mModel.TrolleyContrPos;
            set
            {
                SetAndValidateElement(ref mModel.TrolleyContrPos, value);
            }
        }


        /// <summary>
        /// Текст первого параметра для сигнала в рабочем драйвере
        /// </summary>
        public string Element1Text
        {
            get
            {
                // Only option 0 marks the first field unused; every other value, including
                // unlisted ones, labels it as the opened state.
                switch (Option)
                {
                    case 0: return AppText.NotUsedText;
                    case 1:
                    case 2:
                    case 3:
                    case 4: return AppText.MnemoOpenedStateText;
                    case 5: return AppText.MnemoOpenedStateText;
                    default: return AppText.MnemoOpenedStateText;
                }
            }
        }

        /// <summary>
        /// Текст второго параметра для сигнала в рабочем драйвере
        /// </summary>
        public string Element2Text
        {
            get
            {
                // This mirrors Element1Text: option 0 gives the unused label, and every other
                // value gives the closed-state label.
                switch (Option)
                {
                    case 0: return AppText.NotUsedText;
                    case 1:
                    case 2:
                    case 3:
                    case 4: return AppText.MnemoClosedStateText;
                    case 5: return AppText.MnemoClosedStateText;
                    default: return AppText.MnemoClosedStateText;
                }
            }
        }


        /// <summary>
        /// Текст третьего параметра для сигнала в рабочем драйвере
        /// </summary>
        public string Element3Text
        {
            get
            {
                // Only options 2 and 5 use the third field. For option 2 it carries the control
                // position; for option 5, for example, it carries the bus-disconnector-on signal.
                switch (Option)
                {
                    case 0: return AppText.NotUsedText;
                    case 1: return AppText.NotUsedText;
                    case 2: return AppText.MnemoTrolleyContrPosText;
                    case 3: return AppText.NotUsedText;
                    case 4: return AppText.NotUsedText;
                    case 5: return AppText.MnemoBusDisconnectorOnText;
                    default: return AppText.NotUsedText;
                }
            }
        }

        /// <summary>
        /// Текст четвертого параметра для сигнала в рабочем драйвере
        /// </summary>
        public string Element4Text
        {
            get
            {
                // This pairs with Element3Text: option 2 gives the operating position and option 5
                // the bus-disconnector-off signal. All other options mark the field unused.
                switch (Option)
                {
                    case 0: return AppText.NotUsedText;
                    case 1: return AppText.NotUsedText;
                    case 2: return AppText.MnemoTrolleyOperPosText;
                    case 3: return AppText.NotUsedText;
                    case 4: return AppText.NotUsedText;
                    case 5: return AppText.MnemoBusDisconnectorOffText;
                    default: return AppText.NotUsedText;
                }
            }
        }

        /// <summary>
        /// Состояние выключателя
        /// </summary>
        public int BreakerState
        {
            get => mBreakerState;
            set => Set(ref mBreakerState, value);
        }
        private int mBreakerState;


        /// <summary>
        /// Состояние ячейки
        /// </summary>
        public int CellState
        {
            // The cell state is runtime-only. It selects among the three option-2 drawings and,
            // for option 5, is passed to ComponentKey.DrawKey.
            get => mCellState;
            set => Set(ref mCellState, value);
        }
        private int mCellState;

        /// <summary>
        /// These paths are in local coordinates, with anchors at y ±57 and the centered breaker
        /// square spanning ±21. mPath01 is a plain lead from each anchor to the square. mPath2 adds
        /// two chevrons on each lead.
        /// </summary>
        private static readonly SKPath mPath01 = SKPath.ParseSvgPathData("M 0 -57 V -21 M 0 57 V 21");
        private static readonly SKPath mPath2 = SKPath.ParseSvgPathData("M -12 -45 L 0 -57 L 12 -45 M 12 -34 L 0 -46 L -12 -34 M 0 -46 V -21 " +
             "M -12 45 L 0 57 L 12 45 M 12 34 L 0 46 L -12 34 M 0 46 V 21");
        /// <summary>
        /// For the control position, mPath30 keeps only the outer chevrons at the anchors. mPath31
        /// redraws the inner chevrons and leads at x -34, where the breaker square is shifted to.
        /// </summary>
        private static readonly SKPath mPath30 = SKPath.ParseSvgPathData("M -12 -45 L 0 -57 L 12 -45 M -12 45 L 0 57 L 12 45");
        private static readonly SKPath mPath31 = SKPath.ParseSvgPathData("M -22 -34 L -34 -46 L -46 -34 M -34 -46 V -21 " +
             "M -46 34 L -34 46 L -22 34 M -34 46 V 21");
        /// <summary>
        /// The dashed horizontals at y ±43 link the center leads to the leads at x -34.
        /// </summary>
        private static readonly SKPath mPathDash = SKPath.ParseSvgPathData("M 0 -43 H -32 M 0 43 H -32");
        /// <summary>
        /// Failure drawing: mPath40 and mPath41 are X marks near the top and bottom anchors with
        /// leads to the square. mPath42 adds short stubs from ±46 to the anchors.
        /// </summary>
        private static readonly SKPath mPath40 = SKPath.ParseSvgPathData("M -12 -58 L 12 -34 M 12 -58 L -12 -34 M 0 -21 V -45");
        private static readonly SKPath mPath41 = SKPath.ParseSvgPathData("M -12 58 L 12 34 M 12 58 L -12 34 M 0 21 V 45");
        private static readonly SKPath mPath42 = SKPath.ParseSvgPathData("M 0 46 V 57 M 0 -46 V -57");
        /// <summary>
        /// Relative commands trace from (0,-8) down to (0,0), then from (0,42) to (0,57). These
        /// meet the edges of the breaker square once it is moved down by 21.
        /// </summary>
        private static readonly SKPath mPath5 = SKPath.ParseSvgPathData("M 0 -8 v 8 m 0 42 v 15");

        /// <summary>
        /// mFailurePaint takes mFailureColor, the same color DrawBreaker uses for breaker state 0.
        /// </summary>
        private static readonly SKPaint mGrayPaint = new SKPaint() { Style = SKPaintStyle.Stroke, Color = SKColors.Gray, StrokeWidth = 1, IsAntialias = true };
        private static readonly SKPaint mFailurePaint = new SKPaint() { Style = SKPaintStyle.Stroke, Color = mFailureColor, StrokeWidth = 1, IsAntialias = true};
        /// <summary>
        /// The dash pattern is 4 units on and 2 off, with a phase of 1.
        /// </summary>
        private static readonly SKPaint mPaintDash = new SKPaint() { Style = SKPaintStyle.Stroke, Color = SKColors.Gray, StrokeWidth = 1, PathEffect = SKPathEffect.CreateDash(new float[] { 4, 2 }, 1), IsAntialias = true };

        /// <summary>
        /// Отрисовка тележки
        /// </summary>
        /// <param Name="canvas">Полотно, на котором рисуется компонент</param>
        public override void DrawImage(SKCanvas canvas)
        {
            // The offsets move the breaker square that is drawn last. Only CellState 2 of option 2
            // and option 5 change them.
            var dx = 0;
            var dy = 0;
            // Options 0 and 1 get plain leads. Options 3, 4 and values above 5 match no branch, so
            // only the breaker square is drawn.
            if (Option < 2)
            {
                canvas.DrawPath(mPath01, mPaint);
            }
            else if (Option == 2)
            {
                // When the state is not shown dynamically, option 2 falls back to the chevron
                // drawing.
                if (IsVisibleStateOption && IsVisibleState)
                {
                    if (CellState == 0)
                    {
                        canvas.DrawPath(mPath40, mFailurePaint);
                        canvas.DrawPath(mPath41, mFailurePaint);
                        canvas.DrawPath(mPath42, mPaint);
                    }
                    else if (CellState == 1)
                    {
                        canvas.DrawPath(mPath2, mPaint);
                    }
                    else if (CellState == 2)
                    {
                        // The breaker is drawn at x -34, so its square spans -55..-13, matching
                        // the mPath31 leads. Only the outer chevrons stay on the center line.
                        dx = -34;
                        canvas.DrawPath(mPath30, mPaint);
                        canvas.DrawPath(mPath31, mGrayPaint);
                        canvas.DrawPath(mPathDash, mPaintDash);
                    }
                }
                else
                {
                    canvas.DrawPath(mPath2, mPaint);
                }
            }
            else if (Option == 5)
            {
                // With dy = 21 the square spans y 0..42, joining the mPath5 segments. The key is
                // drawn at the top anchor (0,-57).
                dy = 21;
                canvas.DrawPath(mPath5, mPaint);
                ComponentKey.DrawKey(canvas, CellState, IsVisibleStateOption && IsVisibleState, 0, -57);
            }
            // The option argument is fixed at 1, so in static mode the breaker square is always
            // gray, even when the trolley's Option is 0.
            ComponentBreaker.DrawBreaker(canvas, 1, BreakerState, IsVisibleStateOption && IsVisibleState, dx, dy);
        }
    }
}
