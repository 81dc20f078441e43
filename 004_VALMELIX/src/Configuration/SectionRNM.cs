/*
 * Builds and checks the "RNM" section's parameters: section-wide flags, times, an angle and a
 * frequency deviation, plus eight time lists with one entry per bus. Keys use the same
 * RNM_{bus}_1_{number} scheme, with bus 0 for section-wide values. UpdateMinMaxValues ties each
 * V28 maximum to V24. ValidateDependentVariables clears V6, V9, V14 and V29 when their conditions
 * fail. V9 conflicts with V14 and with V29, and V14 and V29 each also need every bus section's
 * CLVT_Enable to be set. Legacy applies defaults for three version thresholds, so a file older
 * than 1.0.0 goes through all of them.
 */
using IniParser.Model;
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;
using static System.Math;

namespace VALMELIX.Configuration
{
    public class SectionRnm : Section
    {
        public string AnsiCode;

        public int BusCount;

        public ParamBool V0;

        public ParamBool V1;

        public List<ParamDouble> V10 = new List<ParamDouble>();

        public List<ParamDouble> V12 = new List<ParamDouble>();

        public ParamDouble V16;

        public ParamDouble V17;

        public ParamDouble V19;

        public List<ParamDouble> V20 = new List<ParamDouble>();

        public List<ParamDouble> V22 = new List<ParamDouble>();

        public List<ParamDouble> V24 = new List<ParamDouble>();

        public List<ParamDouble> V28 = new List<ParamDouble>();

        public ParamDouble V30;

        public ParamDouble V31;

        public ParamDouble V32;

        public ParamBool V6;

        public List<ParamDouble> V7 = new List<ParamDouble>();

        public ParamBool V9;

        public ParamBool V14;

        public ParamBool V15;

        public ParamBool V26;

        public ParamBool V27;

        public ParamBool V29;

        public List<ParamDouble> V4 = new List<ParamDouble>();

