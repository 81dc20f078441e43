using System;
using System.Collections.Generic;

using IniParser;
using IniParser.Model;

using VALMELIX.Helpers;

namespace VALMELIX.Configuration.Protection.Fabt
{
    public class R50F : VariableGroup
    {
        public List<ParamBool> V1 = new List<ParamBool>();
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();
        public List<List<ParamInt>> V4 = new List<List<ParamInt>>();
        public List<List<ParamDouble>> V5 = new List<List<ParamDouble>>();
        public List<List<ParamDouble>> V7 = new List<List<ParamDouble>>();
        public List<List<ParamDouble>> V14 = new List<List<ParamDouble>>(), V16 = new List<List<ParamDouble>>();
        public double V5min(double Inom) => Math.Ceiling(0.01 * Inom);
        public double V5max(double Inom) => 25 * Inom;


        public R50F(FileData fileData) : base(fileData, Properties.Resources.R50F, ProtectionEnum.P50F, AutomaticTypeEnum.Fabt, Singleton.Instance.AppText.P50ShortText, true)
        {
            for (int level = 0; level < LevelCount; level++)
            {
                V1.Add(new ParamBool(false) { Title = mAppText.ActiveLevelText });
            }
            for (int bus = 0; bus < BusCount; bus++)
            {
                double Inom = mBusSectionList[bus].CT_Primary.Value;
                V2.Add(new List<ParamBool>());
                V4.Add(new List<ParamInt>());
                V5.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                V14.Add(new List<ParamDouble>());
                V16.Add(new List<ParamDouble>());
                for (int level = 0; level < LevelCount; level++)
                {
                    V2[bus].Add(new ParamBool(false) { Title = mAppText.LatchText });
                    V4[bus].Add(new ParamInt(0, 0, 1, UnitEnum.None, 1) { Title = mAppText.MalfunctionCurveText });
                    V5[bus].Add(new ParamDouble(250, V5min(Inom), V5max(Inom), UnitEnum.Current, 1) { Title = mAppText.CurrentThresholdText });
                    V7[bus].Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1) { Title = mAppText.TimeSettingText });
                    V14[bus].Add(new ParamDouble(0.935, 0.8, 1, UnitEnum.None, 0.001) { Title = mAppText.ReturnCoefficientText });
                    V16[bus].Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1) { Title = mAppText.TimeOfReturnText });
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
                if (mFileData.Config.ManyIFB)
                {
                    AddTis(String.Format(mAppText.TisNameTrip, TisName), 0, 0, 4, IsEnableTisCommon, false, false, false);
                }
                for (int level = 0; level < LevelCount; level++)
                {
                    AddTis(String.Format(mAppText.TisNameBlockByLE, TisName), bus + 1, level + 1, 113, null, false, false, false);
                    AddTis(String.Format(mAppText.TisNameTripNoLatch, TisName), bus + 1, level + 1, 1, null, false, false, false);
                    AddTis(String.Format(mAppText.TisNameTripLatch, TisName), bus + 1, level + 1, 2, null, false, false, false);
                    AddTis(String.Format(mAppText.TisNameStart, TisName), bus + 1, level + 1, 3, null, true, true, false);
                    AddTis(String.Format(mAppText.TisNameTrip, TisName), bus + 1, level + 1, 4, null, true, true, false);
                    AddTis(String.Format(mAppText.TisNameTripNoLatch, TisName + " A"), bus + 1, level + 1, 7, null, false, false, false);
                    AddTis(String.Format(mAppText.TisNameTripNoLatch, TisName + " B"), bus + 1, level + 1, 8, null, false, false, false);
                    AddTis(String.Format(mAppText.TisNameTripNoLatch, TisName + " C"), bus + 1, level + 1, 9, null, false, false, false);
                    AddTis(String.Format(mAppText.TisNameTripLatch, TisName + " A"), bus + 1, level + 1, 10, null, false, false, false);
                    AddTis(String.Format(mAppText.TisNameTripLatch, TisName + " B"), bus + 1, level + 1, 11, null, false, false, false);
                    AddTis(String.Format(mAppText.TisNameTripLatch, TisName + " C"), bus + 1, level + 1, 12, null, false, false, false);
                    AddTis(String.Format(mAppText.TisNameStart, TisName + " A"), bus + 1, level + 1, 13, null, false, false, false);
                    AddTis(String.Format(mAppText.TisNameStart, TisName + " B"), bus + 1, level + 1, 14, null, false, false, false);
                    AddTis(String.Format(mAppText.TisNameStart, TisName + " C"), bus + 1, level + 1, 15, null, false, false, false);
                }
            }
        }

        public bool IsEnableTisCommon(int bus, int level) => V0.Value;

        public override void UpdateMinMaxValues()
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                double Inom = mBusSectionList[bus].CT_Primary.Value;
                for (int level = 0; level < LevelCount; level++)
                {
                    V5[bus][level].ValueMin = V5min(Inom);
                    V5[bus][level].ValueMax = V5max(Inom);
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
                double Inom = mBusSectionList[bus].CT_Primary.Value;
                for (int level = 0; level < LevelCount; level++)
                {
                    if (V5[bus][level].Value < V5min(Inom) || V5[bus][level].Value > V5max(Inom))
                    {
                        V5[bus][level].Reset(Inom, isResetEnable, errorList, resetList);
                    }
                }
            }
        }

        public override bool IsEnabled()
        {

            if (mFileData.IsFabt1 || mFileData.IsFabt2 || mFileData.IsAbt1 || mFileData.IsAbt2)
            {
                return IsEnabledLevel(0) && IsEnabledLevel(1);
            }
            else if (mFileData.IsFabt3 || mFileData.IsAbt3)
            {
                return IsEnabledLevel(0) && IsEnabledLevel(1) && IsEnabledLevel(2);
            }
            else
            {
                return IsEnabledLevel(0) && IsEnabledLevel(1) && IsEnabledLevel(2) && IsEnabledLevel(3);
            }
        }

        public bool IsEnabledLevel(int bus) => mBusSectionList[bus].CT_Enable.Value;
    }
}
