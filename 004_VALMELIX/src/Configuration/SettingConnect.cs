/*
 * Defines the connection settings as four INI sections (serial, network, protocol and time sync),
 * each a Section whose constructor registers its parameters in ParameterList through
 * InitVariables. SettingConnect builds all four with the same text model and file data. Protocol
 * and TimeSync check dependencies by reading sibling sections through mFileData.SettingConnect
 * rather than through their own fields. If Protocol's check runs before TimeSync's, any protocol
 * it switches off feeds into TimeSync's check. The Legacy overrides adjust values only for file
 * data whose version is below 1.0.0.
 */
using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    public class Serial : Section
    {
        public ValueParamsBool RS485_Enable = new ValueParamsBool(true, "RS485_Enable");

        /// <summary>
        /// Baud rate defaults to 57600 within 300 to 256000; FileName is the key that Legacy code
        /// looks up in the file's section.
        /// </summary>
        public ValueParamsInt RS485_BaudRate = new ValueParamsInt(57600, 300, 256000, UnitEnum.None, 1, 0, "RS485_BaudRate") { FileName = "RS485_BaudRate" };

        public ValueParamsInt RS485_Parity = new ValueParamsInt(0, 0, 2, UnitEnum.None, 1, 0, "RS485_Parity") { FileName = "RS485_Parity" };

        public ValueParamsBool USB_Enable = new ValueParamsBool(true, "USB_Enable");

        public Serial(ApplicationTextViewModel applicationText, FileData fileData)
            : base(applicationText, fileData, "Serial")
        {
            // Field initializers run before this constructor body, so every parameter object
            // exists by the time InitVariables adds it.
            InitVariables();
        }
        protected override void SetSupportedCulture()
        {

        }

        public override void InitVariables()
        {
            // The order of these calls is the order of the parameters in ParameterList.
            ParameterList.Add(RS485_Enable);
            ParameterList.Add(RS485_BaudRate);
            ParameterList.Add(RS485_Parity);
            ParameterList.Add(USB_Enable);
        }
    }

    public class SettingConnect
    {
        public Network Network;
        public Serial Serial;
        public Protocol Protocol;
        public TimeSync TimeSync;
        /// <summary>
        /// None of these constructors reads a sibling section, so their order here does not matter;
        /// the cross-section reads happen later in validation and Legacy.
        /// </summary>
        public SettingConnect(ApplicationTextViewModel applicationText, FileData fileData)
        {
            Network = new Network(applicationText, fileData);
            Serial = new Serial(applicationText, fileData);
            Protocol = new Protocol(applicationText, fileData);
            TimeSync = new TimeSync(applicationText, fileData);
        }
    }

    public class Network : Section
    {
        public ValueParamsBool Ethernet2_Enable = new ValueParamsBool(true, "Ethernet2_Enable");

        public ValueParamsString Ethernet2_Ip = new ValueParamsString("192.168.87.200", 15, "Ethernet2_Ip");

        public ValueParamsString Ethernet2_Mask = new ValueParamsString("255.255.255.0", 15, "Ethernet2_Mask");

        public ValueParamsString Ethernet2_Gateway = new ValueParamsString("192.168.87.1", 15, "Ethernet2_Gateway");

        public ValueParamsBool Ethernet2_DHCP = new ValueParamsBool(true, "Ethernet2_DHCP");
        
        public Network(ApplicationTextViewModel applicationText, FileData fileData)
            : base(applicationText, fileData, "Network")
        {
            InitVariables();
        }
        protected override void SetSupportedCulture()
        {

        }

        public override void InitVariables()
        {
            ParameterList.Add(Ethernet2_Enable);
            ParameterList.Add(Ethernet2_Ip);
            ParameterList.Add(Ethernet2_Mask);
            ParameterList.Add(Ethernet2_Gateway);
            ParameterList.Add(Ethernet2_DHCP);
        }

        public override void Legacy(IniData iniData, SectionData sectionData)
        {
            // For files older than 1.0.0, DHCP is forced off, overriding the true default.
            if (mFileData.Version < new System.Version(1, 0, 0))
            {
                Ethernet2_DHCP.Value = false;
            }
        }
    }

    public class Protocol : Section
    {
        public ValueParamsBool SNTP_Enable = new ValueParamsBool(false, "SNTP_Enable");

        public ValueParamsInt SNTP_Period = new ValueParamsInt(60, 1, 1440, UnitEnum.None, 1, 0, "SNTP_Period") { FileName = "SNTP_Period" };

        public ValueParamsString SNTP_Server1 = new ValueParamsString("0.0.0.0", 15, "SNTP_Server1");

        public ValueParamsString SNTP_Server2 = new ValueParamsString("0.0.0.0", 15, "SNTP_Server2");

        /// <summary>
        /// This parameter is not added to ParameterList. Its only reader here is TimeSync.Legacy,
        /// which copies it into TimeSync_Timezone for old files. Its range of 0 to 38 matches the
        /// 39 entries of TimeSync.UTCList, where 18 is "UTC+03:00".
        /// </summary>
        public ValueParamsInt SNTP_Timezone = new ValueParamsInt(18, 0, 38, UnitEnum.None, 1, 0, "SNTP_Timezone") { FileName = "SNTP_Timezone", IsPrint = false };

        public ValueParamsBool ModbusRTU_Enable = new ValueParamsBool(false, "ModbusRTU_Enable");

        /// <summary>
        /// 1 to 247 is the Modbus range for individual device addresses.
        /// </summary>
        public ValueParamsInt ModbusRTU_Address = new ValueParamsInt(1, 1, 247, UnitEnum.None, 1, 0, "ModbusRTU_Address") { FileName = "ModbusRTU_Address" };

        public ValueParamsBool ModbusTCP_Enable = new ValueParamsBool(true, "ModbusTCP_Enable");

        public Protocol(ApplicationTextViewModel applicationText, FileData fileData)
            : base(applicationText, fileData, "Protocol")
        {
            InitVariables();
        }
        protected override void SetSupportedCulture()
        {

        }

        public override void InitVariables()
        {
            ParameterList.Add(SNTP_Enable);
            ParameterList.Add(SNTP_Period);
            ParameterList.Add(SNTP_Server1);
            ParameterList.Add(SNTP_Server2);
            ParameterList.Add(ModbusRTU_Enable);
            ParameterList.Add(ModbusRTU_Address);
            ParameterList.Add(ModbusTCP_Enable);
        }

        /// <summary>
        /// Switches off each enabled protocol whose transport is disabled: SNTP and Modbus TCP need
        /// Ethernet2_Enable, and Modbus RTU needs RS485_Enable. The reset target, flag, lists and
        /// label go to ResetVariable.
        /// </summary>
        public override void ValidateDependentVariables(bool IsResetEnable, List<KeyValuePair<string,string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // Network

            if (SNTP_Enable.Value && !mFileData.SettingConnect.Network.Ethernet2_Enable.Value)
            {
                SNTP_Enable.ResetVariable(false, IsResetEnable, errorList, resetList, "SNTP");
            }
            if (ModbusRTU_Enable.Value && !mFileData.SettingConnect.Serial.RS485_Enable.Value)
            {
                ModbusRTU_Enable.ResetVariable(false, IsResetEnable, errorList, resetList, "ModbusRTU");
            }
            if (ModbusTCP_Enable.Value && !mFileData.SettingConnect.Network.Ethernet2_Enable.Value)
            {
                ModbusTCP_Enable.ResetVariable(false, IsResetEnable, errorList, resetList, "ModbusTCP");
            }
        }
    }

    public class TimeSync : Section
    {
        public ValueParamsBool TimeSync_Enable = new ValueParamsBool(true, "TimeSync_Enable");

        /// <summary>
        /// In TimeSync's validation, 0 pairs with Modbus RTU, 1 with Modbus TCP and 2 with SNTP; 3
        /// is the value it falls back to.
        /// </summary>
        public ValueParamsInt TimeSync_Protocol = new ValueParamsInt(3, 0, 3, UnitEnum.None, 1, 0, "TimeSync_Protocol") { FileName = "TimeSync_Protocol" };

        public ValueParamsInt TimeSync_Timezone = new ValueParamsInt(18, 0, 38, UnitEnum.None, 1, 0, "TimeSync_Timezone") { FileName = "TimeSync_Timezone" };

        /// <summary>
        /// A timezone value is an index into this list, so 0 is "UTC-12:00" and 38, the upper bound
        /// of the timezone parameters, is "UTC+14:00".
        /// </summary>
        public List<object> UTCList = new List<object>
        {
            "UTC-12:00", "UTC-11:00", "UTC-10:00", "UTC-09:30", "UTC-09:00", "UTC-08:00", "UTC-07:00", "UTC-06:00",
            "UTC-05:00", "UTC-04:30", "UTC-04:00", "UTC-03:30", "UTC-03:00", "UTC-02:00", "UTC-01:00", "UTC±00:00",
            "UTC+01:00", "UTC+02:00", "UTC+03:00", "UTC+03:30", "UTC+04:00", "UTC+04:30", "UTC+05:00", "UTC+05:30",
            "UTC+05:45", "UTC+06:00", "UTC+06:30", "UTC+07:00", "UTC+08:00", "UTC+09:00", "UTC+09:30", "UTC+10:00",
            "UTC+10:30", "UTC+11:00", "UTC+11:30", "UTC+12:00", "UTC+12:45", "UTC+13:00", "UTC+14:00"
        };

        public TimeSync(ApplicationTextViewModel applicationText, FileData fileData)
            : base(applicationText, fileData, "TimeSync")
        {
            // TimeSpan text is hh:mm:ss with a leading minus when negative, so removing the last
            // three characters leaves "-05:00" or "05:30".
            string utc = System.TimeZone.CurrentTimeZone.GetUtcOffset(System.DateTime.Now).ToString();
            utc = utc.Remove(utc.Length - 3);
            // A negative offset already carries its sign, so only "UTC" is prefixed; "05:30"
            // becomes "UTC+05:30", index 23.
            if (utc[0] == '-')
            {
                utc = "UTC" + utc;
            }
            else if (utc == "00:00")
            {
                utc = "UTC±" + utc;
            }
            else
            {
                utc = "UTC+" + utc;
            }
            // An offset not spelled exactly as a list entry gives -1, and the default of 18 is
            // kept.
            int index = UTCList.IndexOf(utc);
            if (index != -1)
            {
                TimeSync_Timezone.Value = index;
            }

            InitVariables();
        }
        protected override void SetSupportedCulture()
        {

        }

        public override void InitVariables()
        {
            ParameterList.Add(TimeSync_Enable);
            ParameterList.Add(TimeSync_Protocol);
            ParameterList.Add(TimeSync_Timezone);
        }

        public override void ValidateDependentVariables(bool IsResetEnable, List<KeyValuePair<string,string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // && binds tighter than ||, so each line is one pair: for example, SNTP disabled with
            // protocol 2 selected triggers the reset.
            if (!mFileData.SettingConnect.Protocol.SNTP_Enable.Value && TimeSync_Protocol.Value == 2
                || !mFileData.SettingConnect.Protocol.ModbusTCP_Enable.Value && TimeSync_Protocol.Value == 1
                || !mFileData.SettingConnect.Protocol.ModbusRTU_Enable.Value && TimeSync_Protocol.Value == 0)
            {
                // The reset goes to 3, the only value with no protocol check, and the label comes
                // from the application text rather than a fixed string.
                TimeSync_Protocol.ResetVariable(3, IsResetEnable, errorList, resetList, mApplicationText.ProtocolText);
            }
        }
        public override void Legacy(IniData iniData, SectionData sectionData)
        {
            if (mFileData.Version < new System.Version(1, 0, 0))
            {
                // The copy from SNTP_Timezone happens only when the old file has no key for
                // TimeSync_Timezone, so a value stored in the file under that key is kept.
                if (!sectionData.Keys.ContainsKey(TimeSync_Timezone.FileName))
                {
                    TimeSync_Timezone.Value= mFileData.SettingConnect.Protocol.SNTP_Timezone.Value;
                }
                
                // For old files with all three protocols disabled, the selection goes to 3 no
                // matter what value was loaded.
                if (!mFileData.SettingConnect.Protocol.SNTP_Enable.Value && !mFileData.SettingConnect.Protocol.ModbusTCP_Enable.Value && !mFileData.SettingConnect.Protocol.ModbusRTU_Enable.Value)
                {
                    TimeSync_Protocol.Value = 3;
                }
            }
        }
    }
}
