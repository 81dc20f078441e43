/*
 * Abstract base for a view model that pairs a fixed numeric coefficient with display text, a
 * tooltip and an enabled flag. The setters go through the base Set with each property's name.
 * ToString shows the window text, and Clone makes a shallow copy.
 */
using System;

namespace VALMELIX.CommonViewModels
{
    public abstract class UnitTextViewModelBase : ApplicationViewModelBase, ICloneable
    {
        #region [Public properties]

        public readonly double Coefficient;

        /// <summary>
        /// The cast truncates toward zero before boxing, so a coefficient of 2.9 gives key 2, and
        /// coefficients 1.2 and 1.9 share key 1.
        /// </summary>
        public virtual object Key => (int)Coefficient;

        public bool IsEnabled
        {
            get { return mIsEnabled; }
            set { base.Set(ref mIsEnabled, value, nameof(IsEnabled)); }
        }
        private bool mIsEnabled = true;

        private string mToolTip;
        public string ToolTip
        {
            get { return this.mToolTip; }
            set { base.Set(ref mToolTip, value, nameof(ToolTip)); }
        }

        private string mWindowText;
        public string WindowText
        {
            get { return this.mWindowText; }
            set { base.Set(ref mWindowText, value, nameof(WindowText)); }
        }

        #endregion

        #region [Ctor's]

        protected UnitTextViewModelBase(ApplicationTextViewModel appText, double coefficient)
            : base(appText)
        {
            this.Coefficient = coefficient;
        }

        #endregion

        #region [Overrides]

        public override string ToString()
        {
            return this.WindowText;
        }

        public object Clone()
        {
            // MemberwiseClone copies field by field, so the clone keeps the same coefficient and
            // flag and shares the string references.
            return this.MemberwiseClone();
        }

        #endregion
    }
}
