using System;
using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Логика управления выключателем (секция [Config], ключи L_{блок}_0_{номер}).
    /// </summary>
    public class SectionLogicControl : Section
    {
        public List<ParamInt> V1 = new List<ParamInt>();
        public List<ParamBool> V2 = new List<ParamBool>();
        public ParamInt V3;
        public ParamBool V4;
        public ParamDouble V5;
        public List<ParamBool> V10 = new List<ParamBool>();
        public ParamBool V11;
        public ParamDouble V12;
        public ParamBool V14;
        public ParamDouble V15;
        public ParamDouble V17;
        public List<ParamInt> V19 = new List<ParamInt>();
        public List<ParamDouble> V20 = new List<ParamDouble>();
        public List<ParamInt> V21 = new List<ParamInt>();
        public List<ParamDouble> V22 = new List<ParamDouble>();
        public ParamBool V23;
        public ParamBool V24;
        public ParamBool V25;
        public ParamBool V26;
        public ParamDouble V27;
        public ParamBool V28;
        public ParamDouble V29;
        public ParamBool V30;
        public ParamBool V31;

        // Уставки АПВ до версии 1.30 (перенесены в защиту 66, R66.Legacy)
        public ParamBool V32;
        public ParamDouble V33;
        public ParamDouble V34;
        public ParamDouble V35;
        public ParamBool V36;
        public ParamEnum<ResetBlockEnum> V40;
        public ParamDouble V41;

        public int BusCount;

        public SectionLogicControl(FileData fileData) : base(fileData, "Config")
        {
            bool isRpa = mFileData.IsRpa;
            bool isRpa14 = mFileData.IsRpa1 || mFileData.IsRpa4;
            bool isRpa134 = isRpa14 || mFileData.IsRpa3;
            bool isOther = !isRpa;
            BusCount = mFileData.IsRpa2 ? 2 : 1;

            V3 = new ParamInt(mFileData.IsRpa4 ? 0 : 2, 0, 3, UnitEnum.None, 1, 0, "L_0_3") { IsPrint = isRpa134 };
            V4 = new ParamBool(false, mFileData.IsRpa2 ? "L_0_0_4" : "L_0_4") { IsPrint = isRpa && !mFileData.IsRpa5 };
            V5 = new ParamDouble(200, 0, 300000, UnitEnum.Time, 1, 0, mFileData.IsRpa2 ? "L_0_0_5" : "L_0_5") { IsPrint = isRpa && !mFileData.IsRpa5 };
            V11 = new ParamBool(false, "L_0_11") { IsPrint = isRpa14 };
            V12 = new ParamDouble(1000, 0, 10000, UnitEnum.Time, 1, 0, "L_0_12") { IsPrint = isRpa14 };
            V14 = new ParamBool(false, "L_0_14") { IsPrint = isRpa14 };
            V15 = new ParamDouble(1000, 0, 60000, UnitEnum.Time, 1, 0, "L_0_15") { IsPrint = isRpa14 };
            V17 = new ParamDouble(1000, 0, 60000, UnitEnum.Time, 1, 0, "L_0_17") { IsPrint = isRpa14 };
            V23 = new ParamBool(false, "L_0_23") { IsPrint = isOther && !mFileData.IsFabt1 };
            V24 = new ParamBool(false, "L_0_24") { IsPrint = isOther };
            V25 = new ParamBool(false, "L_0_25") { IsPrint = isRpa14 };
            V26 = new ParamBool(false, "L_0_26") { IsPrint = isOther };
            V27 = new ParamDouble(15, 0, 1000, UnitEnum.Time, 1, 0, "L_0_27") { IsPrint = isOther };
            V28 = new ParamBool(false, "L_0_28") { IsPrint = mFileData.IsFabt2 };
            V29 = new ParamDouble(100, -50, 1000, UnitEnum.Time, 1, 0, "L_0_29") { IsPrint = mFileData.IsFabt2 };
            V30 = new ParamBool(false, "L_0_30") { IsPrint = mFileData.IsFabt2 };
            V31 = new ParamBool(false, "L_0_31") { Title = mAppText.SynchroCheckText, IsPrint = isOther };

            V32 = new ParamBool(false, "L_0_32") { IsPrint = false };
            V33 = new ParamDouble(2, 1, 100, UnitEnum.None, 1, 0, "L_0_33") { IsPrint = false };
            V34 = new ParamDouble(1, 1, 100, UnitEnum.None, 1, 0, "L_0_34") { IsPrint = false };
            V35 = new ParamDouble(30 * 60 * 1000, 0, 24 * 60 * 60 * 1000, UnitEnum.Time, 1, 0, "L_0_35") { IsPrint = false };
            V36 = new ParamBool(false, "L_0_36") { IsPrint = false };
            V40 = new ParamEnum<ResetBlockEnum>(ResetBlockEnum.Manual, "L_0_40") { IsPrint = false };
            V41 = new ParamDouble(60 * 60 * 1000, 0, 24 * 60 * 60 * 1000, UnitEnum.Time, 1, 0, "L_0_41") { IsPrint = false };

            for (int index = 0; index < BusCount; index++)
            {
                string prefix = mFileData.IsRpa2 ? $"L_{index + 1}_0_" : "L_0_";
                V1.Add(new ParamInt(1, 0, 1, UnitEnum.None, 1, 0, prefix + "1"));
                V2.Add(new ParamBool(isRpa134, prefix + "2") { IsPrint = isRpa && !mFileData.IsRpa5 });
                V10.Add(new ParamBool(false, prefix + "10") { IsPrint = isRpa && !mFileData.IsRpa5 });
                V19.Add(new ParamInt(1, 0, 2, UnitEnum.None, 1, 0, prefix + "19") { IsPrint = !mFileData.IsRpa5 });
                V20.Add(new ParamDouble(200, 0, 1000, UnitEnum.Time, 1, 0, prefix + "20") { IsPrint = !mFileData.IsRpa5 });
                V21.Add(new ParamInt(1, 0, 2, UnitEnum.None, 1, 0, prefix + "21") { IsPrint = !mFileData.IsRpa5 });
                V22.Add(new ParamDouble(200, 0, 1000, UnitEnum.Time, 1, 0, prefix + "22") { IsPrint = !mFileData.IsRpa5 });
            }

            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (mFileData.IsFabt && V31.Value && !IsEnabled31())
            {
                V31.Reset(false, isResetEnable, errorList, resetList);
            }
        }

        public bool IsEnabled31()
        {
            return mFileData.Protections.VR25F != null && mFileData.Protections.VR25F.V0.Value && mFileData.Protections.VR25F.V1[0].Value && !mFileData.Fabt.V5.Value && !mFileData.Abt.V7.Value;
        }

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new System.Version(1, 0, 0))
            {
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

                if (!sectionData.Keys.ContainsKey("L_0_26") && !sectionData.Keys.ContainsKey("L_0_27"))
                {
                    V26.Value = false;
                    V27.Value = 15;
                }
            }

            if (mFileData.Config.Version < new System.Version(1, 1, 0))
            {
                V28.Value = false;
                V29.Value = 100;
                V30.Value = false;
            }
            if (mFileData.Config.Version < new System.Version(1, 2, 0))
            {
                V31.Value = false;
            }
        }
    }
}
