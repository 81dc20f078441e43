/*
 * Labels each time zone choice with a fixed UTC offset string. No text source value is read, so
 * SetSupportedCulture assigns the same text in every culture. It runs in the constructor and again
 * on each culture change without altering the label. The enum names encode the offset: M gives
 * '-', P gives '+', the case with only underscores gives '±', and the two number groups become
 * hours and minutes.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;

namespace VALMELIX.CommonViewModels
{
    public class TimezoneTextViewModel : KeyValueViewModelGeneric<TimezoneEnum>
    {
        #region Constructors
        public TimezoneTextViewModel(ApplicationTextViewModel appText, TimezoneEnum key) : base(appText, key) 
        {
            SetSupportedCulture();
        }
        #endregion

        #region Methods

        /// <summary>
        /// The switch maps 39 zone values: 15 negative offsets, one zero offset and 23 positive
        /// offsets.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            // Each case concatenates three parts. Because the left operand is a string, the char
            // sign is appended as text rather than added as a number, so UTC_M_05_00 yields
            // "UTC-05:00".
            switch(Key)
            {
                // Negative offsets come first, from -12:00 upward. Hours always have two digits,
                // so minus nine and a half hours is written "09:30".
                case TimezoneEnum.UTC_M_12_00:
                    Value = "UTC" + '-' + "12:00";
                    break;
                case TimezoneEnum.UTC_M_11_00:
                    Value = "UTC" + '-' + "11:00";
                    break;
                case TimezoneEnum.UTC_M_10_00:
                    Value = "UTC" + '-' + "10:00";
                    break;
                // Half-hour offsets keep their minutes in the text, so UTC_M_09_30 gives
                // "UTC-09:30".
                case TimezoneEnum.UTC_M_09_30:
                    Value = "UTC" + '-' + "09:30";
                    break;
                case TimezoneEnum.UTC_M_09_00:
                    Value = "UTC" + '-' + "09:00";
                    break;
                case TimezoneEnum.UTC_M_08_00:
                    Value = "UTC" + '-' + "08:00";
                    break;
                case TimezoneEnum.UTC_M_07_00:
                    Value = "UTC" + '-' + "07:00";
                    break;
                case TimezoneEnum.UTC_M_06_00:
                    Value = "UTC" + '-' + "06:00";
                    break;
                case TimezoneEnum.UTC_M_05_00:                
                    Value = "UTC" + '-' + "05:00";
                    break;
                case TimezoneEnum.UTC_M_04_30:                
                    Value = "UTC" + '-' + "04:30";
                    break;
                case TimezoneEnum.UTC_M_04_00:                
                    Value = "UTC" + '-' + "04:00";
                    break;
                case TimezoneEnum.UTC_M_03_30:                
                    Value = "UTC" + '-' + "03:30";
                    break;
                case TimezoneEnum.UTC_M_03_00:                
                    Value = "UTC" + '-' + "03:00";
                    break;
                case TimezoneEnum.UTC_M_02_00:                
                    Value = "UTC" + '-' + "02:00";
                    break;
                // UTC_M_01_00 is the negative offset closest to zero and gives "UTC-01:00".
                case TimezoneEnum.UTC_M_01_00:                
                    Value = "UTC" + '-' + "01:00";
                    break;
                // The zero offset uses '±' instead of '+' or '-', so the label reads "UTC±00:00".
                case TimezoneEnum.UTC___00_00:                
                    Value = "UTC" + '±' + "00:00";
                    break;
                // Positive offsets follow in ascending order, up to +14:00.
                case TimezoneEnum.UTC_P_01_00:                
                    Value = "UTC" + '+' + "01:00";
                    break;
                case TimezoneEnum.UTC_P_02_00:                
                    Value = "UTC" + '+' + "02:00";
                    break;
                case TimezoneEnum.UTC_P_03_00:                
                    Value = "UTC" + '+' + "03:00";
                    break;
                case TimezoneEnum.UTC_P_03_30:                
                    Value = "UTC" + '+' + "03:30";
                    break;
                case TimezoneEnum.UTC_P_04_00:                
                    Value = "UTC" + '+' + "04:00";
                    break;
                case TimezoneEnum.UTC_P_04_30:                
                    Value = "UTC" + '+' + "04:30";
                    break;
                case TimezoneEnum.UTC_P_05_00:                
                    Value = "UTC" + '+' + "05:00";
                    break;
                // UTC_P_05_30 gives "UTC+05:30". Minutes of 30 and 45 are literal text, not
                // computed from the hours.
                case TimezoneEnum.UTC_P_05_30:                
                    Value = "UTC" + '+' + "05:30";
                    break;
                // UTC_P_05_45 is one of two quarter-hour offsets here and gives "UTC+05:45".
                case TimezoneEnum.UTC_P_05_45:                
                    Value = "UTC" + '+' + "05:45";
                    break;
                case TimezoneEnum.UTC_P_06_00:                
                    Value = "UTC" + '+' + "06:00";
                    break;
                case TimezoneEnum.UTC_P_06_30:                
                    Value = "UTC" + '+' + "06:30";
                    break;
                case TimezoneEnum.UTC_P_07_00:                
                    Value = "UTC" + '+' + "07:00";
                    break;
                case TimezoneEnum.UTC_P_08_00:                
                    Value = "UTC" + '+' + "08:00";
                    break;
                case TimezoneEnum.UTC_P_09_00:                
                    Value = "UTC" + '+' + "09:00";
                    break;
                case TimezoneEnum.UTC_P_09_30:                
                    Value = "UTC" + '+' + "09:30";
                    break;
                case TimezoneEnum.UTC_P_10_00:                
                    Value = "UTC" + '+' + "10:00";
                    break;
                case TimezoneEnum.UTC_P_10_30:                
                    Value = "UTC" + '+' + "10:30";
                    break;
                // Half-hour positive offsets such as UTC_P_11_30 yield "UTC+11:30"; the sign char
                // is '+' for every P case.
                case TimezoneEnum.UTC_P_11_00:
                    Value = "UTC" + '+' + "11:00";
                    break;
                case TimezoneEnum.UTC_P_11_30:
                    Value = "UTC" + '+' + "11:30";
                    break;
                case TimezoneEnum.UTC_P_12_00:                
                    Value = "UTC" + '+' + "12:00";
                    break;
                // This is the other quarter-hour offset; its minute part "45" is written as is.
                case TimezoneEnum.UTC_P_12_45:                
                    Value = "UTC" + '+' + "12:45";
                    break;
                // UTC_P_13_00 and UTC_P_14_00 go past +12:00. The strings are literal, so no range
                // check limits them.
                case TimezoneEnum.UTC_P_13_00:                
                    Value = "UTC" + '+' + "13:00";
                    break;
                // UTC_P_14_00 is the largest offset mapped. An enum value without a case leaves
                // Value unchanged.
                case TimezoneEnum.UTC_P_14_00:                
                    Value = "UTC" + '+' + "14:00";
                    break;
            }
        }
        #endregion
    }
}
