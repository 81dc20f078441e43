using System;
using System.Collections.Generic;

using IniParser;
using IniParser.Model;

using VALMELIX.Helpers;

namespace VALMELIX.Configuration.Protection.Fabt
{
    public class R47F : VariableGroup
    {
        public List<ParamBool> V1 = new List<ParamBool>();
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();
        public List<List<ParamDouble>> V5 = new List<List<ParamDouble>>(), V7 = new List<List<ParamDouble>>();
        public List<List<ParamEnum<VoltageSourceEnum>>> V14 = new List<List<ParamEnum<VoltageSourceEnum>>>();

        public R47F(FileData fileData) : base(fileData, Properties.Resources.R47F, ProtectionEnum.P47F, AutomaticTypeEnum.Fabt, Singleton.Instance.AppText.P47ShortText, true)
        {
            for (int level = 0; level < LevelCount; level++)
            {
                V1.Add(new ParamBool(false) { Title = mAppText.ActiveLevelText });
            }
            for (int bus = 0; bus < BusCount; bus++)
            {
                V2.Add(new List<ParamBool>());
                V5.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                V14.Add(new List<ParamEnum<VoltageSourceEnum>>());
                for (int level = 0; level < LevelCount; level++)
                {
                    V2[bus].Add(new ParamBool(false) { Title = mAppText.LatchText });
                    V5[bus].Add(new ParamDouble(15, 15, 60, UnitEnum.Percent, 1) { Title = mAppText.UThresholdText });
                    V7[bus].Add(new ParamDouble(50, 0, 100000, UnitEnum.Time, 1) { Title = mAppText.TimeSettingText });
                    V14[bus].Add(new ParamEnum<VoltageSourceEnum>((VoltageSourceEnum)(mFileData.Settings.BusSectionList[bus].BBVT_Enable.Value ? 0 : 1)) { Title = mAppText.SelectVtText });
                }
            }

            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        protected override void SetSupportedCulture()
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    AddTis(String.Format(mAppText.TisNameBlockByLE, TisName), bus + 1, level + 1, 113, null, false, false, false);
                    AddTis(String.Format(mAppText.TisNameTripNoLatch, TisName), bus + 1, level + 1, 1, null, false, false, false);
                    AddTis(String.Format(mAppText.TisNameTripLatch, TisName), bus + 1, level + 1, 2, null, false, false, false);
                    AddTis(String.Format(mAppText.TisNameStart, TisName), bus + 1, level + 1, 3, null, true, true, false);
                    AddTis(String.Format(mAppText.TisNameTrip, TisName), bus + 1, level + 1, 4, null, true, true, false);
                    AddTis(String.Format(mAppText.TisNameBlockByVTS, TisName), bus + 1, level + 1, 27, null, false, false, false);
                }
            }
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if(V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    ValidateVoltageSource(V14[bus][level], IsEnabledLevelByBBVT(bus), IsEnabledLevelByCLVT(bus), isResetEnable, errorList, resetList);
                }
            }
        }

        public override bool IsEnabled()
        {

            if (mFileData.IsFabt1 || mFileData.IsAbt1)
            {
                return IsEnabledLevel(0) && IsEnabledLevelByCLVT(1);
            }
            else if (mFileData.IsFabt2 || mFileData.IsAbt2)
            {
                return IsEnabledLevel(0) && IsEnabledLevel(1);
            }
            else
            {
                return IsEnabledLevel(0) && IsEnabledLevel(1) && IsEnabledLevel(2);
            }
        }


        public bool IsEnabledLevel(int bus) => IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus);

        public bool IsEnabledLevelByBBVT(int bus) => mBusSectionList[bus].BBVT_Enable.Value && mBusSectionList[bus].BBVT_Scheme.Value != VoltageSchemeEnum._Ul;
        public bool IsEnabledLevelByCLVT(int bus) => mBusSectionList[bus].CLVT_Enable.Value && mBusSectionList[bus].CLVT_Scheme.Value != VoltageSchemeEnum._Ul && !mFileData.Config.ManyIFB;

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new Version(1, 7, 0))
            {
                for (int bus = 0; bus < BusCount; bus++)
                {
                    for (int level = 0; level < LevelCount; level++)
                    {
                        ValidateVoltageSource(V14[bus][level], IsEnabledLevelByBBVT(bus), IsEnabledLevelByCLVT(bus), true, errorList, null);
                    }
                }
            }
        }
    }
}
