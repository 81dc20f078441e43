using System;
using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Синхронизация времени (секция [TimeSync]).
    /// </summary>
    public class SectionTimeSync : Section
    {
        public ParamBool TimeSync_Enable;
        public ParamEnum<ProtocolEnum> TimeSync_Protocol;
        public ParamEnum<TimezoneEnum> TimeSync_Timezone;

        public SectionTimeSync(FileData fileData) : base(fileData, "TimeSync")
        {
            TimeSync_Enable = new ParamBool(true);
            TimeSync_Protocol = new ParamEnum<ProtocolEnum>(ProtocolEnum.USB) { Title = mAppText.ProtocolText };
            TimeSync_Timezone = new ParamEnum<TimezoneEnum>(GetLocalTimezone());

            InitVariables();
        }

        /// <summary>
        /// Часовой пояс компьютера (UTC_P_03_00 и т.п.), иначе UTC.
        /// </summary>
        private static TimezoneEnum GetLocalTimezone()
        {
            TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            string sign = offset < TimeSpan.Zero ? "M" : offset > TimeSpan.Zero ? "P" : "_";
            string name = $"UTC_{sign}_{Math.Abs(offset.Hours):00}_{Math.Abs(offset.Minutes):00}";
            return Enum.TryParse(name, out TimezoneEnum timezone) ? timezone : TimezoneEnum.UTC___00_00;
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            var protocol = mFileData.Protocol;
            if (!protocol.SNTP_Enable.Value && TimeSync_Protocol.Value == ProtocolEnum.SNTP
                || !protocol.ModbusTCP_Enable.Value && TimeSync_Protocol.Value == ProtocolEnum.ModbusTCP
                || !protocol.ModbusRTU_Enable.Value && TimeSync_Protocol.Value == ProtocolEnum.ModbusRTU)
            {
                TimeSync_Protocol.Reset(ProtocolEnum.USB, isResetEnable, errorList, resetList);
            }
        }

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new Version(1, 0, 0))
            {
                var protocol = mFileData.Protocol;
                if (!sectionData.Keys.ContainsKey(TimeSync_Timezone.FileName))
                {
                    TimeSync_Timezone.Value = protocol.SNTP_Timezone.Value;
                }

                if (!protocol.SNTP_Enable.Value && !protocol.ModbusTCP_Enable.Value && !protocol.ModbusRTU_Enable.Value)
                {
                    TimeSync_Protocol.Value = ProtocolEnum.USB;
                }
            }
        }
    }
}
