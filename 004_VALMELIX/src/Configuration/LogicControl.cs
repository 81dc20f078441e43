/*
 * Builds the "Config" section: it creates bool, int and double parameters whose first arguments,
 * keys and print flags depend on the file's Rpa variant, then InitVariables picks which of them go
 * into ParameterList by application and scheme type. Per-bus parameters live in lists sized by
 * BusCount, so the constructor must fill them before InitVariables indexes them.
 * ValidateDependentVariables turns V31 off once IsEnabled31 fails, and Legacy overwrites values
 * with fixed ones for files older than 1.0.0, 1.1.0 or 1.2.0.
 */
using System.Collections.Generic;
using System.Windows;
using IniParser.Model;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    public class LogicControl : Section //Config SpA SCB
    {
        public List<ValueParamsBool> V1;

        public List<ValueParamsBool> V2;

        public ValueParamsInt V3;

        public ValueParamsBool V4;

        public ValueParamsDouble V5;

        public List<ValueParamsBool> V10;

        public ValueParamsBool V11;

        public ValueParamsDouble V12;

        public ValueParamsBool V14;

        public ValueParamsDouble V15;

        public ValueParamsDouble V17;

        public List<ValueParamsInt> V19;

        public List<ValueParamsDouble> V20;

        public List<ValueParamsInt> V21;

        public List<ValueParamsDouble> V22;

        public ValueParamsBool V23;

        public ValueParamsBool V24;

        public ValueParamsBool V25;

        public ValueParamsBool V26;

        public ValueParamsDouble V27;

        public ValueParamsBool V28;

        public ValueParamsDouble V29;

        public ValueParamsBool V30;

        public ValueParamsBool V31;

        /// <summary>
        /// Set to 2 for IsRpa2 files and 1 otherwise; it fixes the length of every list field (V1,
        /// V2, V10, V19 to V22).
        /// </summary>
        public int BusCount;

        public LogicControl(ApplicationTextViewModel applicationText, FileData fileData)
            : base(applicationText, fileData, "Config")
        {
            BusCount = mFileData.IsRpa2 ? 2 : 1;

            V1 = new List<ValueParamsBool>();
            V2 = new List<ValueParamsBool>();
            // The first argument is 0 for IsRpa4 files and 2 for all others.
            V3 = new ValueParamsInt(mFileData.IsRpa4 ? 0 : 2, 0, 3, UnitEnum.None, 1, "L_0_3");
            // IsRpa2 files use the "L_0_0_" key form for V4 and V5, while the other variants use
            // "L_0_".
            V4 = new ValueParamsBool(false, mFileData.IsRpa2 ? "L_0_0_4" : "L_0_4");
            V5 = new ValueParamsDouble(200, 0, 300000, UnitEnum.Time, 1, mFileData.IsRpa2 ? "L_0_0_5" : "L_0_5");

            V10 = new List<ValueParamsBool>();
            // V11, V12, V14, V15, V17 and V25 set IsPrint only for IsRpa1 or IsRpa4 files.
            V11 = new ValueParamsBool(false, "L_0_11") { IsPrint = (mFileData.IsRpa1 || mFileData.IsRpa4) };
            V12 = new ValueParamsDouble(1000, 0, 10000, UnitEnum.Time, 1, "L_0_12") { IsPrint = (mFileData.IsRpa1 || mFileData.IsRpa4) };
            V14 = new ValueParamsBool(false, "L_0_14") { IsPrint = (mFileData.IsRpa1 || mFileData.IsRpa4) };
            V15 = new ValueParamsDouble(1000, 0, 60000, UnitEnum.Time, 1, "L_0_15") { IsPrint = (mFileData.IsRpa1 || mFileData.IsRpa4) };
            V17 = new ValueParamsDouble(1000, 0, 60000, UnitEnum.Time, 1, "L_0_17") { IsPrint = (mFileData.IsRpa1 || mFileData.IsRpa4) };

            V19 = new List<ValueParamsInt>();
            V20 = new List<ValueParamsDouble>();
            V21 = new List<ValueParamsInt>();
            V22 = new List<ValueParamsDouble>();

            V23 = new ValueParamsBool(false, "L_0_23");
            V24 = new ValueParamsBool(false, "L_0_24");
            V25 = new ValueParamsBool(false, "L_0_25") { IsPrint = (mFileData.IsRpa1 || mFileData.IsRpa4) };
            V26 = new ValueParamsBool(false, "L_0_26");
            V27 = new ValueParamsDouble(15, 0, 1000, UnitEnum.Time, 1, "L_0_27");
            V28 = new ValueParamsBool(false, "L_0_28");
            V29 = new ValueParamsDouble(100, -50, 1000, UnitEnum.Time, 1, "L_0_29");
            V30 = new ValueParamsBool(false, "L_0_30");
            // V31 gets its Name from the application text's SynchroCheckText.
            V31 = new ValueParamsBool(false, "L_0_31") { Name = mApplicationText.SynchroCheckText };

            // Adds one entry per bus to each list. With IsRpa2, indexes 0 and 1 give keys such as
            // "L_1_0_1" and "L_2_0_1". Otherwise the single entry uses "L_0_1".
            for (int index = 0; index < BusCount; index++)
            {
                V1.Add(new ValueParamsBool(true, mFileData.IsRpa2 ? $"L_{index + 1}_0_1" : "L_0_1"));
                // The first argument is true for IsRpa1, IsRpa3 and IsRpa4 files and false
                // otherwise.
                V2.Add(new ValueParamsBool((mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4), mFileData.IsRpa2 ? $"L_{index + 1}_0_2" : "L_0_2"));
                V10.Add(new ValueParamsBool(false, mFileData.IsRpa2 ? $"L_{index + 1}_0_10" : "L_0_10"));
                V19.Add(new ValueParamsInt(1, 0, 2, UnitEnum.None, 1, mFileData.IsRpa2 ? $"L_{index + 1}_0_19" : "L_0_19"));
                V20.Add(new ValueParamsDouble(200, 0, 1000, UnitEnum.Time, 1, mFileData.IsRpa2 ? $"L_{index + 1}_0_20" : "L_0_20"));
                V21.Add(new ValueParamsInt(1, 0, 2, UnitEnum.None, 1, mFileData.IsRpa2 ? $"L_{index + 1}_0_21" : "L_0_21"));
                V22.Add(new ValueParamsDouble(200, 0, 1000, UnitEnum.Time, 1, mFileData.IsRpa2 ? $"L_{index + 1}_0_22" : "L_0_22"));
            }

            // Runs last because it reads list entries that the loop above creates.
            InitVariables();
        }
        protected override void SetSupportedCulture()
        {

        }

        public override void InitVariables()
        {
            // Application types other than Rpa and Spa add nothing to ParameterList.
            if (mApplicationType == ApplicationTypeEnum.Rpa)
            {
                // RPA, SCHEME_1
                if (mSchemeType == SchemeTypeEnum.Option1)
                {
                    // Option1 and Option3 add the same sixteen parameters in the same order.
                    ParameterList.Add(V1[0]);
                    ParameterList.Add(V2[0]);
                    ParameterList.Add(V3);
                    ParameterList.Add(V4);

                    ParameterList.Add(V5);
                    ParameterList.Add(V10[0]);
                    ParameterList.Add(V11);
                    ParameterList.Add(V12);
                    ParameterList.Add(V14);
                    ParameterList.Add(V15);
                    ParameterList.Add(V17);

                    ParameterList.Add(V19[0]);
                    ParameterList.Add(V20[0]);
                    ParameterList.Add(V21[0]);
                    ParameterList.Add(V22[0]);
                    ParameterList.Add(V25);
                }
                // RPA, SCHEME_2
                else if (mSchemeType == SchemeTypeEnum.Option2)
                {
                    // Reads index 1 of each per-bus list. That entry exists only when BusCount is
                    // 2 (IsRpa2); with one bus, V1[1] throws ArgumentOutOfRangeException. V3 and
                    // the V11 to V17 group are left out here.
                    ParameterList.Add(V1[0]);
                    ParameterList.Add(V1[1]);
                    ParameterList.Add(V2[0]);
                    ParameterList.Add(V2[1]);
                    ParameterList.Add(V4);

                    ParameterList.Add(V5);
                    ParameterList.Add(V10[0]);
                    ParameterList.Add(V10[1]);
                    ParameterList.Add(V19[0]);
                    ParameterList.Add(V19[1]);
                    ParameterList.Add(V20[0]);
                    ParameterList.Add(V20[1]);
                    ParameterList.Add(V21[0]);
                    ParameterList.Add(V21[1]);
                    ParameterList.Add(V22[0]);
                    ParameterList.Add(V22[1]);
                    }
                // RPA, SCHEME_3
                else if (mSchemeType == SchemeTypeEnum.Option3)
                {
                    ParameterList.Add(V1[0]);
                    ParameterList.Add(V2[0]);
                    ParameterList.Add(V3);
                    ParameterList.Add(V4);

                    ParameterList.Add(V5);
                    ParameterList.Add(V10[0]);
                    ParameterList.Add(V11);
                    ParameterList.Add(V12);
                    ParameterList.Add(V14);
                    ParameterList.Add(V15);
                    ParameterList.Add(V17);

                    ParameterList.Add(V19[0]);
                    ParameterList.Add(V20[0]);
                    ParameterList.Add(V21[0]);
                    ParameterList.Add(V22[0]);
                    ParameterList.Add(V25);
                }
                // RPA, SCHEME_4
                else if (mSchemeType == SchemeTypeEnum.Option4)
                {
                    // Same as Option1 but without V11, V12, V14, V15, V17 and V25.
                    ParameterList.Add(V1[0]);
                    ParameterList.Add(V2[0]);
                    ParameterList.Add(V3);
                    ParameterList.Add(V4);

                    ParameterList.Add(V5);
                    ParameterList.Add(V10[0]);

                    ParameterList.Add(V19[0]);
                    ParameterList.Add(V20[0]);
                    ParameterList.Add(V21[0]);
                    ParameterList.Add(V22[0]);
                    
                }
            }
            // SPA, SCB
            else if (mApplicationType == ApplicationTypeEnum.Spa)
            {
                // Spa only uses the first bus entry of each per-bus list.
                ParameterList.Add(V1[0]);

                ParameterList.Add(V19[0]);
                ParameterList.Add(V20[0]);
                ParameterList.Add(V21[0]);
                ParameterList.Add(V22[0]);

                // V23 is added for every scheme except Option1.
                if (mSchemeType != SchemeTypeEnum.Option1)
                {
                    ParameterList.Add(V23);
                }

                ParameterList.Add(V24);
                ParameterList.Add(V26);
                ParameterList.Add(V27);

                // V28, V29 and V30 appear only under Option2.
                if (mSchemeType == SchemeTypeEnum.Option2)
                {
                    ParameterList.Add(V28);
                    ParameterList.Add(V29);
                    ParameterList.Add(V30);
                }

                ParameterList.Add(V31);
            }
        }

        public override void ValidateDependentVariables(bool IsResetEnable, List<KeyValuePair<string,string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // Acts only for IsFabt files where V31 is on and its condition no longer holds. It
            // resets V31 to false through ResetVariable, passing IsResetEnable and both lists
            // along.
            if (mFileData.IsFabt && V31.Value && !IsEnabled31())
            {
                V31.ResetVariable(false, IsResetEnable, errorList, resetList);
            }
        }

        public bool IsEnabled31()
        {
            // The null check comes first so that the short-circuit && never reads VR25F members
            // when VR25F is null. The result is true only when VR25F.V0 and VR25F.V1[0] are set
            // and Fabt.V5 and Abt.V7 are both clear.
            return mFileData.Protections.VR25F != null && mFileData.Protections.VR25F.V0.Value && mFileData.Protections.VR25F.V1[0].Value && !mFileData.Fabt.V5.Value && !mFileData.Abt.V7.Value;
        }

        public override void Legacy(IniData iniData, SectionData sectionData)
        {
            // The three version checks are independent, so a file below 1.0.0 goes through all
            // three blocks.
            if (mFileData.Version < new System.Version(1, 0, 0))
            {
                // Only the single-bus "L_0_" keys are checked, and only when all four are absent.
                // In that case V19[0] and V21[0] become 0 rather than the constructor's 1, while
                // V20[0] and V22[0] get 200.
                if (!sectionData.Keys.ContainsKey("L_0_19") && !sectionData.Keys.ContainsKey("L_0_20") &&
                    !sectionData.Keys.ContainsKey("L_0_21") && !sectionData.Keys.ContainsKey("L_0_22"))
                {
                    V19[0].Value = 0;
                    V20[0].Value = 200;
                    V21[0].Value = 0;
                    V22[0].Value = 200;
                }

                if (!sectionData.Keys.ContainsKey("L_0_25"))
                {
                    V25.Value = false;
                }

                // Both keys must be missing before V26 and V27 are overwritten.
                if (!sectionData.Keys.ContainsKey("L_0_26") && !sectionData.Keys.ContainsKey("L_0_27"))
                {
                    V26.Value = false;
                    V27.Value = 15;
                }
            }

            // No key check applies here: any file below 1.1.0 gets these values whatever its
            // section holds.
            if (mFileData.Version < new System.Version(1, 1, 0))
            {
                V28.Value = false;
                V29.Value = 100;
                V30.Value = false;
            }
            // Any file below 1.2.0 has V31 forced off.
            if (mFileData.Version < new System.Version(1, 2, 0))
            {
                V31.Value = false;
            }
        }
    }
}
