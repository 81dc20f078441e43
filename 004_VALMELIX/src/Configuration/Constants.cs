/*
 * Collects the fixed values the configuration code shares: upper limits on counts and string
 * lengths, protection variable numbering ranges, WPF colours, section name strings, the scroll
 * step, version thresholds, name-validation regular expressions, a timestamp format, and folder
 * names and file extensions. Most members are compile-time constants. Colours and versions are
 * mutable static fields, because System.Windows.Media.Color and System.Version cannot be declared
 * const. SizeWheelScroll is the only member that is computed; it reads the operating system's
 * current wheel setting each time it is accessed.
 */
using System.Windows.Forms;
using System;
using Drawing = System.Windows.Media;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Static and stateless apart from the colour and version fields, which any code can reassign
    /// at run time.
    /// </summary>
    public static class Constants
    {
        //---------------------------------CONFIG-------------------------------//
        public const char LIST_DELIMITER = ';';
        /// <summary>
        /// Every limit below is an independent literal, not derived from the others, so changing a
        /// per-board or per-stream channel count does not change MaxAnalogChannelCount, MaxAnalogIn
        /// or MaxAnalogEq.
        /// </summary>
        public const int MaxBusCount = 4;
        public const int MaxAnalogBoardCount = 3;
        public const int AnalogBoardChannel = 12;
        public const int MaxStreamCount = 2;
        public const int StreamChannel = 8;
        public const int MaxAnalogChannelCount = 40;
        public const int MaxAnalogIn = 48;
        public const int MaxAnalogEq = 132;
        public const int EquationOffsetFabt = 33;
        public const int EquationOffsetRpa = 41;
        public const int AnalogEqCommonCount = 6;
        public const int MAX_DISCRETE_IN = 64;
        public const int MAX_DISCRETE_OUT = 64;
        public const int MAX_LOGIC_EQ = 256;
        public const int LOGIC_EQ_EQUATION_LENGTH = 192;
        public const int MAX_FBD = 128;
        public const int FDB_STRING_LENGTH = 192;
        public const int MAX_LOGIC_EQ_DT = 16;
        public const int LOGIC_EQ_DT_NAME_LENGTH = 32;
        public const int MESSAGE_LENGTH = 64;
        public const int MAX_OSC_LIST = 256;
        public const int MAX_MESSAGE = 128;
        public const int MAX_MATRIX_OUT = 128;
        public const int MAX_MATRIX_LED = 128;
        public const int MAX_MATRIX_MSG = 128;
        public const int MAX_MATRIX_OSC = 128;
        public const int MAX_LED = 16;
        public const int LED_NAME_LENGTH = 32;

        /// <summary>
        /// Outputs take numbers 1–99 and inputs 100–128, so the two ranges touch without gap or
        /// overlap. MaxProtectionVar equals ProtectionInputMax, so 128 bounds the whole numbering.
        /// </summary>
        public const int ProtectionOutputMin = 1;
        public const int ProtectionOutputMax = 99;
        public const int ProtectionInputMin = 100;
        public const int ProtectionInputMax = 128;
        public const int MaxProtectionVar = 128;
        //---------------------------------VARIABLES-----------------------------//
        public const int HMI_VariableCount = 16;
        public const int NDI_VariableCount = 24;
        public const int VL_VariableCount = 48;
        public const int VE_VariableCount = 48;
        public const int V_VariableCount = 48;
        public const int V_InputVariableCount = 256;
        public const int V_OutputVariableCount = 256;
        public const int STATUS_Count = 256;
        public const int MAX_CB = 5;
        public const int MaxSampleCount = 32;
        //---------------------------------NETWORK-------------------------------//
        public const int IP_LENGTH = 15;
        /// <summary>
        /// Seventeen characters fits a MAC address written as six two-digit hex groups joined by
        /// five separators.
        /// </summary>
        public const int MAC_LENGTH = 17;

        //----------------------------------COLORS---------------------------------//
        public static Drawing.Color ColorUse = Drawing.Colors.White;
        public static Drawing.Color ColorNoUse = Drawing.Color.FromRgb(0xff, 0x7f, 0x49);
        public static Drawing.Color ColorUseDefault = Drawing.Colors.DarkGray;
        public static Drawing.Color MatrixBorderColor = Drawing.Color.FromRgb(0xdd, 0xdd, 0xdd);

        //-------------------------------SECTION NAMES------------------------------//
        public const string ConfigSectionName = "Config";
        public const string FabtSectionName = "FABT";
        public const string AbtSectionName = "ABT";
        public const string RnmSectionName = "RNM";
        public const string AscSectionName = "ASC";
        public const string SerialSectionName = "Serial";
        public const string NetworkSectionName = "Network";
        public const string ProtocolSectionName = "Protocol";
        public const string TimeSyncSectionName = "TimeSync";
        public const string DisplaySectionName = "Display";
        public const string DiscreteInSectionName = "DiscreteIn";
        public const string DiscreteOutSectionName = "DiscreteOut";
        public const string CtsSectionName = "CTS";
        public const string VtsSectionName = "VTS";
        public const string TwcbSectionName = "TWCB";
        public const string LogicEqSectionName = "LogicEq";
        public const string LogicEqDtSectionName = "LogicEqDt";
        public const string FbdSectionName = "FBD";
        public const string ComtradeSectionName = "Comtrade";
        public const string OscListSectionName = "OscList";
        public const string LedSectionName = "Led";
        public const string MnemoSchemeSectionName = "MnemoScheme";
        public const string MnemoSchemeConfigSectionName = "MnemoSchemeConfig";
        public const string MessageSectionName = "Message";
        public const string MatrixOutSectionName = "MatrixOut";
        public const string MatrixLedSectionName = "MatrixLed";
        public const string MatrixMsgSectionName = "MatrixMsg";
        public const string MatrixOscSectionName = "MatrixOsc";
        public const string DebugSectionName = "Debug";
        public const string CrcSectionName = "CRC";

        //--------------------------------SIZES-------------------------------//
        public static int SizeWheelScroll
        {
            get { return SizeStepScroll * SystemInformation.MouseWheelScrollLines; }
        }
        public const int SizeStepScroll = 16;
        //--------------------------------VERSIONS----------------------------//
        public static Version CurrentConfigVersion = new Version(1, 32, 0);
        public static Version CurrentTerminalVersion = new Version(1, 32, 0);
        public static Version OscVersionMin = new Version(1, 11, 0);
        public static Version LogVersionMin = new Version(1, 11, 0);
        public static Version RecVersionMin = new Version(1, 11, 0);
        public static Version ResetRealTimeVersionMin = new Version(1, 5, 3);
        public static Version ResistanceVersionMin = new Version(1, 10, 0);
        public static Version CpuLoadMinVersion = new Version(1, 10, 0);
        public static Version ResistanceClPhaseVersionMin = new Version(1, 11, 0);
        public static Version FsAccessViaModbusVersionMin = new Version(1, 11, 0);
        public static Version UtcTimeSyncVersionMin = new Version(1, 11, 0);
        public static Version BypassBreakerVersionMin = new Version(1, 12, 0);
        public static Version EditKfVersionMin = new Version(1, 21, 0);
        public static Version OutputStateVersionMin = new Version(1, 27, 0);
        public static Version ResetVersionMin = new Version(1, 29, 0);

        //--------------------------------FILE EXTENSIONS----------------------------//
        public const string InputOutputNameRegex = @"^[a-zA-Zа-яА-Я0-9 _()/.^+-]*$";
        /// <summary>
        /// The first character must be a Latin letter, followed by any number of Latin letters,
        /// digits or underscores. Unlike the pattern above, an empty string fails here.
        /// </summary>
        public const string TimeDelayNameRegex = @"^[A-Za-z][A-Za-z0-9_]*$";
        /// <summary>
        /// Day.month.year with a 24-hour clock and milliseconds. The dots and colons are literal
        /// separators, so parsing with this format needs exactly this layout.
        /// </summary>
        public const string FileDateTimeFormat = "dd.MM.yyyy HH:mm:ss.fff";
        public const string DateTimePickerFormat = "dd.MM.yyyy HH:mm:ss";
        public const string OscFolderName = "osc";
        public const string LogFolderName = "log";
        public const string RecFolderName = "rec";
        public const string DatExtension = ".dat";
        public const string CfgExtension = ".cfg";
        /// <summary>
        /// Each extension includes its leading dot, matching what Path.GetExtension returns, so it
        /// can be appended to a base name directly.
        /// </summary>
        public const string ConfigExtension = ".apscfg";
    }
}
