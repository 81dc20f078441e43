/*
 * Builds and checks the "ABT" section's parameters: section-wide flags and times, plus time lists
 * with one entry per bus. The bus count comes from ProtectionInfo. The constructor sets each
 * parameter's starting values, then calls InitVariables. Field names map to keys of the form
 * ABT_{bus}_1_{number}, where bus 0 holds section-wide values. UpdateMinMaxValues ties each V22
 * entry's maximum to V17. ValidateDependentVariables resets V3 and V7 when the protections they
 * depend on are off. Legacy fills in values that files older than 1.0.0 lack.
 */
using IniParser.Model;
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;
using static System.Math;

namespace VALMELIX.Configuration
{
    public class SectionAbt : Section
    {
        public string AnsiCode;

        public int BusCount;

        public ParamBool V0;

        public List<ParamDouble> V1 = new List<ParamDouble>();

        public ParamBool V3;

        public ParamBool V4;

        public ParamDouble V5;

        public ParamBool V7;

        public List<ParamDouble> V8 = new List<ParamDouble>();

        public ParamBool V12;

        public List<ParamDouble> V10 = new List<ParamDouble>();

        public List<ParamDouble> V13 = new List<ParamDouble>();

        public List<ParamDouble> V17 = new List<ParamDouble>();

        public List<ParamDouble> V19 = new List<ParamDouble>();

        public ParamBool V21;

        public List<ParamDouble> V22 = new List<ParamDouble>();

        public SectionAbt(FileData fileData)
          : base(fileData, "ABT")
        {
            Caption = mAppText.AbtText;

            // BusCount sets how many entries every per-bus list gets; a count of zero leaves all
            // lists empty.
            BusCount = ProtectionInfo.Instance.GetBusCount(ProtectionEnum.ABT, mFileData);

            AnsiCode = "ABT";

            V0 = new ParamBool(mFileData.IsAbt);

            V3 = new ParamBool(false)
            {
                Title = mAppText.BanAbtTo3U0Text
            };

            V4 = new ParamBool(false);

            V5 = new ParamDouble(3000.0, 0.0, 100000.0, UnitEnum.Time);

            V7 = new ParamBool(false)
            {
                Title = mAppText.SyncCheckAbtText
            };

            V12 = new ParamBool(false);
            V21 = new ParamBool(false);
            for (int i = 0; i < BusCount; i++)
            {
                V1.Add(new ParamDouble(1000.0, 0.0, 100000.0, UnitEnum.Time));

                V8.Add(new ParamDouble(0.0, 0.0, 100000.0, UnitEnum.Time));

                V10.Add(new ParamDouble(1000.0, 0.0, 100000.0, UnitEnum.Time));

                V13.Add(new ParamDouble(0.0, 0.0, 100000.0, UnitEnum.Time));

                V17.Add(new ParamDouble(1200.0, 0.0, 100000.0, UnitEnum.Time));

                V19.Add(new ParamDouble(1150.0, 0.0, 100000.0, UnitEnum.Time)
                {
                    IsPrint = false
                });

                V22.Add(new ParamDouble(1150.0, 0.0, 100000.0, UnitEnum.Time));
            }
            // InitVariables is called last, once every parameter and every per-bus list exists.
            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        public override string FieldNameToFileName(string fieldName)
        {
            // TrimStart drops all leading 'V' characters, so "V21" becomes "ABT_0_1_21".
            return AnsiCode + "_0_1_" + fieldName.TrimStart(new char[] { 'V' });
        }

        public override string FieldNameToFileName(string fieldName, int bus)
        {
            // The zero-based bus index becomes one-based in the key, so "V22" for bus 0 gives
            // "ABT_1_1_22".
            return $"{AnsiCode}_{bus + 1}_1_{fieldName.TrimStart(new char[] { 'V' })}";
        }

        public override void UpdateMinMaxValues()
        {
            int num = 0;
            while (num < BusCount)
            {
                // Each bus's V22 maximum follows that bus's current V17 value; the constructor
                // filled both lists with BusCount entries.
                V22[num].ValueMax = V17[num].Value;
                num++;
            }
        }

        public bool V3IsEnabled()
        {
            // Only the first V1 entry of VR59NA is read, and the null check short-circuits before
            // any member access.
            return mFileData.Protections.VR59NA != null && mFileData.Protections.VR59NA.V0.Value && mFileData.Protections.VR59NA.V1[0].Value;
        }

        public bool V7IsEnabled()
        {
            return mFileData.Protections.VR25A != null && mFileData.Protections.VR25A.V0.Value && mFileData.Protections.VR25A.V1[0].Value;
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // The reset is attempted only while the flag is on; the error and reset lists receive
            // whatever Reset records.
            if (V3.Value && !V3IsEnabled())
            {
                V3.Reset(value: false, isResetEnable, errorList, resetList);
            }
            if (V7.Value && !V7IsEnabled())
            {
                V7.Reset(value: false, isResetEnable, errorList, resetList);
            }
        }

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // Only files saved below version 1.0.0 are adjusted.
            if (mFileData.Config.Version < new Version(1, 0, 0))
            {
                if (!sectionData.Keys.ContainsKey("ABT_0_1_21"))
                {
                    V21.Value = false;
                }

                // Only bus keys 1 and 2 are checked. If both are absent, V22 becomes the smaller
                // of V17 and 1150, so V17 = 1200 gives 1150 and V17 = 1000 gives 1000.
                if (!sectionData.Keys.ContainsKey("ABT_1_1_22") && !sectionData.Keys.ContainsKey("ABT_2_1_22"))
                {
                    int num = 0;
                    while (num < BusCount)
                    {
                        V22[num].Value = Min(V17[num].Value, 1150.0);
                        num++;
                    }
                }
            }
        }
    }
}
