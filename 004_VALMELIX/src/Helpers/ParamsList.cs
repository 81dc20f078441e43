/*
 * Builds two fixed lookup lists that pair enum members from the configuration namespace with a
 * text label for each: one for serial baud rates and one for UTC offsets. Both are static fields
 * filled by their initializers when the class is first used. They are the only data here, and
 * nothing in this class reads or changes them afterwards.
 */
using VALMELIX.Configuration;
using System.Collections.Generic;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// Holds only static members, so the lists are reached through the type name and no instance is
    /// needed.
    /// </summary>
    public class ParamsList
    {
        /// <summary>
        /// Fourteen entries in ascending rate order, from 300 up to 256000, and each label is the
        /// rate written as plain decimal digits. For example, zero-based position 5 gives
        /// BaudRate_9600 with label "9600". Because the field is static and not readonly, one list
        /// object is shared, and any entry added, removed or reassigned is seen by every user.
        /// </summary>
        public static List<KeyValue<BaudRateEnum>> BaudRateItemsSource = new List<KeyValue<BaudRateEnum>>
        {
            new KeyValue<BaudRateEnum>(BaudRateEnum.BaudRate_300,    "300"),
            new KeyValue<BaudRateEnum>(BaudRateEnum.BaudRate_600,    "600"),
            new KeyValue<BaudRateEnum>(BaudRateEnum.BaudRate_1200,   "1200"),
            new KeyValue<BaudRateEnum>(BaudRateEnum.BaudRate_2400,   "2400"),
            new KeyValue<BaudRateEnum>(BaudRateEnum.BaudRate_4800,   "4800"),
            new KeyValue<BaudRateEnum>(BaudRateEnum.BaudRate_9600,   "9600"),
            new KeyValue<BaudRateEnum>(BaudRateEnum.BaudRate_14400,  "14400"),
            new KeyValue<BaudRateEnum>(BaudRateEnum.BaudRate_19200,  "19200"),
            new KeyValue<BaudRateEnum>(BaudRateEnum.BaudRate_38400,  "38400"),
            new KeyValue<BaudRateEnum>(BaudRateEnum.BaudRate_56000,  "56000"),
            new KeyValue<BaudRateEnum>(BaudRateEnum.BaudRate_57600,  "57600"),
            new KeyValue<BaudRateEnum>(BaudRateEnum.BaudRate_115200, "115200"),
            new KeyValue<BaudRateEnum>(BaudRateEnum.BaudRate_128000, "128000"),
            new KeyValue<BaudRateEnum>(BaudRateEnum.BaudRate_256000, "256000"),
        };

        /// <summary>
        /// Thirty-nine offsets in ascending order from UTC-12:00 to UTC+14:00, including half-hour
        /// and quarter-hour ones such as UTC+05:45 and UTC+12:45. Each label is UTC, a sign,
        /// two-digit hours, a colon and the minutes. The zero offset uses ± rather than + or -,
        /// matching its enum member, which has neither M nor P. The list's order is only the order
        /// written here; nothing sorts it by enum value at run time.
        /// </summary>
        public static List<KeyValue<UtcEnum>> UtcItemsSource = new List<KeyValue<UtcEnum>>
        {
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_12_00, "UTC-12:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_11_00, "UTC-11:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_10_00, "UTC-10:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_09_30, "UTC-09:30"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_09_00, "UTC-09:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_08_00, "UTC-08:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_07_00, "UTC-07:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_06_00, "UTC-06:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_05_00, "UTC-05:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_04_30, "UTC-04:30"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_04_00, "UTC-04:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_03_30, "UTC-03:30"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_03_00, "UTC-03:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_02_00, "UTC-02:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_M_01_00, "UTC-01:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC___00_00, "UTC±00:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_01_00, "UTC+01:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_02_00, "UTC+02:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_03_00, "UTC+03:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_03_30, "UTC+03:30"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_04_00, "UTC+04:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_04_30, "UTC+04:30"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_05_00, "UTC+05:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_05_30, "UTC+05:30"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_05_45, "UTC+05:45"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_06_00, "UTC+06:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_06_30, "UTC+06:30"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_07_00, "UTC+07:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_08_00, "UTC+08:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_09_00, "UTC+09:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_09_30, "UTC+09:30"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_10_00, "UTC+10:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_10_30, "UTC+10:30"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_11_00, "UTC+11:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_11_30, "UTC+11:30"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_12_00, "UTC+12:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_12_45, "UTC+12:45"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_13_00, "UTC+13:00"),
            new KeyValue<UtcEnum>(UtcEnum.UTC_P_14_00, "UTC+14:00"),
        };
    }

}
