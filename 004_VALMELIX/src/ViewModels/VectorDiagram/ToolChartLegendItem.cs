/*
 * Holds one legend row of a vector chart: a line's number, title, unit, value, angle, and real and
 * imaginary parts, plus its stroke appearance. Stroke, StrokeColor and StrokeOxyColor are three
 * views of one colour kept in step, and StrokeDashArray and OxyLineStyle are two views of one dash
 * pattern. UpdateSeriesColor pushes a new colour to the OxyPlot series, redraws the plot, and
 * copies the colour to the signal and to this row.
 */
using VALMELIX.CommonViewModels;
using OxyPlot;
using OxyPlot.Series;
using System.Collections.Generic;
using System.Windows.Media;

namespace VALMELIX.ViewModels.VectorDiagram
{
    public class ToolChartLegendItem : ApplicationViewModelBase
    {
        public VectorSignal VectorSignal { get; set; }
        
        private readonly ChartColorType mChartColorType;
        
        private readonly OxyPlot.PlotModel mModel;
        
        public LineSeries LineSeries { get; set; }

        private int mNumber;
        /// <summary>
        /// Порядковый номер линии
        /// </summary>
        public int Number
        {
            get
            {
                return mNumber;
            }
            set
            {
                Set(ref mNumber, value, nameof(Number));
            }
        }

        private string mTitle;
        /// <summary>
        /// Название, описание линии
        /// </summary>
        public string Title
        {
            get
            {
                return mTitle;
            }
            set
            {
                Set(ref mTitle, value, nameof(Title));
            }
        }

        private string mUnit;
        /// <summary>
        /// V - Вольт, A - Ампер, Hz - герц, MX - сомнительная
        /// </summary>
        public string Unit
        {
            get
            {
                return mUnit;
            }
            set
            {
                Set(ref mUnit, value, nameof(Unit));
            }
        }

        /// <summary>
        /// Значение переменной
        /// </summary>
        private double mValue;
        public double Value
        {
            get
            {
                return mValue;
            }
            set
            {
                Set(ref mValue, value, nameof(Value));
            }
        }

        private double mAngle;
        /// <summary>
        /// Угол вектора
        /// </summary>
        public double Angle
        {
            get
            {
                return mAngle;
            }
            set
            {
                Set(ref mAngle, value, nameof(Angle));
            }
        }

        private double mRe;
        /// <summary>
        /// Действительноя часть вектора
        /// </summary>
        public double Re
        {
            get
            {
                return mRe;
            }
            set
            {
                Set(ref mRe, value, nameof(Re));
            }
        }

        private double mIm;
        /// <summary>
        /// Мнимая часть вектора
        /// </summary>
        public double Im
        {
            get
            {
                return mIm;
            }
            set
            {
                Set(ref mIm, value, nameof(Im));
            }
        }

        private Brush mStroke = new SolidColorBrush(Colors.Black);
        /// <summary>
        /// Цвет линии
        /// </summary>
        public Brush Stroke
        {
            get
            {
                return mStroke;
            }
            set
            {
                // The reference check means assigning the same brush raises nothing. A non-solid
                // brush has no single colour, so StrokeColor falls back to black; for example, a
                // gradient brush reports black through StrokeColor and StrokeOxyColor.
                if (mStroke != value)
                {
                    mStroke = value;
                    RaisePropertyChanged(nameof(Stroke));

                    var sc = mStroke as SolidColorBrush;
                    mColor = sc != null ? sc.Color : Colors.Black;
                    RaisePropertyChanged(nameof(StrokeColor));
                    RaisePropertyChanged(nameof(StrokeOxyColor));
                }
            }
        }

        private double mStrokeThickness = 2;
        /// <summary>
        /// Толщина линии
        /// </summary>
        public double StrokeThickness
        {
            get
            {
                return mStrokeThickness;
            }
            set
            {
                Set(ref mStrokeThickness, value, nameof(StrokeThickness));
            }
        }

