/*
 * Legend row for one series of the vector diagram: it shows title, unit, magnitude, angle and
 * real/imaginary parts, and carries the stroke style the legend draws with. The colour is kept in
 * step across three forms: the WPF Brush, the WPF Color and the OxyPlot OxyColor. The line pattern
 * is kept in step across two: a WPF dash array and an OxyPlot LineStyle. UpdateSeriesColor pushes
 * a new colour into the plotted LineSeries, the linked VectorSignal and the legend's colour
 * properties.
 */
using VALMELIX.CommonViewModels;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Wpf;
using System.Collections.Generic;
using System.Windows.Media;

namespace VALMELIX.ViewModels.VectorDiagram
{
    public class ToolChartLegendItemViewModel : ApplicationViewModelBase
    {
        public enum ChartColorType
        {
            Vector,
            Frequency,
            Complex
        }
        private readonly ChartColorType mChartColorType;
        private readonly PlotModel mModel;

        public VectorSignal VectorSignal { get; set; }
        public LineSeries LineSeries { get; set; }

        #region Number

        private int mNumber;

        public int Number
        {
            get => mNumber;
            set => Set(ref mNumber, value);
        }
        #endregion

        #region Title property

        private string mTitle;

        public string Title
        {
            get => mTitle; 
            set => Set(ref mTitle, value);
        }
        #endregion

        #region Unit property

        private string mUnit;

        public string Unit
        {
            get => mUnit;
            set => Set(ref mUnit, value);
        }
        #endregion

        #region Value property

        private double mValue;

        public double Value
        {
            get => mValue; 
            set => Set(ref mValue, value);
        }
        #endregion

        #region Angle property

        private double mAngle;

        public double Angle 
        {
            get => mAngle; 
            set => Set(ref mAngle, value);
        }
        #endregion

        #region Re property

        private double mRe;

        public double Re 
        {
            get => mRe; 
            set => Set(ref mRe, value);
        }
        #endregion

        #region Im property

        private double mIm;

        public double Im
        {
            get => mIm; 
            set => Set(ref mIm, value);
        }
        #endregion

        #region Combobox property

        private List<DashMenuItemViewModel> mDashMenuItems;

        public List<DashMenuItemViewModel> DashMenuItems
        {
            get => mDashMenuItems; 
            set => Set(ref mDashMenuItems, value);
        }

        private Brush mStroke = new SolidColorBrush(Colors.Black);
        public Brush Stroke 
        {
            get => mStroke; 
            set
            {
                // Non-solid or null brushes make the colour forms fall back to black; the brush
                // itself is kept as given.
                if (mStroke != value)
                {
                    mStroke = value; 
                    RaisePropertyChanged("Stroke");
                    mColor = (mStroke as SolidColorBrush)?.Color ?? Colors.Black;
                    RaisePropertyChanged("StrokeColor");
                    RaisePropertyChanged("StrokeOxyColor");
                }
            }
        }

        private double mStrokeThickness = 2.0;
        public double StrokeThickness 
        {
            get => mStrokeThickness; 
            set => Set(ref mStrokeThickness, value); 
        }

        private Color mColor;
        public Color StrokeColor 
        {
            get => mColor;
            set
            {
                // Unlike Stroke, this setter has no equality check, so it always replaces the
                // brush and raises all three colour notifications.
                mColor = value;
                mStroke = new SolidColorBrush(mColor);
                RaisePropertyChanged("StrokeColor");
                RaisePropertyChanged("StrokeOxyColor");
                RaisePropertyChanged("Stroke");
            }
        }

        public OxyColor StrokeOxyColor
        {
            // Converts through OxyPlot's WPF helpers; setting it routes through StrokeColor, so
            // all three colour properties are raised.
            get => mColor.ToOxyColor();
            set => StrokeColor = value.ToColor();
        }

        private DoubleCollection mStrokeDashArray;
        public DoubleCollection StrokeDashArray
        {
            get => mStrokeDashArray;
            set
            {
                // A custom dash array no longer matches a named style, so the line style is reset
                // to LineStyle.None.
                if (mStrokeDashArray != value)
                {
                    mStrokeDashArray = value;
                    mOxyLineStyle = LineStyle.None;
                    RaisePropertyChanged("StrokeDashArray");
                    RaisePropertyChanged("OxyLineStyle");
                }
            }
        }

        private LineStyle mOxyLineStyle;
        public LineStyle OxyLineStyle
        {
            get => mOxyLineStyle;
            set
            {
                mOxyLineStyle = value;
                // Fields are written directly rather than through the other setter, so the two
                // pattern setters never call each other. A style without a dash pattern yields a
                // null StrokeDashArray.
                var dashArray = LineStyleHelper.GetDashArray(mOxyLineStyle);
                mStrokeDashArray = dashArray == null ? null : new DoubleCollection(dashArray);
                RaisePropertyChanged("OxyLineStyle");
                RaisePropertyChanged("StrokeDashArray");
            }
        }
        #endregion

        /// <summary>
        /// The plot model and series are optional; without both, UpdateSeriesColor has no effect.
        /// </summary>
        public ToolChartLegendItemViewModel(VectorSignal vectorSignal, ChartColorType tp = ChartColorType.Vector, PlotModel model = null, LineSeries ls = null) : base()
        { 
            VectorSignal = vectorSignal;
            mChartColorType = tp;
            mModel = model;
            LineSeries = ls;
        }

        protected override void SetSupportedCulture() { }

        /// <summary>
        /// Does nothing unless both a plot model and a series were supplied. InvalidatePlot(false)
        /// redraws without updating the series data, and the linked signal is updated only when one
        /// is set.
        /// </summary>
        public void UpdateSeriesColor(OxyColor color)
        {
            if (mModel != null && LineSeries != null)
            {
                LineSeries.Color = color;
                mModel.InvalidatePlot(false);
                if (VectorSignal != null)
                {
                    VectorSignal.LineColor = color;
                }

                // Повторная инициализация brush-кисти для линий/легенд/границ
                StrokeOxyColor = color;
            }
        }
    }
}
