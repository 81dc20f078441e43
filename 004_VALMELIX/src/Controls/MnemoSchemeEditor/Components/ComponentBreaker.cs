/*
 * Draws a circuit-breaker symbol on the mnemo-scheme canvas and stores its opened and closed state
 * codes in a ModelBreaker. A breaker created from a drop point gets a fresh model at that point,
 * with the coordinates truncated to int. SetOption first runs the base logic, then copies the
 * state codes from the configuration's TWCB tables when the binding mode maps to a breaker.
 * DrawImage hands Option, the runtime BreakerState and the two visibility flags to the static
 * DrawBreaker, which ComponentTrolley also calls with its own offsets.
 */
using VALMELIX.Configuration;
using Newtonsoft.Json;
using SkiaSharp;
using static System.Net.Mime.MediaTypeNames;

namespace VALMELIX.Controls.MnemoSchemeEditor.Components
{
    /// <summary>
    /// Выключатель
    /// </summary>
    public class ComponentBreaker : ComponentImage, IRotatable
    {
        /// <summary>
        /// Название компонента
        /// </summary>
        public static string TypeName => AppText.ComponentBreakerText;

        /// <summary>
        /// Рисование шаблона в панели компонентов
        /// </summary>
        /// <param Name="canvas">Полотно, на котором рисуется шаблон</param>
        public static void DrawThumbnail(SKCanvas canvas)
        {
            // The paint is created per call and disposed afterwards; the rectangle overload takes
            // x, y, width and height, so the square spans -16..16 around the origin.
            using (var paint = new SKPaint())
            {
                paint.Style = SKPaintStyle.Stroke;
                paint.Color = new SKColor(170, 170, 170);
                paint.StrokeWidth = 4;
                paint.IsAntialias = true;
                canvas.DrawRect(-16, -16, 32, 32, paint);
            }
        }

        /// <summary>
        /// Модель компонента
        /// </summary>
        private ModelBreaker mModel => (ModelBreaker)Model;

        /// <summary>
        /// Конструктор выключателя
        /// </summary>
        /// <param Name="fileData">Данные конфигурации</param>
        /// <param Name="dropPoint">Точка расположения компонента</param>
        public ComponentBreaker(FileData fileData, SKPoint dropPoint) :
            this(fileData, new ModelBreaker(AppText.ComponentBreakerText, (int)dropPoint.X, (int)dropPoint.Y, 0, 1, BindingModeEnum.None, "C_0", "C_0", "C_0"))
        { }

        /// <summary>
        /// Точки подключения в локальной системе координат
        /// </summary>
        private protected override SKPoint[] mLocalAnchorPoints { get; } =
        {
            new SKPoint(0, -21),// С
            new SKPoint(0, 21) // П
        };

        /// <summary>
        /// Границы компонента
        /// </summary>
        private protected override SKRect Bounds { get; set; } = new SKRect(-26, -26, 26, 26);


        /// <summary>
        /// Конструктор выключателя через модель
        /// </summary>
        /// <param Name="fileData">Данные конфигурации</param>
        /// <param Name="model">Модель компонента</param>
        public ComponentBreaker(FileData fileData, ModelBreaker model) : base(fileData, model)
        { }


        private protected override void SetOption()
        {
            base.SetOption();
            // A result of -1 means the binding mode has no breaker entry, and the state codes are
            // left as they were.
            if (mFileData.TWCB.GetBreakerIndexByBindingMode(BindingMode) != -1)
            {
                // The index is looked up again for each table; assigning through the property
                // routes the value through SetAndValidateElement.
                OpenedState = mFileData.TWCB.OpenedState[mFileData.TWCB.GetBreakerIndexByBindingMode(BindingMode)].ToString();
                ClosedState = mFileData.TWCB.ClosedState[mFileData.TWCB.GetBreakerIndexByBindingMode(BindingMode)].ToString();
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
                // The model field is passed by ref, so the value lands directly in the
                // ModelBreaker that is saved with the scheme.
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
        /// Состояние выключателя
        /// </summary>
        public int BreakerState
        {
            get => mBreakerState;
            // The state is held only on the component, not in the model, so it is not part of the
            // saved configuration.
            set => Set(ref mBreakerState, value);
        }
        private int mBreakerState;

        /// <summary>
        /// One static paint is shared by every breaker and by ComponentTrolley; DrawBreaker
        /// reassigns its Color before each drawing.
        /// </summary>
        private static readonly SKPaint mBreakerPaint = new SKPaint() { Style = SKPaintStyle.Stroke, Color = mBreakerOrigin, StrokeWidth = 3, IsAntialias = true };
        private protected static readonly SKColor mBreakerOrigin = new SKColor(160, 160, 160); //Исходный
        private protected static readonly SKColor mBreakerRed = SKColors.Red; //Отключен
        private protected static readonly SKColor mBreakerGreen = new SKColor(50, 186, 31); //Включен


        /// <summary>
        /// Отрисовать выключатель
        /// </summary>
        /// <param Name="canvas">Канвас для рисования компонента</param>
        public static void DrawBreaker(SKCanvas canvas, int option, int state, bool isDynamic, float dx = 0, float dy = 0)
        {
            // In dynamic mode, state 0 draws a failure-colored square with an X, state 1 a green
            // square with a horizontal bar, and state 2 a red square with a vertical bar. Any
            // other state draws nothing. The 42×42 square spans -21..21, so its edges meet the
            // anchor points at y ±21.
            if (isDynamic)
            {
                if (state == 0)
                {
                    mBreakerPaint.Color = mFailureColor;
                    canvas.DrawRect(-21 + dx, -21 + dy, 42, 42, mBreakerPaint);
                    canvas.DrawLine(-13 + dx, -13 + dy, 13 + dx, 13 + dy, mBreakerPaint);
                    canvas.DrawLine(-13 + dx, 13 + dy, 13 + dx, -13 + dy, mBreakerPaint);
                }
                else if (state == 1)
                {
                    mBreakerPaint.Color = mBreakerGreen;
                    canvas.DrawRect(-21 + dx, -21 + dy, 42, 42, mBreakerPaint);
                    canvas.DrawLine(-13 + dx, 0 + dy, 13 + dx, 0 + dy, mBreakerPaint);
                }
                else if (state == 2)
                {
                    mBreakerPaint.Color = mBreakerRed;
                    canvas.DrawRect(-21 + dx, -21 + dy, 42, 42, mBreakerPaint);
                    canvas.DrawLine(0 + dx, -13 + dy, 0 + dx, 13 + dy, mBreakerPaint);
                }
            }
            else
            {
                // In static mode only the square is drawn: red for option 0 and gray for any other
                // option.
                mBreakerPaint.Color = (option == 0 ? mBreakerRed : mBreakerOrigin);
                canvas.DrawRect(-21 + dx, -21 + dy, 42, 42, mBreakerPaint);
            }
        }

        /// <summary>
        /// Рисование выключателя
        /// </summary>
        /// <param Name="canvas">Полотно, на котором рисуется выключатель</param>
        public override void DrawImage(SKCanvas canvas)
        {
            // Dynamic drawing is used only when both the state option and the state itself are
            // marked visible.
            DrawBreaker(canvas, Option, BreakerState, IsVisibleStateOption && IsVisibleState);
        }
    }
}
