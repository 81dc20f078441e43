/*
 * Holds the settings for a labelled combo box. The items, label and label width go to the base
 * view model, and this class adds the combo box width, a tooltip and the layout orientation. Each
 * setter passes its new value and property name to the inherited Set.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace CommonControlsLibrary.ViewModels
{
    public class ComboBoxControlViewModel : ItemBoxControlViewModel
    {
        #region Ctor ------------------------------------------------------------

        /// <summary>
        /// Only items has no default; the rest default to no label, NaN widths and horizontal
        /// orientation.
        /// </summary>
        public ComboBoxControlViewModel(List<object> items,
            string label = null, double labelWidth = double.NaN,
            double comboBoxWidth = double.NaN,
            Orientation controlOrientation = Orientation.Horizontal) 
            : base(items, label, labelWidth)
        {
            // The fields are assigned directly rather than through the setters, so Set is not
            // called for the initial values.
            this.mComboBoxWidth = comboBoxWidth;
            this.mControlOrientation = controlOrientation;
        }
        
        #endregion Ctor

        #region Properties ------------------------------------------------------

        private double mComboBoxWidth;
        /// <summary>
        /// Gets or sets the ComboBox width
        /// </summary>
        public double ComboBoxWidth
        {
            get { return this.mComboBoxWidth; }
            set { this.Set(ref this.mComboBoxWidth, value, nameof(ComboBoxWidth)); }
        }


        /// <summary>
        /// The constructor never sets this, so it stays null until assigned through the property.
        /// </summary>
        private object mComboBoxToolTip = null;
        /// <summary>
        /// Gets or sets the ComboBox tooltip
        /// </summary>
        public object ComboBoxToolTip
        {
            get { return this.mComboBoxToolTip; }
            set { this.Set(ref this.mComboBoxToolTip, value, nameof(ComboBoxToolTip)); }
        }

        private Orientation mControlOrientation;
        /// <summary>
        /// Gets or sets the control orientation
        /// </summary>
        public Orientation ControlOrientation
        {
            get { return this.mControlOrientation; }
            set { this.Set(ref this.mControlOrientation, value, nameof(ControlOrientation)); }
        }

        #endregion Properties
    }
}
