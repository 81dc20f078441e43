/*
 * Holds one column of display text: eight magnitude strings and seven angle strings, each backed
 * by a private field and passed to the base class's Set when assigned. Header and ColumnIndex are
 * fixed at construction. Separate Visibility flags let In, I0, I1, I2 and Ih2 be shown or hidden
 * on their own, apart from the column-wide Visibility. The class does no conversion, so callers
 * must supply already formatted strings, and every value stays null until first assigned.
 */
using VALMELIX.CommonViewModels;
using System.Windows;

namespace VALMELIX.ViewModels.Measuring
{
    public class MeasuringCurrent : ApplicationViewModelBase
    {
        public string Header { get; }

        /// <summary>
        /// Stored exactly as given with no range check, so negative or repeated indexes are
        /// accepted.
        /// </summary>
        public int ColumnIndex { get; }

        /// <summary>
        /// This is a plain auto-property, so its setter does not go through Set as every other
        /// settable property here does; it starts as Visible.
        /// </summary>
        public Visibility Visibility { get; set; } = Visibility.Visible;

        #region Ia
        private string mIa;
        /// <summary>
        /// The setter hands the backing field by reference to the base class's Set, the same
        /// pattern every value and visibility property below follows.
        /// </summary>
        public string Ia
        {
            get => mIa;
            set => Set(ref mIa, value);
        }
        #endregion

        #region Ib
        private string mIb;
        public string Ib
        {
            get => mIb;
            set => Set(ref mIb, value);
        }
        #endregion

        #region Ic
        private string mIc;
        public string Ic
        {
            get => mIc;
            set => Set(ref mIc, value);
        }
        #endregion

        #region In
        private string mIn;

        public string In
        {
            get => mIn;
            set => Set(ref mIn, value);
        }
        #endregion

        #region InVisibility
        /// <summary>
        /// Defaults to Visible, so the In value shows until a caller hides it; the I0, I1, I2 and
        /// Ih2 flags below share this default.
        /// </summary>
        private Visibility mInVisibility = Visibility.Visible;

        public Visibility InVisibility
        {
            get => mInVisibility;
            set => Set(ref mInVisibility, value);
        }
        #endregion

        #region I0
        private string mI0;
        public string I0
        {
            get => mI0;
            set => Set(ref mI0, value);
        }
        #endregion

        #region I0Visibility
        private Visibility mI0Visibility = Visibility.Visible;

        public Visibility I0Visibility
        {
            get => mI0Visibility;
            set => Set(ref mI0Visibility, value);
        }
        #endregion

        #region I1
        private string mI1;
        public string I1
        {
            get => mI1;
            set => Set(ref mI1, value);
        }
        #endregion

        #region I1Visibility
        private Visibility mI1Visibility = Visibility.Visible;

        public Visibility I1Visibility
        {
            get => mI1Visibility;
            set => Set(ref mI1Visibility, value);
        }
        #endregion

        #region I2
        private string mI2;
        public string I2
        {
            get => mI2;
            set => Set(ref mI2, value);
        }
        #endregion

        #region I2Visibility
        private Visibility mI2Visibility = Visibility.Visible;

        public Visibility I2Visibility
        {
            get => mI2Visibility;
            set => Set(ref mI2Visibility, value);
        }
        #endregion

        #region Ih2
        /// <summary>
        /// Ih2 has a visibility flag like In, I0, I1 and I2, but it is the one magnitude with no
        /// matching angle property.
        /// </summary>
        private string mIh2;
        public string Ih2
        {
            get => mIh2;
            set => Set(ref mIh2, value);
        }
        #endregion

        #region Ih2Visibility
        private Visibility mIh2Visibility = Visibility.Visible;

        public Visibility Ih2Visibility
        {
            get => mIh2Visibility;
            set => Set(ref mIh2Visibility, value);
        }
        #endregion

        #region IaAngle
        /// <summary>
        /// Angles are held as strings independent of their magnitudes, so setting Ia leaves IaAngle
        /// unchanged and each must be assigned on its own.
        /// </summary>
        private string mIaAngle;
        public string IaAngle
        {
            get => mIaAngle;
            set => Set(ref mIaAngle, value);
        }
        #endregion

        #region IbAngle
        private string mIbAngle;
        public string IbAngle
        {
            get => mIbAngle;
            set => Set(ref mIbAngle, value);
        }
        #endregion

        #region IcAngle
        private string mIcAngle;
        public string IcAngle
        {
            get => mIcAngle;
            set => Set(ref mIcAngle, value);
        }
        #endregion

        #region InAngle
        private string mInAngle;
        public string InAngle
        {
            get => mInAngle;
            set => Set(ref mInAngle, value);
        }
        #endregion

        #region I0Angle
        private string mI0Angle;
        public string I0Angle
        {
            get => mI0Angle;
            set => Set(ref mI0Angle, value);
        }
        #endregion

        #region I1Angle
        private string mI1Angle;
        public string I1Angle
        {
            get => mI1Angle;
            set => Set(ref mI1Angle, value);
        }
        #endregion

        #region I2Angle
        private string mI2Angle;
        public string I2Angle
        {
            get => mI2Angle;
            set => Set(ref mI2Angle, value);
        }
        #endregion

        /// <summary>
        /// Passes null to the base constructor; header and index are stored unchanged, and since
        /// both properties are get-only they cannot change after construction.
        /// </summary>
        public MeasuringCurrent(string header, int index) : base(null)
        {
            Header = header;
            ColumnIndex = index;
        }

        /// <summary>
        /// Overrides the base hook with an empty body, so this class adds no culture-dependent
        /// setup of its own.
        /// </summary>
        protected override void SetSupportedCulture()
        {
        }
    }
}
