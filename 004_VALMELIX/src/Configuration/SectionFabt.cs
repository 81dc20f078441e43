using System;
using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Уставки ФАБТ (секция [FABT], ключи FABT_{блок}_1_{номер}).
    /// </summary>
    public class SectionFabt : Section
    {
        public List<ParamDouble> V1 = new List<ParamDouble>();
        public List<ParamDouble> V3 = new List<ParamDouble>();
        public ParamBool V5;
        public List<ParamDouble> V6 = new List<ParamDouble>();
        public List<ParamDouble> V8 = new List<ParamDouble>();
        public List<ParamDouble> V10 = new List<ParamDouble>();
        public List<ParamDouble> V12 = new List<ParamDouble>();
        public List<ParamDouble> V14 = new List<ParamDouble>();
        public ParamBool V15;
        public List<ParamDouble> V16 = new List<ParamDouble>();
        public List<ParamDouble> V18 = new List<ParamDouble>();
        public ParamBool V22;
        public ParamBool V23;
        public ParamDouble V24;
        public List<ParamDouble> V26 = new List<ParamDouble>();
        public ParamBool V28;
        public ParamEnum<CheckDeadTimeEnum> V29;
        public ParamDouble V30;
        public ParamDouble V31;
        public ParamDouble V32;

        public int BusCount;

        public readonly string AnsiCode = "FABT";

        public SectionFabt(FileData fileData) : base(fileData, "FABT")
        {
            Caption = mAppText.ApplicationTypeFabtText;
            BusCount = mFileData.BusCount;

            V5 = new ParamBool(false) { Title = mAppText.SyncCheckFabtText };
            V15 = new ParamBool(false);
            V22 = new ParamBool(false) { Title = mAppText.BanFabtTo3U0Text };
            V23 = new ParamBool(false);
            V24 = new ParamDouble(3000, 0, 100000, UnitEnum.Time);
            V28 = new ParamBool(false);
            V29 = new ParamEnum<CheckDeadTimeEnum>(CheckDeadTimeEnum.MinTime);
            V30 = new ParamDouble(5, 0, 1000, UnitEnum.Time);
            V31 = new ParamDouble(200, 0, 1000, UnitEnum.Time) { IsPrint = mFileData.IsFabt2 };
            V32 = new ParamDouble(200, 0, 1000, UnitEnum.Time) { IsPrint = mFileData.IsFabt2_Bypass };

            for (int i = 0; i < BusCount; i++)
            {
                V1.Add(new ParamDouble(0, 0, 100000, UnitEnum.Time));
                V3.Add(new ParamDouble(0, 0, 100000, UnitEnum.Time));
                V6.Add(new ParamDouble(200, 0, 100000, UnitEnum.Time));
                V8.Add(new ParamDouble(0, 0, 100000, UnitEnum.Time));
                V10.Add(new ParamDouble(0, 0, 100000, UnitEnum.Time));
                V12.Add(new ParamDouble(0, 0, 100000, UnitEnum.Time));
                V14.Add(new ParamDouble(5, 0, 1000, UnitEnum.Time));
                V16.Add(new ParamDouble(1100, 0, 100000, UnitEnum.Time));
                V18.Add(new ParamDouble(150, 0, 100000, UnitEnum.Time));
                V26.Add(new ParamDouble(150, 0, 100000, UnitEnum.Time));
            }

            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        public override string FieldNameToFileName(string fieldName)
        {
            return AnsiCode + "_0_1_" + fieldName.TrimStart('V');
        }

        public override string FieldNameToFileName(string fieldName, int bus)
        {
            return $"{AnsiCode}_{bus + 1}_1_{fieldName.TrimStart('V')}";
        }

        public override void UpdateMinMaxValues()
        {
            for (int i = 0; i < BusCount; i++)
            {
                V18[i].ValueMax = V6[i].Value;
                V26[i].ValueMax = V6[i].Value;
            }
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (V5.Value && !V5IsEnabled())
            {
                V5.Reset(false, isResetEnable, errorList, resetList);
            }
            if (V22.Value && !V22IsEnabled())
            {
                V22.Reset(false, isResetEnable, errorList, resetList);
            }
        }

        public bool V5IsEnabled()
        {
            return mFileData.Protections.VR25F != null && mFileData.Protections.VR25F.V0.Value && mFileData.Protections.VR25F.V1[0].Value && !mFileData.LogicControl.V31.Value;
        }

        public bool V22IsEnabled()
        {
            return mFileData.Protections.VR59NF != null && mFileData.Protections.VR59NF.V0.Value && mFileData.Protections.VR59NF.V1[0].Value;
        }

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new Version(1, 0, 0))
            {
                for (int i = 0; i < BusCount; i++)
                {
                    V18[i].Value = Math.Min(V6[i].Value, V18[i].Value);
                }
                if (!sectionData.Keys.ContainsKey("FABT_1_1_26") && !sectionData.Keys.ContainsKey("FABT_2_1_26") && !sectionData.Keys.ContainsKey("FABT_0_1_28"))
                {
                    for (int i = 0; i < BusCount; i++)
                    {
                        V26[i].Value = Math.Min(V6[i].Value, 150);
                    }
                    V28.Value = false;
                }
            }
            if (mFileData.Config.Version < new Version(1, 1, 0))
            {
                V29.Value = CheckDeadTimeEnum.Missing;
                V30.Value = 5;
                V31.Value = 200;
            }
        }
    }
}
