/*
 * Builds the per-level settings of one automatic function and keeps them consistent with the
 * bus-section and logic-control settings. The constructor fills each list with one entry per level
 * and fills V14 with one entry per bus and level. It then registers the per-level status signals
 * and runs the base initialisation calls. ValidateDependentVariables resets values that the
 * current configuration no longer allows, and Legacy runs that validation with resets enabled when
 * loading configurations older than 1.12.0.
 */
using IniParser.Model;
using VALMELIX.Helpers;
using VALMELIX.Properties;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Fabt
{
    public class R25A : VariableGroup
    {
        /// <summary>
        /// Gives 50 when the frequency setting is 50 Hz and 60 for any other frequency. The
        /// constructor uses it as V3's limit, and validation uses it as the reset value when V3 is
        /// too high.
        /// </summary>
        public int V3max(FrequencyEnum frequency)
        {
            if (frequency == FrequencyEnum._50Hz)
            {
                return 50;
            }

            return 60;
        }

        /// <summary>
        /// The constructor gives each of these lists one entry per level, so index i belongs to
        /// level i; V14 is indexed by bus first, then level.
        /// </summary>
        public List<ParamBool> V1 = new List<ParamBool>();
        public List<ParamDouble> V2 = new List<ParamDouble>();
        public List<ParamDouble> V3 = new List<ParamDouble>();
        public List<ParamDouble> V4 = new List<ParamDouble>();
        public List<ParamDouble> V5 = new List<ParamDouble>();
        public List<ParamDouble> V6 = new List<ParamDouble>();
        public List<ParamDouble> V7 = new List<ParamDouble>();
        public List<ParamDouble> V8 = new List<ParamDouble>();
        public List<ParamBool> V9 = new List<ParamBool>();
        public List<ParamInt> V10 = new List<ParamInt>();
        public List<ParamDouble> V11 = new List<ParamDouble>();
        public List<List<ParamEnum<SyncSourceEnum>>> V14 = new List<List<ParamEnum<SyncSourceEnum>>>();
        public List<ParamBool> V16 = new List<ParamBool>();
        public List<ParamDouble> V68 = new List<ParamDouble>();

        public R25A(FileData fileData) : base(fileData, Resources.R25A, ProtectionEnum.P25A, AutomaticTypeEnum.Abt, Singleton.Instance.AppText.P25ShortText, true)
        {
            for (int i = 0; i < LevelCount; i++)
            {
                // The frequency is read when the object is constructed, so V3's limit reflects the
                // setting at that moment.
                FrequencyEnum frequency = mFileData.Settings.Frequency.Value;
                V1.Add(new ParamBool(false, "") { Title = mAppText.ActiveLevelText });
                // Where the first argument is written as i == 0 ? a : b, level 0 starts from a and
                // every later level from b; for example, V2 starts at 60 for level 0 and 5 for the
                // others.
                V2.Add(new ParamDouble(i == 0 ? 60 : 5, 3, 200, UnitEnum.Percent, 1, 0, "") { Title = mAppText.ThresholdBydUText });
                V3.Add(new ParamDouble(i == 0 ? 3 : 0.1, 0.05, V3max(frequency), UnitEnum.Frequency, 0.01, 0, "") { Title = mAppText.ThresholdBydFText });
                V4.Add(new ParamDouble(i == 0 ? 35 : 5, 3, 180, UnitEnum.Degree, 1, 0, "") { Title = mAppText.ThresholdBydPhisText });
                V5.Add(new ParamDouble(i == 0 ? 10 : 85, 0, 200, UnitEnum.Percent, 1, 0, "") { Title = mAppText.ThresholdUpperUText });
                V6.Add(new ParamDouble(i == 0 ? 10 : 30, 0, 200, UnitEnum.Percent, 1, 0, "") { Title = mAppText.ThresholdLowerUText });
                V7.Add(new ParamDouble(0, 0, 1200, UnitEnum.Time, 1, 0, "") { Title = mAppText.LeadTimeText });
                V8.Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeSettingText });
                V9.Add(new ParamBool(false, ""));
                V10.Add(new ParamInt(1, 0, 4, UnitEnum.None, 1, 0, ""));
                V11.Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1, 0, ""));
                // V16 starts true only on level 0, which matches V16IsEnabled always allowing
                // level 0.
                V16.Add(new ParamBool(i == 0, "") { Title = mAppText.UseBreakersTimeText });
                V68.Add(new ParamDouble(i == 0 ? 100: 0, 0, 10000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeOfReturnBydFText });
            }

            for (int i = 0; i < BusCount; i++)
            {
                V14.Add(new List<ParamEnum<SyncSourceEnum>>());
                for (int j = 0; j < LevelCount; j++)
                {
                    // The initial source is (BBVT enabled ? 0 : 1) + i * 2. Bus 0 therefore gets 0
                    // or 1 and bus 1 gets 2 or 3, which is the same two-per-bus step that
                    // GetAvailableValuesV14 uses.
                    V14[i].Add(new ParamEnum<SyncSourceEnum>((SyncSourceEnum)((mFileData.Settings.BusSectionList[i].BBVT_Enable.Value ? 0 : 1) + i * 2), "") { Title = mAppText.SelectVtText });
                }
            }

            // R32QF's constructor ends with the same three calls in the same order.
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        protected override void SetSupportedCulture()
        {
            // Registers 15 signals for each level. Every signal uses bus 0 and a level number
            // counted from 1, and the last numeric argument differs per signal.
            for (int levelIndex = 0; levelIndex < LevelCount; levelIndex++)
            {
                AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), 0, levelIndex + 1, 113);
                AddTis(mAppText.TisNamePhaseInTheToleranceZone + " " + mAppText.AbtText, 0, levelIndex + 1, 19);
                AddTis(mAppText.TisNameFrequencyInTheToleranceZone + " " + mAppText.AbtText, 0, levelIndex + 1, 20);
                AddTis(mAppText.TisNameVoltageInTheToleranceZone + " " + mAppText.AbtText, 0, levelIndex + 1, 21);
                AddTis(mAppText.TisNameSynchroCheck + " " + mAppText.AbtText, 0, levelIndex + 1, 22);
                AddTis(string.Format(mAppText.TisNameDisappearanceUsynch, 1) + " " + mAppText.AbtText, 0, levelIndex + 1, 23);
                AddTis(string.Format(mAppText.TisNameDisappearanceUsynch, 2) + " " + mAppText.AbtText, 0, levelIndex + 1, 24);
                AddTis(string.Format(mAppText.TisNameAppearanceUsynch, 1) + " " + mAppText.AbtText, 0, levelIndex + 1, 70);
                AddTis(string.Format(mAppText.TisNameAppearanceUsynch, 2) + " " + mAppText.AbtText, 0, levelIndex + 1, 71);
                // Only this signal passes the extra arguments null, false and true.
                AddTis(mAppText.TisNameAllowClose + " " + mAppText.AbtText, 0, levelIndex + 1, 25, null, false, true);
                AddTis(mAppText.TisNameDisappearanceVoltage + " " + mAppText.AbtText, 0, levelIndex + 1, 26);
                AddTis(mAppText.TisNamedUSync + " " + mAppText.AbtText, 0, levelIndex + 1, 68);
                AddTis(mAppText.TisNamedfSync + " " + mAppText.AbtText, 0, levelIndex + 1, 69);
                AddTis(mAppText.TisNamedAngleSync + " " + mAppText.AbtText, 0, levelIndex + 1, 74);
                AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), 0, levelIndex + 1, 27);
            }
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // V0 is cleared when IsEnabled finds fewer than two usable sources.
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }

            // For example, a V27 value of 300 gives 500; the cast drops any fraction.
            int abtValue = (int)mFileData.LogicControl.V27.Value + 200;

            // While LogicControl.V31 is set, level index 1's V7 is forced to abtValue, so
            // LevelCount must be at least 2.
            if (V7[1].Value != abtValue && mFileData.LogicControl.V31.Value)
            {
                V7[1].Reset(abtValue, isResetEnable, errorList, resetList);
            }

            for (int levelIndex = 0; levelIndex < LevelCount; levelIndex++)
            {
                if (V3[levelIndex].Value > V3[levelIndex].ValueMax)
                {
                    // A value above ValueMax is replaced by V3max for the current frequency; at 50
                    // Hz with a limit of 50, a value of 55 becomes 50.
                    V3[levelIndex].Reset(V3max(mFileData.Settings.Frequency.Value), isResetEnable, errorList, resetList);
                }

                // Each level gets a fresh list, so levels are checked independently. Removing each
                // bus's value after it is checked narrows the choices passed for later buses at
                // the same level. For example, with two buses and all VTs enabled, bus 1 is
                // checked against the three sources that bus 0 did not keep.
                List<SyncSourceEnum> syncSources = GetAvailableValuesV14();

                for (int busIndex = 0; busIndex < BusCount; busIndex++)
                {
                    ValidateSyncSource(V14[busIndex][levelIndex], syncSources, isResetEnable, errorList, resetList);
                    syncSources.Remove(V14[busIndex][levelIndex].Value);
                }

                // On levels above 0, V16 is cleared whenever LogicControl.V31 is set.
                if (V16[levelIndex].Value && !V16IsEnabled(levelIndex))
                {
                    V16[levelIndex].Reset(false, isResetEnable, errorList, resetList);
                }
            }
        }

        public bool V16IsEnabled(int level)
        {
            if (level == 0)
            {
                return true;
            }

            return !mFileData.LogicControl.V31.Value;
        }

        /// <summary>
        /// Adds up to two sources per bus, bus by bus and BBVT before CLVT, each offset by busIndex
        /// * 2.
        /// </summary>
        public List<SyncSourceEnum> GetAvailableValuesV14()
        {
            List<SyncSourceEnum> syncSources = new List<SyncSourceEnum>();

            for (int busIndex = 0; busIndex < BusCount; busIndex++)
            {
                if (IsEnabledLevelByBBVT(busIndex))
                {
                    syncSources.Add(SyncSourceEnum.BBVT_B1 + busIndex * 2);
                }
                if (IsEnabledLevelByCLVT(busIndex))
                {
                    syncSources.Add(SyncSourceEnum.CLVT_B1 + busIndex * 2);
                }
            }

            return syncSources;
        }

        public override bool IsEnabled()
        {
            // Needs at least two sources. One bus with both VTs enabled gives 2 and passes, while
            // a single enabled VT across all buses gives 1 and fails.
            return GetAvailableValuesV14().Count > 1;
        }

        public bool IsEnabledLevelByBBVT(int bus)
        {
            // Checks only the enable flag, unlike R32QF, which also excludes the _Ul scheme.
            return mBusSectionList[bus].BBVT_Enable.Value;
        }

        public bool IsEnabledLevelByCLVT(int bus)
        {
            return mBusSectionList[bus].CLVT_Enable.Value;
        }

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new System.Version(1, 12, 0))
            {
                // Runs the validation with resets enabled and a null reset list.
                ValidateDependentVariables(true, errorList, null);
            }
        }
    }
}
