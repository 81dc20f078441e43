/*
 * Holds the data rows for analog diagnostics. Threshold is a plain record of name, numeric value
 * and unit. AnalogValue describes one measured channel: its value and angle are kept as
 * preformatted strings, and both are assigned through the base Set helper with their property
 * names.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using System;

namespace VALMELIX.ViewModels.Diagnostic
{
    public class Threshold
    {
        public String Name { get; set; }
        public double Value { get; set; }
        public String Unit { get; set; }
    }

    public class AnalogValue : ViewModelBase
    {
        public int Index;
        public String Name { get; set; }
        public String Unit { get; set; }
        /// <summary>
        /// The measurement type is the primary one unless a caller assigns another.
        /// </summary>
        public MeasureType MeasureType = MeasureType.Primary;

        private String mValue;
        public String Value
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

        private String mAngle;
        public String Angle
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
    }
}
