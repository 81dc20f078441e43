using System.Collections.Generic;
using System.Linq;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Общие уставки терминала и конфигурация ТТ/ТН по блокам (секция [Config]).
    /// </summary>
    public class SectionSettings : Section
    {
        public ParamEnum<FrequencyEnum> Frequency;
        public ParamBool Telecontrol;
        public ParamEnum<ActiveSettingsGroupEnum> ActiveSettingsGroup;
        public ParamBool ControlViaHMI;
        public ParamEnum<OperVoltageEnum> OperVoltage;
        public ParamDouble PT_NominalPower;
        public ParamInt PT_GroupNumber;
        public ParamDouble EM_NominalPower;
        public ParamDouble EM_PowerRatio;
        public ParamDouble EM_NominalVoltage;
        public List<ParamInt> PT_WindingGroup = new List<ParamInt>();
        public List<ParamDouble> PT_NominalVoltage = new List<ParamDouble>();

        public List<ConfigBus> BusSectionList = new List<ConfigBus>();

        public IList<bool> BBVT_IsAvailable => mFileData.BBVT_IsAvailable;
        public IList<bool> CLVT_IsAvailable => mFileData.CLVT_IsAvailable;

        public SectionSettings(FileData fileData) : base(fileData, "Config")
        {
            int busCount = mFileData.BusCount;

            Frequency = new ParamEnum<FrequencyEnum>(FrequencyEnum._50Hz) { IsPrint = mFileData.IsRpa };
            Telecontrol = new ParamBool(false);
            ActiveSettingsGroup = new ParamEnum<ActiveSettingsGroupEnum>(ActiveSettingsGroupEnum.A) { IsPrint = !mFileData.IsRpa5 };
            ControlViaHMI = new ParamBool(mFileData.IsRpa) { IsPrint = mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4 };
            OperVoltage = new ParamEnum<OperVoltageEnum>(OperVoltageEnum.DC) { IsPrint = mFileData.IsRpa };
            PT_NominalPower = new ParamDouble(6300, 1, 100000, UnitEnum.FullPower, 0.001) { IsPrint = mFileData.IsRpa2 };
            PT_GroupNumber = new ParamInt(11, 0, 11) { IsPrint = mFileData.IsRpa2 };
            EM_NominalPower = new ParamDouble(1000, 1, 100000, UnitEnum.ActivePower, 0.001) { IsPrint = mFileData.IsRpa3 };
            EM_PowerRatio = new ParamDouble(0.89, 0.5, 1, UnitEnum.PerUnit, 0.01) { IsPrint = mFileData.IsRpa3 };
            EM_NominalVoltage = new ParamDouble(6000, 1, 40000, UnitEnum.Voltage, 1) { IsPrint = mFileData.IsRpa3 };

            for (int i = 0; i < busCount; i++)
            {
                PT_WindingGroup.Add(new ParamInt(i == 0 ? 0 : 2, 0, 2) { IsPrint = mFileData.IsRpa2 });
                PT_NominalVoltage.Add(new ParamDouble(i == 0 ? 35000 : 6000, 1, 40000, UnitEnum.Voltage, 1) { IsPrint = mFileData.IsRpa2 });
                BusSectionList.Add(new ConfigBus(mFileData, i));
            }

            InitVariables();
            BusSectionList.ForEach(g => ParameterList.AddRange(g.ParameterList));
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void SetDefault()
        {
            if (mFileData.IsRpa2)
            {
                for (int i = 0; i < BusSectionList.Count; i++)
                {
                    BusSectionList[i].ZSCT_Enable.Value = false;
                    BusSectionList[i].CT_Primary.Value = i == 0 ? 150 : 1000;
                    if (i == 0)
                    {
                        BusSectionList[i].BBVT_Primary.Value = 35000;
                        BusSectionList[i].CLVT_Primary.Value = 35000;
                    }
                }
            }
            else if (mFileData.IsRpa3 && BusSectionList.Count > 1)
            {
                BusSectionList[1].ZSCT_Enable.Value = false;
                BusSectionList[1].BBVT_Enable.Value = false;
                BusSectionList[1].CLVT_Enable.Value = false;
            }
        }

        public bool GetVT_Enable(int bus, VoltageSourceEnum source)
        {
            return source == VoltageSourceEnum.BBVT ? BusSectionList[bus].BBVT_Enable.Value : BusSectionList[bus].CLVT_Enable.Value;
        }

        public VoltageSchemeEnum GetVT_Scheme(int bus, VoltageSourceEnum source)
        {
            return source == VoltageSourceEnum.BBVT ? BusSectionList[bus].BBVT_Scheme.Value : BusSectionList[bus].CLVT_Scheme.Value;
        }

        public VoltageV0Enum GetVT_V0Measurement(int bus, VoltageSourceEnum source)
        {
            return source == VoltageSourceEnum.BBVT ? BusSectionList[bus].BBVT_V0Measurement.Value : BusSectionList[bus].CLVT_V0Measurement.Value;
        }
    }
}