        private List<DashMenuItemViewModel> mDashMenuItems;
        public List<DashMenuItemViewModel> DashMenuItems
        {
            get
            {
                return mDashMenuItems;
            }
            set
            {
                Set(ref mDashMenuItems, value, nameof(DashMenuItems));
            }
        }

        private Color mColor;

        public Color StrokeColor
        {
            get
            {
                return mColor;
            }
            // There is no equality check: each assignment builds a new SolidColorBrush and raises
            // all three colour notifications, so Stroke gets a new instance every time.
            set
            {
                mColor = value;
                mStroke = new SolidColorBrush(mColor);
                RaisePropertyChanged(nameof(StrokeColor));
                RaisePropertyChanged(nameof(StrokeOxyColor));
                RaisePropertyChanged(nameof(Stroke));
            }
        }

        /// <summary>
        /// Computed from mColor on each read through the OxyPlot WPF converters; setting it goes
        /// through StrokeColor, which rebuilds the brush.
        /// </summary>
        public OxyColor StrokeOxyColor
        {
            get
            {
                return OxyPlot.Wpf.ConverterExtensions.ToOxyColor(mColor);
            }
            set
            {
                StrokeColor = OxyPlot.Wpf.ConverterExtensions.ToColor(value);
            }
        }

        private DoubleCollection mStrokeDashArray;
        public DoubleCollection StrokeDashArray
        {
            get
            {
                return mStrokeDashArray;
            }
            set
            {
                // Writes mOxyLineStyle directly as LineStyle.None rather than through
                // OxyLineStyle, whose setter would rebuild the dash array from the style and
                // overwrite the pattern just assigned.
                if (mStrokeDashArray != value)
                {
                    mStrokeDashArray = value;
                    mOxyLineStyle = LineStyle.None;
                    RaisePropertyChanged(nameof(StrokeDashArray));
                    RaisePropertyChanged(nameof(OxyLineStyle));
                }
            }
        }


        private LineStyle mOxyLineStyle;
        public LineStyle OxyLineStyle
        {
            get
            {
                return mOxyLineStyle;
            }
            // The dash array comes from LineStyleHelper.GetDashArray, and a style with no dash
            // array leaves StrokeDashArray null. Writing the field directly avoids the
            // StrokeDashArray setter, which would reset the style to None.
            set
            {
                mOxyLineStyle = value;
                var oxyDash = OxyPlot.LineStyleHelper.GetDashArray(mOxyLineStyle);
                mStrokeDashArray = oxyDash != null ? new DoubleCollection(oxyDash) : null;
                RaisePropertyChanged(nameof(OxyLineStyle));
                RaisePropertyChanged(nameof(StrokeDashArray));
            }
        }

        /// <summary>
        /// The model and series are optional; unless both are given, UpdateSeriesColor does
        /// nothing.
        /// </summary>
        public ToolChartLegendItem(VectorSignal vectorSignal, ChartColorType tp = ChartColorType.Vector, PlotModel model = null, LineSeries ls = null) : base(null)
        {
            VectorSignal = vectorSignal;
            mChartColorType = tp;
            mModel = model;
            LineSeries = ls;
        }

        /// <summary>
        /// Empty because the row has no culture-dependent text.
        /// </summary>
        protected override void SetSupportedCulture()
        {
        }

        public void UpdateSeriesColor(OxyPlot.OxyColor color)
        {
            // Needs both a plot model and a series. InvalidatePlot(false) redraws without updating
            // series data. The colour then goes to the signal, if there is one, and to
            // StrokeOxyColor, which raises the colour and brush notifications.
            if (mModel != null && LineSeries != null)
            {
                LineSeries.Color = color;
                mModel.InvalidatePlot(false);
                if (VectorSignal != null)
                {
                    VectorSignal.LineColor = color;
                }
                StrokeOxyColor = color;
            }
        }


        public enum ChartColorType
        {
            Vector,
            Frequency,
            Complex
        }
    }
}
