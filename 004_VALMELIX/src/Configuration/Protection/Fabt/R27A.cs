using System;
using System.Collections.Generic;

using IniParser;
using IniParser.Model;

using VALMELIX.Helpers;

namespace VALMELIX.Configuration.Protection.Fabt
{
    public class R27A : VariableGroup
    {
        public List<ParamBool> V1 = new List<ParamBool>();
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();
        public List<List<ParamEnum<VoltageModeEnum>>> V4 = new List<List<ParamEnum<VoltageModeEnum>>>();
        public List<List<ParamDouble>> V5 = new List<List<ParamDouble>>(), V7 = new List<List<ParamDouble>>();
        public List<List<ParamEnum<VoltageSourceEnum>>> V14 = new List<List<ParamEnum<VoltageSourceEnum>>>();

        public R27A(FileData fileData) : base(fileData, Properties.Resources.R27A, ProtectionEnum.P27A, AutomaticTypeEnum.Abt, Singleton.Instance.AppText.P27ShortText, true)
        {
            for (int level = 0; level < LevelCount; level++)
            {
                V1.Add(new ParamBool(false) { Title = mAppText.ActiveLevelText });
            }
            for (int bus = 0; bus < BusCount; bus++)
            {
                V2.Add(new List<ParamBool>());
                V4.Add(new List<ParamEnum<VoltageModeEnum>>());
                V5.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                V14.Add(new List<ParamEnum<VoltageSourceEnum>>());
                for (int level = 0; level < LevelCount; level++)
                {
                    V2[bus].Add(new ParamBool(false) { Title = mAppText.LatchText });
                    V4[bus].Add(new ParamEnum<VoltageModeEnum>(VoltageModeEnum.Interphase) { Title = mAppText.VoltageModeText });
                    V5[bus].Add(new ParamDouble(70, 10, 150, UnitEnum.Percent, 1) { Title = mAppText.UThresholdText });
                    V7[bus].Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1) { Title = mAppText.TimeSettingText });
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
                    AddTis(String.Format(mAppText.TisNameTripNoLatch, TisName + " AB/A"), bus + 1, level + 1, 7, IsEnableTisPhase, false, true, false);
                    AddTis(String.Format(mAppText.TisNameTripNoLatch, TisName + " BC/B"), bus + 1, level + 1, 8, IsEnableTisPhase, false, true, false);
                    AddTis(String.Format(mAppText.TisNameTripNoLatch, TisName + " CA/C"), bus + 1, level + 1, 9, IsEnableTisPhase, false, true, false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " AB/A"), bus + 1, level + 1, 10, IsEnableTisPhase, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " BC/B"), bus + 1, level + 1, 11, IsEnableTisPhase, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " CA/C"), bus + 1, level + 1, 12, IsEnableTisPhase, false, false, false);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " AB/A"), bus + 1, level + 1, 13, IsEnableTisPhase, false, false, false);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " BC/B"), bus + 1, level + 1, 14, IsEnableTisPhase, false, false, false);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " CA/C"), bus + 1, level + 1, 15, IsEnableTisPhase, false, false, false);
                    AddTis(String.Format(mAppText.TisNameBlockByVTS, TisName), bus + 1, level + 1, 27, null, false, false, false);
                }
            }
        }

        public bool IsEnableTisPhase(int bus, int level) => IsEnableTis(bus, level) && !(V4[bus][level].Value == VoltageModeEnum.PositiveSeq);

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
                    ValidateVoltageMode(V4[bus][level], V14[bus][level].Value, bus, isResetEnable, errorList, resetList);
                }
            }
        }

        public override bool IsEnabled()
        {

            if (mFileData.IsFabt1 || mFileData.IsAbt1)
            {
                return IsEnabledLevelByCLVT(1);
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

        public override bool IsEnabledBus(int bus) => (!mFileData.IsFabt1 && !mFileData.IsAbt1) || bus == 1 || (bus == 0 && !mFileData.Rnm.V0.Value && IsEnabledLevelByCLVT(0));

        public bool IsEnabledLevel(int bus) => IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus);

        public bool IsEnabledLevelByBBVT(int bus) => !(mFileData.IsFabt1 || mFileData.IsAbt1) && mBusSectionList[bus].BBVT_Enable.Value;
        public bool IsEnabledLevelByCLVT(int bus) => mBusSectionList[bus].CLVT_Enable.Value && !mFileData.Config.ManyIFB;

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if(mFileData.Config.Version < new Version(1, 1, 0))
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