        public SectionRnm(FileData fileData)
          : base(fileData, "RNM")
        {
            Caption = mAppText.RnmText;

            // The bus count decides the length of V4, V7, V10, V12, V20, V22, V24 and V28.
            BusCount = ProtectionInfo.Instance.GetBusCount(ProtectionEnum.RNM, mFileData);

            AnsiCode = "RNM";

            V0 = new ParamBool(false);

            V1 = new ParamBool(false);

            V6 = new ParamBool(false)
            {
                Title = mAppText.BanRnmTo3U0Text
            };

            V9 = new ParamBool(value: false)
            {
                Title = mAppText.SyncCheckRnmText
            };
            V14 = new ParamBool(value: false)
            {
                Title = mAppText.BlockByAngleText
            };
            V15 = new ParamBool(value: true);

            V16 = new ParamDouble(3.0, 1.0, 100.0, UnitEnum.None);

            V17 = new ParamDouble(120000.0, 0.0, 300000.0, UnitEnum.Time);

            V19 = new ParamDouble(10.0, 0.0, 180.0, UnitEnum.Degree);

            V26 = new ParamBool(value: true);

            V27 = new ParamBool(value: false);
            V29 = new ParamBool(value: false)
            {
                Title = mAppText.BlockByFrequencyText
            };

            V30 = new ParamDouble(0.10d, 0.0, 5.0, UnitEnum.Frequency, 0.01, 0.0)
            {
                Title = mAppText.PermissibleFrequencyDeviationText
            };
            V31 = new ParamDouble(1000.0, 0.0, 100000.0, UnitEnum.Time);
            V32 = new ParamDouble(1.8E+06, 0.0, 3E+07, UnitEnum.Time)
            {
                Title = mAppText.TimeOfReturnText
            };
            int num = 0;
            while (num < BusCount)
            {
                V4.Add(new ParamDouble(10000.0, 0.0, 100000.0, UnitEnum.Time));
                V7.Add(new ParamDouble(0.0, 0.0, 100000.0, UnitEnum.Time)
                {
                    IsPrint = false
                });
                V10.Add(new ParamDouble(3000.0, 0.0, 100000.0, UnitEnum.Time));
                V12.Add(new ParamDouble(200.0, 0.0, 100000.0, UnitEnum.Time));
                V20.Add(new ParamDouble(200.0, 0.0, 100000.0, UnitEnum.Time));
                V22.Add(new ParamDouble(0.0, 0.0, 100000.0, UnitEnum.Time));
                V24.Add(new ParamDouble(400.0, 0.0, 300000.0, UnitEnum.Time));
                V28.Add(new ParamDouble(350.0, 0.0, 300000.0, UnitEnum.Time));
                num++;
            }
            // InitVariables runs after every parameter and every list has been created.
            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        public override string FieldNameToFileName(string fieldName)
        {
            // For example, "V30" maps to "RNM_0_1_30".
            return AnsiCode + "_0_1_" + fieldName.TrimStart(new char[] { 'V' });
        }

        public override string FieldNameToFileName(string fieldName, int bus)
        {
            // For example, "V28" with bus 1 maps to "RNM_2_1_28".
            return $"{AnsiCode}_{bus + 1}_1_{fieldName.TrimStart(new char[] { 'V' })}";
        }

        public override void UpdateMinMaxValues()
        {
            int num = 0;
            while (num < BusCount)
            {
                // Each bus's V28 maximum follows that bus's V24 value.
                V28[num].ValueMax = V24[num].Value;
                num++;
            }
        }

        /// <summary>
        /// V9 is checked before V14 and V29, and each check reads the current values. So whatever
        /// Reset leaves in V9 decides whether V14 and V29 pass, and V14 and V29 in turn decide V9's
        /// own check.
        /// </summary>
        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (V6.Value && !V6IsEnabled())
            {
                V6.Reset(value: false, isResetEnable, errorList, resetList);
            }
            if (V9.Value && !V9IsEnabled())
            {
                V9.Reset(value: false, isResetEnable, errorList, resetList);
            }
            if (V14.Value && !V14IsEnabled())
            {
                V14.Reset(value: false, isResetEnable, errorList, resetList);
            }
            if (V29.Value && !V29IsEnabled())
            {
                V29.Reset(value: false, isResetEnable, errorList, resetList);
            }
        }

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // Only when the file is older than 1.0.0 and has neither bus 1 nor bus 2 key for field
            // 28: each V28 is capped at 150 against V24. With the default V24 of 400, V28 becomes
            // 150.
            if (mFileData.Config.Version < new Version(1, 0, 0) && !sectionData.Keys.ContainsKey("RNM_1_1_28") && !sectionData.Keys.ContainsKey("RNM_2_1_28"))
            {
                int num = 0;
                while (num < BusCount)
                {
                    V28[num].Value = Min(V24[num].Value, 150.0);
                    num++;
                }
            }
            // Files older than 1.12.0 always get V9 off, whatever the file held.
            if (mFileData.Config.Version < new Version(1, 12, 0))
            {
                V9.Value = false;
            }
            // Files older than 1.13.0 get V29 off and V30 to V32 set to the same values the
            // constructor uses.
            if (mFileData.Config.Version < new Version(1, 13, 0))
            {
                V29.Value = false;
                V30.Value = 0.1;
                V31.Value = 1000.0;
                V32.Value = 1800000.0;
            }
        }

        public bool V6IsEnabled()
        {
            return mFileData.Protections.VR59NV != null && mFileData.Protections.VR59NV.V0.Value && mFileData.Protections.VR59NV.V1[0].Value;
        }

        public bool V9IsEnabled()
        {
            // V9 also needs both V14 and V29 off, which keeps it exclusive with them.
            return mFileData.Protections.VR25V != null && mFileData.Protections.VR25V.V0.Value && mFileData.Protections.VR25V.V1[0].Value && !V14.Value && !V29.Value;
        }

        public bool V14IsEnabled()
        {
            // The flag starts true and is ANDed over the first BusCount bus sections; with
            // BusCount zero it stays true.
            bool flag = true;
            for (int i = 0; i < BusCount; i++)
            {
                flag &= mFileData.Settings.BusSectionList[i].CLVT_Enable.Value;
            }
            return flag && !V9.Value;
        }
        public bool V29IsEnabled()
        {
            // The condition is the same as in V14IsEnabled: every bus section enabled and V9 off.
            bool flag = true;
            for (int i = 0; i < BusCount; i++)
            {
                flag &= mFileData.Settings.BusSectionList[i].CLVT_Enable.Value;
            }
            return flag && !V9.Value;
        }
    }
}
