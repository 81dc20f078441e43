/*
 * Defines the "ABT" section's settings: global flags, one global time V5, and seven per-bus time
 * lists whose length is the bus count for the application and scheme types. The constructor builds
 * every parameter with a key of the form ABT_bus_1_index, where bus 0 marks a global one, and then
 * registers all of them in ParameterList in ascending index order. UpdateMinMaxValues caps V19 and
 * V22 by V17. ValidateDependentVariables clears V3 and V7 when protection or logic-control
 * settings disallow them. Legacy derives settings that are missing from files older than 1.0.0.
 */
using IniParser.Model;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;

namespace VALMELIX.Configuration
{
    public class SettingAbt : Section
    {
        public int BusCount;
        public string AnsiCode;
        public List<ValueParamsDouble> V1 = new List<ValueParamsDouble>();
        public List<ValueParamsDouble> V8 = new List<ValueParamsDouble>();
        public List<ValueParamsDouble> V10 = new List<ValueParamsDouble>();
        public List<ValueParamsDouble> V13 = new List<ValueParamsDouble>();
        public List<ValueParamsDouble> V17 = new List<ValueParamsDouble>();
        public List<ValueParamsDouble> V19 = new List<ValueParamsDouble>();
        public List<ValueParamsDouble> V22 = new List<ValueParamsDouble>();

        public ValueParamsBool V0;
        public ValueParamsBool V3;
        public ValueParamsBool V4;
        public ValueParamsDouble V5;
        public ValueParamsBool V7;
        public ValueParamsBool V12;
        public ValueParamsBool V21;

        public SettingAbt(ApplicationTextViewModel applicationText, FileData fileData)
            : base(applicationText, fileData, "ABT")
        {
            // BusCount sets the length of every per-bus list, and all later loops in this class
            // index those lists up to it.
            BusCount = ConfigurationUtils.GetBusCount(mApplicationType, mSchemeType);
            AnsiCode = "ABT";

            V0 = new ValueParamsBool(false, AnsiCode + "_0_1_0");
            V3 = new ValueParamsBool(false, AnsiCode + "_0_1_3");
            V4 = new ValueParamsBool(false, AnsiCode + "_0_1_4");
            V5 = new ValueParamsDouble(3000, 0, 100000, UnitEnum.Time, 1, AnsiCode + "_0_1_5");
            V7 = new ValueParamsBool(false, AnsiCode + "_0_1_7");
            V12 = new ValueParamsBool(false, AnsiCode + "_0_1_12");
            V21 = new ValueParamsBool(false, AnsiCode + "_0_1_21");

            for (int i = 0; i < BusCount; i++)
            {
                // With BusCount 2, for example, V1 gets the keys ABT_1_1_1 and ABT_2_1_1, and the
                // same pattern applies to each list below.
                V1.Add(new ValueParamsDouble(1000, 0, 100000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_1"));
                V8.Add(new ValueParamsDouble(0, 0, 100000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_8"));
                V10.Add(new ValueParamsDouble(1000, 0, 100000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_10"));
                V13.Add(new ValueParamsDouble(0, 0, 100000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_13"));
                V17.Add(new ValueParamsDouble(1200, 0, 100000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_17"));
                V19.Add(new ValueParamsDouble(1150, 0, 100000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_19"));
                V22.Add(new ValueParamsDouble(1150, 0, 100000, UnitEnum.Time, 1, $"{AnsiCode}_{i + 1}_1_22"));
            }

            // Called only after all lists are filled, because InitVariables indexes each list from
            // 0 to BusCount - 1.
            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// Each per-bus list is expanded in place, bus by bus. With two buses the list starts V0,
        /// V1[0], V1[1], V3, V4, and so on.
        /// </summary>
        public override void InitVariables()
        {
            ParameterList.Add(V0);
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V1[i]);
            }
            ParameterList.Add(V3);
            ParameterList.Add(V4);
            ParameterList.Add(V5);
            ParameterList.Add(V7);
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V8[i]);
            }
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V10[i]);
            }
            ParameterList.Add(V12);
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V13[i]);
            }
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V17[i]);
            }
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V19[i]);
            }
            ParameterList.Add(V21);
            for (int i = 0; i < BusCount; i++)
            {
                ParameterList.Add(V22[i]);
            }
        }

        public override void UpdateMinMaxValues()
        {
            for (int i = 0; i < BusCount; i++)
            {
                // The maximum tracks V17's current value. With V17 at its default of 1200, V19 and
                // V22 (default 1150) may each go up to 1200.
                V19[i].ValueMax = V17[i].Value;
                V22[i].ValueMax = V17[i].Value;
            }
        }

        public bool V3IsEnable()
        {
            // The null check comes first, so a missing VR59NA protection makes V3 unavailable
            // without dereferencing it; otherwise both its V0 flag and its first V1 entry must be
            // set.
            return mFileData.Protections.VR59NA != null &&
                   mFileData.Protections.VR59NA.V0.Value &&
                   mFileData.Protections.VR59NA.V1[0].Value;
        }

        public bool V7IsEnable()
        {
            // Same pattern for VR25F, with one more condition: LogicControl's V31 must be off.
            return mFileData.Protections.VR25F != null &&
                   mFileData.Protections.VR25F.V0.Value &&
                   mFileData.Protections.VR25F.V1[0].Value &&
                   !mFileData.LogicControl.V31.Value;
        }

        public override void ValidateDependentVariables(bool IsResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // Only a flag that is set but no longer allowed is reset to false; the reset
            // permission, both lists and the message text are passed to ResetVariable.
            if (V3.Value && !V3IsEnable())
            {
                V3.ResetVariable(false, IsResetEnable, errorList, resetList, mApplicationText.BanAbtTo3U0Text);
            }

            if (V7.Value && !V7IsEnable())
            {
                V7.ResetVariable(false, IsResetEnable, errorList, resetList, mApplicationText.SyncCheckAbtText);
            }
        }

        public override void Legacy(IniData iniData, SectionData sectionData)
        {
            if (mFileData.Version < new Version(1, 0, 0))
            {
                // Only when all three keys are absent is V19 derived from V17 as Math.Min(V17,
                // 1150). For example, V17 = 1200 gives 1150 and V17 = 1000 gives 1000. V21 is
                // forced off in the same case. Only the keys for buses 1 and 2 are checked.
                if (!sectionData.Keys.ContainsKey("ABT_1_1_19") && !sectionData.Keys.ContainsKey("ABT_2_1_19") && !sectionData.Keys.ContainsKey("ABT_0_1_21")) //Появился в 1.0.0
                {
                    for (int i = 0; i < BusCount; i++)
                    {
                        V19[i].Value = Math.Min(V17[i].Value, 1150);
                    }
                    V21.Value = false;
                }

                // Checked separately from V19/V21, so a file that has V19 keys but no V22 keys
                // still gets V22 = Math.Min(V17, 1150).
                if (!sectionData.Keys.ContainsKey("ABT_1_1_22") && !sectionData.Keys.ContainsKey("ABT_2_1_22")) //Появился в 1.0.0
                {
                    for (int i = 0; i < BusCount; i++)
                    {
                        V22[i].Value = Math.Min(V17[i].Value, 1150);
                    }
                }
            }
        }
    }
}
