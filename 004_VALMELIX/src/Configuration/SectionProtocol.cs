/*
 * Protocol settings section for SNTP time sync, Modbus RTU and TCP, FTP, and IEC 61850
 * sampled-value destinations and sync mode. The constructor creates each parameter with its
 * default and display title, then calls InitVariables. ValidateDependentVariables turns protocols
 * off when the interface they need is disabled in the Network or Serial sections. It also keeps
 * the Modbus RTU port pointed at an enabled RS485 port. Legacy overwrites several values for
 * configurations older than 1.11.0.
 */
using System;
using System.Collections.Generic;

using IniParser.Model;

using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    public class SectionProtocol : Section
    {
        public ParamBool                  SNTP_Enable;
        public ParamDouble                SNTP_Period;
        public ParamString                SNTP_Server1;
        public ParamString                SNTP_Server2;
        public ParamEnum<TimezoneEnum>    SNTP_Timezone;
        public ParamBool                  ModbusRTU_Enable;
        public ParamInt                   ModbusRTU_Port;
        public ParamDouble                ModbusRTU_Address;
        public ParamBool                  ModbusTCP_Enable;
        public ParamDouble                ModbusTCP_Port;
        public ParamBool                  FTP_Enable;
        public ParamString                IEC61850_SV_DestAddr_1;
        public ParamString                IEC61850_SV_DestAddr_2;
        public ParamEnum<SyncModeEnum>    IEC61850_SV_SyncMode;


        /// <summary>
        /// Parameters are built here rather than in field initializers because their titles read
        /// mAppText, an instance member that a C# field initializer cannot reference.
        /// </summary>
        public SectionProtocol (FileData fileData) :
            base (fileData, "Protocol")
        {
            SNTP_Enable          = new ParamBool (false, "") { Title = "SNTP" };
            SNTP_Period          = new ParamDouble (60, 1, 1440, UnitEnum.None, 1, 0, "") { Title = mAppText.PollingIntervalText };
            SNTP_Server1         = new ParamString ("0.0.0.0", 15, "") { Title = mAppText.PrimaryServerAddressText };
            SNTP_Server2         = new ParamString ("0.0.0.0", 15, "") { Title = mAppText.AdditionalServerAddressText };
            SNTP_Timezone        = new ParamEnum<TimezoneEnum> (TimezoneEnum.UTC_M_03_00, "") { IsPrint = false };
            ModbusRTU_Enable     = new ParamBool (false, "") { Title = "ModbusRTU" };
            // Value 0 or 1 selects the first or second RS485 port, matching the checks in
            // ValidateDependentVariables.
            ModbusRTU_Port       = new ParamInt (0, 0, 1, UnitEnum.None, 1, 0, "") { Title = mAppText.PortText };
            ModbusRTU_Address    = new ParamDouble (1, 1, 247, UnitEnum.None, 1, 0, "") { Title = mAppText.AddressText };
            ModbusTCP_Enable     = new ParamBool (true, "") { Title = "ModbusTCP" };
            ModbusTCP_Port       = new ParamDouble (502, 1, 65535, UnitEnum.None, 1, 0, "") { Title = mAppText.PortText };
            FTP_Enable           = new ParamBool (false, "") { Title = "FTP" };
            IEC61850_SV_DestAddr_1 = new ParamString ("01-0C-CD-04-00-02", 17, "") { Title = mAppText.AddressText };
            IEC61850_SV_DestAddr_2 = new ParamString ("01-0C-CD-04-00-03", 17, "") { Title = mAppText.AddressText };
            IEC61850_SV_SyncMode   = new ParamEnum<SyncModeEnum> (SyncModeEnum.PPS, "") { Title = mAppText.SyncModeText };

            InitVariables ();
        }


        protected override void SetSupportedCulture ()
        {
        }

        public override void ValidateDependentVariables (bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // SNTP, Modbus TCP and FTP all depend on Ethernet2, and each enabled one is reset to
            // false if it is off; for example, SNTP on with Ethernet2 off becomes SNTP off.
            // isResetEnable and both lists pass straight through to Reset.
            if (SNTP_Enable.Value && !mFileData.Network.Ethernet2_Enable.Value)
            {
                SNTP_Enable.Reset (false, isResetEnable, errorList, resetList);
            }
            // Modbus RTU survives if either RS485 port is enabled; only with both off is it forced
            // to false.
            if (ModbusRTU_Enable.Value && !mFileData.Serial.RS485_1_Enable.Value && !mFileData.Serial.RS485_2_Enable.Value)
            {
                ModbusRTU_Enable.Reset (false, isResetEnable, errorList, resetList);
            }
            if (ModbusTCP_Enable.Value && !mFileData.Network.Ethernet2_Enable.Value)
            {
                ModbusTCP_Enable.Reset (false, isResetEnable, errorList, resetList);
            }
            if (FTP_Enable.Value && !mFileData.Network.Ethernet2_Enable.Value)
            {
                FTP_Enable.Reset (false, isResetEnable, errorList, resetList);
            }
            // Steers the port to the only enabled RS485 line: port 0 with only RS485_2 on moves to
            // 1, and port 1 with only RS485_1 on moves to 0. With both or neither enabled, the
            // port is left as it is.
            if (ModbusRTU_Port.Value == 0 && !mFileData.Serial.RS485_1_Enable.Value && mFileData.Serial.RS485_2_Enable.Value)
            {
                ModbusRTU_Port.Reset (1, isResetEnable, errorList, resetList);
            }
            else if (ModbusRTU_Port.Value == 1 && mFileData.Serial.RS485_1_Enable.Value && !mFileData.Serial.RS485_2_Enable.Value)
            {
                ModbusRTU_Port.Reset (0, isResetEnable, errorList, resetList);
            }
        }

        public override void Legacy (IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // Configurations older than 1.11.0 get these values whatever they held; for example, a
            // 1.10.0 file ends with FTP on even though the constructor default is off.
            if (mFileData.Config.Version < new Version (1, 11, 0))
            {
                ModbusRTU_Port.Value             = 0;
                ModbusTCP_Port.Value             = 502;
                FTP_Enable.Value                 = true;
                IEC61850_SV_DestAddr_1.Value      = "01-0C-CD-04-00-02";
                IEC61850_SV_DestAddr_2.Value      = "01-0C-CD-04-00-03";
            }
        }
    }
}
