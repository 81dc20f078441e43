/*
 * Builds per-bus, per-level settings for another automatic function, which is marked unavailable
 * when the ManyIFB config flag is set. V1 holds one entry per level, while the other lists are
 * indexed [bus][level]. The constructor registers one common signal per bus and six signals per
 * bus and level. Validation clears V0 when no bus qualifies and checks each voltage-source choice
 * against which VTs that bus can use. Legacy reruns validation for configurations older than
 * 1.13.0.
 */
using IniParser.Model;
using VALMELIX.Helpers;
using VALMELIX.Properties;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Fabt
{
    public class R32QF : VariableGroup
    {
        public List<ParamBool> V1 = new List<ParamBool>();
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();
        public List<List<ParamDouble>> V3 = new List<List<ParamDouble>>();
        public List<List<ParamInt>> V4 = new List<List<ParamInt>>();
        public List<List<ParamDouble>> V5 = new List<List<ParamDouble>>();
        public List<List<ParamDouble>> V7 = new List<List<ParamDouble>>();
        public List<List<ParamDouble>> V9 = new List<List<ParamDouble>>();
        public List<List<ParamDouble>> V11 = new List<List<ParamDouble>>();
        public List<List<ParamEnum<VoltageSourceEnum>>> V14 = new List<List<ParamEnum<VoltageSourceEnum>>>();

        public R32QF(FileData fileData) : base(fileData, Resources.R32QF, ProtectionEnum.P32QF, AutomaticTypeEnum.Fabt, Singleton.Instance.AppText.P32QShortText, true)
        {
            // The same ManyIFB flag also makes IsEnabledLevelByCLVT false.
            IsAvailable = !mFileData.Config.ManyIFB;

            for (int i = 0; i < LevelCount; i++)
            {
                V1.Add(new ParamBool(false, "") { Title = mAppText.ActiveLevelText });
            }

            // Each list except V1 gets one inner list per bus, each holding LevelCount entries.
            for (int i = 0; i < BusCount; i++)
            {
                V2.Add(new List<ParamBool>());
                V3.Add(new List<ParamDouble>());
                V4.Add(new List<ParamInt>());
                V5.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                V9.Add(new List<ParamDouble>());
                V11.Add(new List<ParamDouble>());
                V14.Add(new List<ParamEnum<VoltageSourceEnum>>());

                for (int j = 0; j < LevelCount; j++)
                {
                    V2[i].Add(new ParamBool(false, "") { Title = mAppText.LatchText });
                    V3[i].Add(new ParamDouble(3, 0, 100, UnitEnum.Percent, 0.1, 0, ""));
                    V4[i].Add(new ParamInt(0, 0, 1, UnitEnum.None, 1, 0, ""));
                    V5[i].Add(new ParamDouble(400, 0, 50000, UnitEnum.ReactivePower, 0.1, 0, ""));
                    V7[i].Add(new ParamDouble(50, 0, 100000, UnitEnum.Time, 1, 0, ""));
                    V9[i].Add(new ParamDouble(0.935, 0.8, 1, UnitEnum.None, 0.001, 0, "") { Title = mAppText.ReturnCoefficientText });
                    V11[i].Add(new ParamDouble(0, 0, 10000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeOfReturnText });
                    // The initial source is 0 when the bus's BBVT is enabled and 1 otherwise.
                    // There is no bus offset here because each bus has its own list.
                    V14[i].Add(new ParamEnum<VoltageSourceEnum>((VoltageSourceEnum)(mFileData.Settings.BusSectionList[i].BBVT_Enable.Value ? 0 : 1), "") { Title = mAppText.SelectVtText });
                }
            }

            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        protected override void SetSupportedCulture()
        {
            // Each bus registers one CTS-block signal at level 0, gated by IsEnableTisCommon, and
            // then six signals per level. With 2 buses and 2 levels this gives 2 + 2 * 2 * 6 = 26
            // entries.
            for (int busIndex = 0; busIndex < BusCount; busIndex++)
            {
                AddTis(string.Format(mAppText.TisNameBlockByCTS, TisName), busIndex + 1, 0, 58, IsEnableTisCommon);
                for (int levelIndex = 0; levelIndex < LevelCount; levelIndex++)
                {
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), busIndex + 1, levelIndex + 1, 113);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), busIndex + 1, levelIndex + 1, 1);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), busIndex + 1, levelIndex + 1, 2);
                    AddTis(string.Format(mAppText.TisNameStart, TisName), busIndex + 1, levelIndex + 1, 3, null, true, true);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), busIndex + 1, levelIndex + 1, 4, null, true, true);
                    AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), busIndex + 1, levelIndex + 1, 27);
                }
            }
        }

        /// <summary>
        /// Both arguments are ignored, so the result is V0.Value for every bus and level.
        /// </summary>
        public bool IsEnableTisCommon(int bus, int level)
        {
            return V0.Value;
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }

            for (int busIndex = 0; busIndex < BusCount; busIndex++)
            {
                for (int levelIndex = 0; levelIndex < LevelCount; levelIndex++)
                {
                    // For each bus and level, the current choice is checked against whether that
                    // bus's BBVT and CLVT are usable.
                    ValidateVoltageSource(V14[busIndex][levelIndex], IsEnabledLevelByBBVT(busIndex), IsEnabledLevelByCLVT(busIndex), isResetEnable, errorList, resetList);
                }
            }
        }

        public override bool IsEnabled()
        {
            // The IsFabt flags decide how many buses are checked: two for Fabt1 or Fabt2, three
            // for Fabt3 and four otherwise. mBusSectionList must hold at least that many entries.
            if (mFileData.IsFabt1 || mFileData.IsFabt2)
            {
                return IsEnabledLevel(0) || IsEnabledLevel(1);
            }
            else if (mFileData.IsFabt3)
            {
                return IsEnabledLevel(0) || IsEnabledLevel(1) || IsEnabledLevel(2);
            }

            return IsEnabledLevel(0) || IsEnabledLevel(1) || IsEnabledLevel(2) || IsEnabledLevel(3);
        }

        public bool IsEnabledLevel(int bus)
        {
            // A bus qualifies only when its CT is enabled and at least one of its VTs is usable.
            return mBusSectionList[bus].CT_Enable.Value && (IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus));
        }

        public bool IsEnabledLevelByBBVT(int bus)
        {
            // A VT whose scheme is _Ul never counts as usable.
            return mBusSectionList[bus].BBVT_Enable.Value && mBusSectionList[bus].BBVT_Scheme.Value != VoltageSchemeEnum._Ul;
        }

        public bool IsEnabledLevelByCLVT(int bus)
        {
            return mBusSectionList[bus].CLVT_Enable.Value && mBusSectionList[bus].CLVT_Scheme.Value != VoltageSchemeEnum._Ul && !mFileData.Config.ManyIFB;
        }

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new System.Version(1, 13, 0))
            {
                // Runs the validation with resets enabled and a null reset list.
                ValidateDependentVariables(true, errorList, null);
            }
        }
    }
}
