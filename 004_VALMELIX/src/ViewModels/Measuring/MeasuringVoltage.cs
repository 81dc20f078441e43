/*
 * Bindable display column for one set of voltage readings: magnitudes, matching angles and per-row
 * visibility flags, held as strings or Visibility values and published through the base Set
 * helper. Header and ColumnIndex are fixed at construction and identify the column. Everything
 * else is written later by whatever fills the column; no value is computed here.
 */
using VALMELIX.CommonViewModels;
using System.Windows;

namespace VALMELIX.ViewModels.Measuring
{
    public class MeasuringVoltage : ApplicationViewModelBase
    {
        /// <summary>
        /// Column caption and position, both set only by the constructor.
        /// </summary>
        public string Header { get; }
        public int ColumnIndex { get; }

        /// <summary>
        /// Plain auto-property: unlike the flags below, it raises no change notification, so later
        /// changes are not announced to the view.
        /// </summary>
        public Visibility Visibility { get; set; } = Visibility.Visible;

        #region UabcVisibility property

        /// <summary>
        /// Row flags start Visible; this one and the Ubc and Uca flags are initialized explicitly.
        /// </summary>
        private Visibility mUabcVisibility = Visibility.Visible;

        public Visibility UabcVisibility
        {
            get { return mUabcVisibility; }
            set { Set(ref mUabcVisibility, value); }
        }
        #endregion

        #region Ua property

        /// <summary>
        /// Readings are stored as ready-made text; this class does no formatting or rounding, so
        /// the writer decides precision and units.
        /// </summary>
        private string mUa;

        public string Ua
        {
            get { return mUa; }
            set { Set(ref mUa, value); }
        }
        #endregion

        #region Ub property

        private string mUb;

        public string Ub
        {
            get { return mUb; }
            set { Set(ref mUb, value); }
        }
        #endregion

        #region Uc property

        private string mUc;

        public string Uc
        {
            get { return mUc; }
            set { Set(ref mUc, value); }
        }
        #endregion

        #region Uab property

        private string mUab;

        public string Uab
        {
            get { return mUab; }
            set { Set(ref mUab, value); }
        }
        #endregion

        #region UbcVisibility property

        /// <summary>
        /// Each visibility flag is independent; none is derived from another in this class.
        /// </summary>
        private Visibility mUbcVisibility = Visibility.Visible;

        public Visibility UbcVisibility
        {
            get { return mUbcVisibility; }
            set { Set(ref mUbcVisibility, value); }
        }
        #endregion

        #region Ubc property

        private string mUbc;

        public string Ubc
        {
            get { return mUbc; }
            set { Set(ref mUbc, value); }
        }
        #endregion

        #region UcaVisibility property

        private Visibility mUcaVisibility = Visibility.Visible;

        public Visibility UcaVisibility
        {
            get { return mUcaVisibility; }
            set { Set(ref mUcaVisibility, value); }
        }
        #endregion

        #region Uca property

        private string mUca;

        public string Uca
        {
            get { return mUca; }
            set { Set(ref mUca, value); }
        }

        #endregion

        #region U1Visibility property

        /// <summary>
        /// No initializer, but default(Visibility) is Visible, so the U1, U2 and U0 rows also start
        /// shown until a caller hides them.
        /// </summary>
        private Visibility mU1Visibility;

        public Visibility U1Visibility
        {
            get { return mU1Visibility; }
            set { Set(ref mU1Visibility, value); }
        }
        #endregion

        #region U1 property

        private string mU1;

        public string U1
        {
            get { return mU1; }
            set { Set(ref mU1, value); }
        }
        #endregion

        #region U2Visibility property

        private Visibility mU2Visibility;

        public Visibility U2Visibility
        {
            get { return mU2Visibility; }
            set { Set(ref mU2Visibility, value); }
        }
        #endregion

        #region U2 property

        private string mU2;

        public string U2
        {
            get { return mU2; }
            set { Set(ref mU2, value); }
        }
        #endregion

        #region U0Visibility property

        private Visibility mU0Visibility;

        public Visibility U0Visibility
        {
            get { return mU0Visibility; }
            set { Set(ref mU0Visibility, value); }
        }
        #endregion

        #region U0 property

        private string mU0;

        public string U0
        {
            get { return mU0; }
            set { Set(ref mU0, value); }
        }
        #endregion

        #region UaAngle property

        /// <summary>
        /// Angle strings pair one-to-one with the magnitude strings above and, like them, are plain
        /// text set from outside.
        /// </summary>
        private string mUaAngle;

        public string UaAngle
        {
            get { return mUaAngle; }
            set { Set(ref mUaAngle, value); }
        }
        #endregion

        #region UbAngle property

        private string mUbAngle;

        public string UbAngle
        {
            get { return mUbAngle; }
            set { Set(ref mUbAngle, value); }
        }
        #endregion

        #region UcAngle property

        private string mUcAngle;

        public string UcAngle
        {
            get { return mUcAngle; }
            set { Set(ref mUcAngle, value); }
        }
        #endregion

        #region UabAngle property

        private string mUabAngle;

        public string UabAngle
        {
            get { return mUabAngle; }
            set { Set(ref mUabAngle, value); }
        }
        #endregion

        #region UbcAngle property

        private string mUbcAngle;

        public string UbcAngle
        {
            get { return mUbcAngle; }
            set { Set(ref mUbcAngle, value); }
        }
        #endregion

        #region UcaAngle property

        private string mUcaAngle;

        public string UcaAngle
        {
            get { return mUcaAngle; }
            set { Set(ref mUcaAngle, value); }
        }
        #endregion

        #region U1Angle property

        private string mU1Angle;

        public string U1Angle
        {
            get { return mU1Angle; }
            set { Set(ref mU1Angle, value); }
        }
        #endregion

        #region U2Angle property

        private string mU2Angle;

        public string U2Angle
        {
            get { return mU2Angle; }
            set { Set(ref mU2Angle, value); }
        }
        #endregion

        #region U0Angle property

        private string mU0Angle;

        public string U0Angle
        {
            get { return mU0Angle; }
            set { Set(ref mU0Angle, value); }
        }
        #endregion

        /// <summary>
        /// Sets only the identifying fields; every reading starts null, so the view shows empty
        /// cells until the first update.
        /// </summary>
        public MeasuringVoltage(string header, int index) : base()
        {
            Header = header;
            ColumnIndex = index;
        }

        /// <summary>
        /// Empty override: this view model does no culture-specific work.
        /// </summary>
        protected override void SetSupportedCulture() { }
    }
}
