/*
 * Defines the "RNM" section's settings: global flags, a count V16, a time V17, an angle V19, and
 * eight per-bus time lists. There is a single bus when the file is Fabt1; otherwise the bus count
 * depends on the application and scheme types. Parameters use keys of the form RNM_bus_1_index,
 * with bus 0 for global ones, and are added to ParameterList in ascending index order after
 * construction. UpdateMinMaxValues caps V28 by V24, ValidateDependentVariables clears V6 and V14
 * when other settings disallow them, and Legacy derives V28 for files older than 1.0.0.
 */
using IniParser.Model;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;

namespace VALMELIX.Configuration
{
    public class SettingRnm : Section
    {
        public int BusCount;
        public string AnsiCode;
        public List<ValueParamsDouble> V4 = new List<ValueParamsDouble>();
        public List<ValueParamsDouble> V7 = new List<ValueParamsDouble>();
        public List<ValueParamsDouble> V10 = new List<ValueParamsDouble>();
        public List<ValueParamsDouble> V12 = new List<ValueParamsDouble>();
        public List<ValueParamsDouble> V20 = new List<ValueParamsDouble>();
        public List<ValueParamsDouble> V22 = new List<ValueParamsDouble>();
        public List<ValueParamsDouble> V24 = new List<ValueParamsDouble>();
        public List<ValueParamsDouble> V28 = new List<ValueParamsDouble>();
        public ValueParamsBool V0;
        public ValueParamsBool V1;
        public ValueParamsBool V6;
        public ValueParamsBool V14;
        public ValueParamsBool V15;
        public ValueParamsDouble V16;
        public ValueParamsDouble V17;
        public ValueParamsDouble V19;
        public ValueParamsBool V26;
        public ValueParamsBool V27;

        public SettingRnm(ApplicationTextViewModel applicationText, FileData fileData)
            : base(applicationText, fileData, "RNM")
        {
            // A Fabt1 file always gets one bus, so each per-bus list below has one entry whatever
            // the scheme.
            BusCount = mFileData.IsFabt1 ? 1 : ConfigurationUtils.GetBusCount(mApplicationType, mSchemeType);
            AnsiCode = "RNM";

            V0 = new ValueParamsBool(false, AnsiCode + "_0_1_0");
            V1 = new ValueParamsBool(false, AnsiCode + "_0_1_1");
            V6 = new ValueParamsBool(false, AnsiCode + "_0_1_6");
            V14 = new ValueParamsBool(false, AnsiCode + "_0_1_14");
            V15 = new ValueParamsBool(false, AnsiCode + "_0_1_15");
            V16 = new ValueParamsDouble(3, 1, 100, UnitEnum.None, 1, AnsiCode + "_0_1_16");
            V17 = new ValueParamsDouble(120000, 0, 300000, UnitEnum.Time, 1, $"{AnsiCode}_0_1_17");
            V19 = new ValueParamsDouble(10, 0, 180, UnitEnum.Degree, 1, $"{AnsiCode}_0_1_19");
            // V26 is the only flag in this section that defaults to true.
            V26 = new ValueParamsBool(true, AnsiCode + "_0_1_26");
            V27 = new ValueParamsBool(false, AnsiCode + "_0_1_27");

            for (int i = 0; i < BusCount; i++)
            {
                V4.Add(new ValueParamsDouble(0, 0, 100000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_4"));
                V7.Add(new ValueParamsDouble(0, 0, 100000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_7"));
                V10.Add(new ValueParamsDouble(3000, 0, 100000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_10"));
                V12.Add(new ValueParamsDouble(200, 0, 100000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_12"));
                V20.Add(new ValueParamsDouble(200, 0, 100000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_20"));
                V22.Add(new ValueParamsDouble(0, 0, 100000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_22"));
                // V24 and V28 allow up to 300000, while the other per-bus times stop at 100000.
                V24.Add(new ValueParamsDouble(400, 0, 300000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_24"));
                V28.Add(new ValueParamsDouble(350, 0, 300000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_28"));
            }

            // Runs after the lists are filled, since InitVariables indexes each list up to
            // BusCount.
            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// Per-bus lists are expanded bus by bus where their index falls. With two buses the list
        /// starts V0, V1, V4[0], V4[1], V6.
        /// </summary>
        public override void InitVariables()
        {
            ParameterList.Add(V0);
            ParameterList.Add(V1);
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V4[i]);
            }
            ParameterList.Add(V6);
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V7[i]);
            }
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V10[i]);
            }
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V12[i]);
            }
            ParameterList.Add(V14);
            ParameterList.Add(V15);
            ParameterList.Add(V16);
            ParameterList.Add(V17);
            ParameterList.Add(V19);
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V20[i]);
            }
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V22[i]);
            }
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V24[i]);
            }
            ParameterList.Add(V26);
            ParameterList.Add(V27);
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V28[i]);
            }
        }

        public override void UpdateMinMaxValues()
        {
            for (int i = 0; i < BusCount; i++)
            {
                // V28's maximum follows V24. The defaults fit this rule: V28 is 350 and V24 is
                // 400.
                V28[i].ValueMax = V24[i].Value;
            }
        }

        public override void ValidateDependentVariables(bool IsResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // A set flag whose condition no longer holds is reset to false, using the message text
            // for that setting.
            if (V6.Value && !V6IsEnable())
            {
                V6.ResetVariable(false, IsResetEnable, errorList, resetList, mApplicationText.BanRnmTo3U0Text);
            }

            if (V14.Value && !V14IsEnable())
            {
                V14.ResetVariable(false, IsResetEnable, errorList, resetList, mApplicationText.BlockByAngleText);
            }
        }

        public override void Legacy(IniData iniData, SectionData sectionData)
        {
            // Both bus keys must be absent. In that case V28 = Math.Min(V24, 150), so the default
            // V24 of 400 gives 150.
            if (mFileData.Version < new Version(1, 0, 0) && !sectionData.Keys.ContainsKey("RNM_1_1_28") && !sectionData.Keys.ContainsKey("RNM_2_1_28")) //Появился в 1.0.0
            {
                for (int i = 0; i < BusCount; i++)
                {
                    V28[i].Value = Math.Min(V24[i].Value, 150);
                }
            }
        }

        public bool V6IsEnable()
        {
            // VR59NV must exist, have V0 set, and have its first V1 entry set; the null check
            // comes first so a missing protection simply returns false.
            return mFileData.Protections.VR59NV != null &&
                   mFileData.Protections.VR59NV.V0.Value &&
                   mFileData.Protections.VR59NV.V1[0].Value;
        }

        public bool V14IsEnable()
        {
            // Starts true and is combined with AND over the buses. One bus with CLVT disabled or
            // with the No_ABCtoABC scheme makes V14 unavailable, and a bus count of 0 leaves it
            // true.
            bool flag = true;
            // The bound comes from GetBusCount rather than BusCount, so even a Fabt1 file checks
            // every bus section that count reports, and BusSectionList must hold at least that
            // many entries.
            for (int i = 0, busCount = ConfigurationUtils.GetBusCount(mApplicationType, mSchemeType); i < busCount; i++)
            {
                flag &= mFileData.settingConfig.BusSectionList[i].CLVT_Enable.Value &&
                       !(mFileData.settingConfig.BusSectionList[i].CLVT_Scheme.Value == (int)CLVT_SchemeUnion.No_ABCtoABC);
            }
            return flag;
        }
    }
}
