/*
 * Holds the per-level settings of a synchronism-check function and keeps them consistent with the
 * bus-section voltage-transformer flags. The constructor fills one entry per level in each list,
 * and one per bus and level for the source selection. It then registers the level-numbered
 * telesignal entries and runs the base-class setup calls. ValidateDependentVariables clears or
 * corrects values that the current bus, frequency or logic-control settings no longer allow,
 * drawing on GetAvailableValuesV14 and V16IsEnabled. Legacy upgrades values loaded from older
 * configuration files through three cumulative version checks.
 */
using IniParser.Model;
using VALMELIX.Helpers;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Fabt
{
    // Контроль синхронізму
    public class R25F : VariableGroup
    {
        /// <summary>
        /// Each list holds one entry per level, filled in level order by the constructor, so
        /// V1[level] through V68[level] all describe the same level.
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
        /// <summary>
        /// Indexed as V14[bus][level], the outer list per bus and the inner one per level, unlike
        /// the flat per-level lists above.
        /// </summary>
        public List<List<ParamEnum<SyncSourceEnum>>> V14 = new List<List<ParamEnum<SyncSourceEnum>>>();
        public List<ParamBool> V16 = new List<ParamBool>();
        public List<ParamDouble> V68 = new List<ParamDouble>();

        /// <summary>
        /// Upper bound for V3 as a plain number: 50 for 50 Hz and 60 for any other frequency value.
        /// </summary>
        public int V3max(FrequencyEnum frequency)
        {
            return (frequency == FrequencyEnum._50Hz) ? 50 : 60;
        }

        /// <summary>
        /// Level 0 gets its own defaults and every later level shares a second set, for example V2
        /// starts at 60 on level 0 and at 5 on the others.
        /// </summary>
        public R25F(FileData fileData)
            : base(fileData, Properties.Resources.R25F, ProtectionEnum.P25F, AutomaticTypeEnum.Fabt, Singleton.Instance.AppText.P25ShortText, true)
        {
            for (int level = 0; level < LevelCount; level++)
            {
                // The frequency is read at construction, so V3's upper bound is fixed here;
                // ValidateDependentVariables uses the frequency current at validation time.
                var frequency = mFileData.Settings.Frequency.Value;

                V1.Add(new ParamBool(false) { Title = mAppText.ActiveLevelText });
                V2.Add(new ParamDouble(level == 0 ? 60 : 5, 3, 200, UnitEnum.Percent, 1) { Title = mAppText.ThresholdBydUText });
                V3.Add(new ParamDouble(level == 0 ? 3 : 0.1, 0.05, V3max(frequency), UnitEnum.Frequency, 0.01) { Title = mAppText.ThresholdBydFText });
                V4.Add(new ParamDouble(level == 0 ? 35 : 5, 3, 180, UnitEnum.Degree, 1) { Title = mAppText.ThresholdBydPhisText });
                V5.Add(new ParamDouble(level == 0 ? 10 : 85, 0, 200, UnitEnum.Percent, 1) { Title = mAppText.ThresholdUpperUText });
                V6.Add(new ParamDouble(level == 0 ? 10 : 30, 0, 200, UnitEnum.Percent, 1) { Title = mAppText.ThresholdLowerUText });
                V7.Add(new ParamDouble(0, 0, 1200, UnitEnum.Time, 1) { Title = mAppText.LeadTimeText });
                V8.Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1) { Title = mAppText.TimeSettingText });
                V9.Add(new ParamBool(false) { });
                V10.Add(new ParamInt(1, 0, 4) { });
                V11.Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1) { });
                // Only level 0 starts with this flag set, which matches V16IsEnabled allowing it
                // on level 0 unconditionally.
                V16.Add(new ParamBool(level == 0) { Title = mAppText.UseBreakersTimeText });
                // Defaults to 100 on level 0 and 0 elsewhere; Legacy zeroes it for files older
                // than 1.12.0.
                V68.Add(new ParamDouble(level == 0 ? 100 : 0, 0, 10000, UnitEnum.Time, 1) { Title = mAppText.TimeOfReturnBydFText });
            }

            for (int bus = 0; bus < BusCount; bus++)
            {
                V14.Add(new List<ParamEnum<SyncSourceEnum>>());

                for (int level = 0; level < LevelCount; level++)
                {
                    // Each bus owns two consecutive enum values, and the BBVT flag picks the first
                    // or second. For example, bus 1 without BBVT gives (1) + 1*2 = 3.
                    V14[bus].Add(new ParamEnum<SyncSourceEnum>((SyncSourceEnum)((mFileData.Settings.BusSectionList[bus].BBVT_Enable.Value ? 0 : 1) + bus * 2)) { Title = mAppText.SelectVtText });
                }
            }

            // These run only after every list is filled, so anything they read from the lists sees
            // all levels and buses.
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        /// <summary>
        /// Registers fifteen telesignal entries per level, all with bus 0 and a 1-based level
        /// number. The close-permission entry is the only one whose seventh argument is true.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            for (int level = 0; level < LevelCount; level++)
            {
                // ТІС Блокування мережі зі СВ(вміст CG на ЛЕ)
                AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), 0, level + 1, 113, null, false, false, false);

                // ТІС Фаза в зоні допуску (ФАВТ)
                AddTis(mAppText.TisNamePhaseInTheToleranceZone + " " + mAppText.ApplicationTypeFabtText, 0, level + 1, 19, null, false, false, false);

                // ТІС Частота в зоні допуску (ФАВТ)
                AddTis(mAppText.TisNameFrequencyInTheToleranceZone + " " + mAppText.ApplicationTypeFabtText, 0, level + 1, 20, null, false, false, false);

                // ТІС Напруга в зоні допуску (ФАВТ)
                AddTis(mAppText.TisNameVoltageInTheToleranceZone + " " + mAppText.ApplicationTypeFabtText, 0, level + 1, 21, null, false, false, false);

                // ТІС Синхроперевірка дозволена (ФАВТ)
                AddTis(mAppText.TisNameSynchroCheck + " " + mAppText.ApplicationTypeFabtText, 0, level + 1, 22, null, false, false, false);

                // ТІС Зникнення неприпустимого для вмикання асинхронного режиму 1(ФАВТ)
                AddTis(string.Format(mAppText.TisNameDisappearanceUsynch, 1) + " " + mAppText.ApplicationTypeFabtText, 0, level + 1, 23, null, false, false, false);

                // ТІС Зникнення неприпустимого для вмикання асинхронного режиму 2(ФАВТ)
                AddTis(string.Format(mAppText.TisNameDisappearanceUsynch, 2) + " " + mAppText.ApplicationTypeFabtText, 0, level + 1, 24, null, false, false, false);

                // ТІС Поява неприпустимого для вмикання асинхронного режиму 1(ФАВТ)
                AddTis(string.Format(mAppText.TisNameAppearanceUsynch, 1) + " " + mAppText.ApplicationTypeFabtText, 0, level + 1, 70, null, false, false, false);

                // ТІС Поява неприпустимого для вмикання асинхронного режиму 2(ФАВТ)
                AddTis(string.Format(mAppText.TisNameAppearanceUsynch, 2) + " " + mAppText.ApplicationTypeFabtText, 0, level + 1, 71, null, false, false, false);

                // ТІС Дозвіл увімкнення ВВ(ФАВТ)
                AddTis(mAppText.TisNameAllowClose + " " + mAppText.ApplicationTypeFabtText, 0, level + 1, 25, null, false, true, false);

                // ТІС Зникнення напруги (ФАВТ)
                AddTis(mAppText.TisNameDisappearanceVoltage + " " + mAppText.ApplicationTypeFabtText, 0, level + 1, 26, null, false, false, false);

                // ТІС dUsync (ФАВТ)
                AddTis(mAppText.TisNamedUSync + " " + mAppText.ApplicationTypeFabtText, 0, level + 1, 68, null, false, false, false);

                // ТІС dFsync (ФАВТ)
                AddTis(mAppText.TisNamedfSync + " " + mAppText.ApplicationTypeFabtText, 0, level + 1, 69, null, false, false, false);

                // ТІС dAngleSync (ФАВТ)
                AddTis(mAppText.TisNamedAngleSync + " " + mAppText.ApplicationTypeFabtText, 0, level + 1, 74, null, false, false, false);

                // ТІС Блокування стартів по ВТС
                AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), 0, level + 1, 27, null, false, false, false);
            }
        }

        /// <summary>
        /// Any correction goes through Reset, which receives isResetEnable and both lists, so it is
        /// passed the flag and the lists to record in.
        /// </summary>
        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // The function cannot stay switched on once fewer than two sync sources remain
            // available.
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }

            // The double is truncated before 200 is added: a V27 of 300.7 gives 500. The code
            // addresses V7[1], so it needs at least two levels.
            int V7Value = (int)mFileData.LogicControl.V27.Value + 200;
            if (V7[1].Value != V7Value && mFileData.LogicControl.V31.Value)
            {
                V7[1].Reset(V7Value, isResetEnable, errorList, resetList);
            }

            for (int level = 0; level < LevelCount; level++)
            {
                // If V3 exceeds its stored maximum, it is reset to the bound for the current
                // frequency, 50 or 60.
                if (V3[level].Value > V3[level].ValueMax)
                {
                    V3[level].Reset(V3max(mFileData.Settings.Frequency.Value), isResetEnable, errorList, resetList);
                }

                // The list is rebuilt for each level. After each bus is validated, its chosen
                // source is removed, so two buses on the same level cannot keep the same source.
                // For example, with four sources bus 0 keeps BBVT_B1 and bus 1 is checked against
                // the remaining three.
                var V14values = GetAvailableValuesV14();
                for (int bus = 0; bus < BusCount; bus++)
                {
                    ValidateSyncSource(V14[bus][level], V14values, isResetEnable, errorList, resetList);
                    V14values.Remove(V14[bus][level].Value);
                }

                // On levels above 0 the flag is cleared whenever LogicControl.V31 is set.
                if (V16[level].Value && !V16IsEnabled(level))
                {
                    V16[level].Reset(false, isResetEnable, errorList, resetList);
                }
            }
        }
        /// <summary>
        /// Level 0 always allows V16; every other level allows it only while LogicControl.V31 is
        /// off.
        /// </summary>
        public bool V16IsEnabled(int level)
        {
            return level == 0 || !mFileData.LogicControl.V31.Value;
        }

        /// <summary>
        /// Lists each bus's BBVT and then its CLVT source, offset by bus * 2 to match the numbering
        /// used in the constructor.
        /// </summary>
        public List<SyncSourceEnum> GetAvailableValuesV14()
        {
            var V14values = new List<SyncSourceEnum>();

            for (int bus = 0; bus < BusCount; bus++)
            {
                if (IsEnabledLevelByBBVT(bus))
                {
                    V14values.Add(SyncSourceEnum.BBVT_B1 + bus * 2);
                }
                if (IsEnabledLevelByCLVT(bus))
                {
                    V14values.Add(SyncSourceEnum.CLVT_B1 + bus * 2);
                }
            }

            return V14values;
        }

        /// <summary>
        /// Enabled needs at least two sources. One bus with both BBVT and CLVT gives 2 and enables
        /// it, while a single bus with BBVT alone gives 1 and does not.
        /// </summary>
        public override bool IsEnabled()
        {
            return GetAvailableValuesV14().Count > 1;
        }

        /// <summary>
        /// Reads the bus-section flags directly, with no scheme check.
        /// </summary>
        public bool IsEnabledLevelByBBVT(int bus)
        {
            return mBusSectionList[bus].BBVT_Enable.Value;
        }

        public bool IsEnabledLevelByCLVT(int bus)
        {
            return mBusSectionList[bus].CLVT_Enable.Value;
        }

        /// <summary>
        /// The checks are not exclusive, so a file older than 1.0.0 passes through all three blocks
        /// in order.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // З версії програми APSCommunicator_1.0.beta.161
            if (mFileData.Config.Version < new System.Version(1, 0, 0) && !sectionData.Keys.ContainsKey("PR25F_0_0_16"))
            {
                // A file without this key gets V16 off on level 0, instead of the constructor's
                // default of true.
                V16[0].Value = false;
            }

            // З версії програми APSCommunicator_1.2.beta.249
            if (mFileData.Config.Version < new System.Version(1, 10, 0))
            {
                // Older files hold a level-0 source value without the bus offset. Adding 2 * bus
                // moves it into that bus's pair, so a stored 1 on bus 1 becomes 3. It is then
                // validated against the sources still unclaimed, with resets allowed and no reset
                // list.
                V16[0].Read(sectionData, errorList, "PR25F_0_0_16");
                V3[0].Value = 3;
                V8[0].Value = 0;

                var allowedV14 = GetAvailableValuesV14();
                for (int bus = 0; bus < BusCount; bus++)
                {
                    V14[bus][0].Value += 2 * bus;
                    ValidateSyncSource(V14[bus][0], allowedV14, true, errorList, null);
                    allowedV14.Remove(V14[bus][0].Value);
                }

                // Level 1 is seeded from level 0, but it stays active only if LogicControl.V31 is
                // set. This block needs at least two levels.
                V1[1].Value = V1[0].Value && mFileData.LogicControl.V31.Value;
                V2[1].Value = V2[0].Value;
                V3[1].Value = V3[0].Value;
                V4[1].Value = V4[0].Value;
                V5[1].Value = V5[0].Value;
                V6[1].Value = V6[0].Value;
                V7[1].Value = V7[0].Value;
                V8[1].Value = V8[0].Value;
                V9[1].Value = V9[0].Value;
                V10[1].Value = V10[0].Value;
                V11[1].Value = V11[0].Value;
                V16[1].Value = V16[0].Value;
                for (int bus = 0; bus < BusCount; bus++)
                {
                    V14[bus][1].Value = V14[bus][0].Value;
                }
            }

            // З версії програми APSCommunicator_2.0.0.507
            if (mFileData.Config.Version < new System.Version(1, 12, 0))
            {
                // Files older than 1.12.0 get 0 on every level, replacing the constructor's 100 on
                // level 0.
                for (int level = 0; level < LevelCount; level++)
                {
                    V68[level].Value = 0;
                }
            }
        }
    }
}
