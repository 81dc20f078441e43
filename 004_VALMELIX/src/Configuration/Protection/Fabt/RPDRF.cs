/*
 * Holds settings for a current-difference protection whose thresholds scale with each bus
 * section's CT primary current. Thresholds and times are kept per bus, level and group, the VT
 * source per bus, and the remaining options per level. The constructor derives the current limits
 * from the smallest and largest CT primary, fills the lists and then runs the base-class setup.
 * UpdateMinMaxValues moves only those limits, while ValidateDependentVariables resets values that
 * fall outside them and checks the VT choice. The IsEnabled family decides availability from CT
 * and VT flags and the Fabt1, Fabt2 and ManyIFB modes. Legacy upgrades older files by reading old
 * keys and copying bus-0 values to the other buses.
 */
using IniParser.Model;
using VALMELIX.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace VALMELIX.Configuration.Protection.Fabt
{
    // За максимальною миттєвою різницею дійсних струмів
    public class RPDRF : VariableGroup
    {
        /// <summary>
        /// A single value limited to 0 or 1; only 1 turns on the per-phase telesignals in
        /// IsEnableTisPhase.
        /// </summary>
        public ParamInt V3;

        /// <summary>
        /// Rounds 1% of the CT primary up: a primary of 600 gives 6, and a primary of 50 gives 1
        /// because 0.5 rounds up. The maximum is three times the primary, for example 1800.
        /// </summary>
        public double V2min(double Inom)
        {
            return System.Math.Ceiling(0.01 * Inom);
        }
        public double V2max(double Inom)
        {
            return 3 * Inom;
        }
        /// <summary>
        /// The same 1% minimum, but the maximum is 25 times the primary: 400 and 1000 give a range
        /// of 4 to 25000.
        /// </summary>
        public double V46min(double Inom)
        {
            return System.Math.Ceiling(0.01 * Inom);
        }
        public double V46max(double Inom)
        {
            return 25 * Inom;
        }

        public List<ParamBool> V1 = new List<ParamBool>();
        /// <summary>
        /// V2, V7, V41 and V42 are indexed [bus][level][group]. V14 is per bus, and V43 to V49 are
        /// per level.
        /// </summary>
        public List<List<List<ParamDouble>>> V2 = new List<List<List<ParamDouble>>>();
        public List<List<List<ParamDouble>>> V7 = new List<List<List<ParamDouble>>>();
        public List<ParamEnum<VoltageSourceEnum>> V14 = new List<ParamEnum<VoltageSourceEnum>>();
        public List<List<List<ParamDouble>>> V41 = new List<List<List<ParamDouble>>>();
        public List<List<List<ParamDouble>>> V42 = new List<List<List<ParamDouble>>>();
        public List<ParamBool> V43 = new List<ParamBool>();
        public List<ParamDouble> V44 = new List<ParamDouble>();
        public List<ParamBool> V45 = new List<ParamBool>();
        public List<ParamDouble> V46 = new List<ParamDouble>();
        public List<ParamBool> V47 = new List<ParamBool>();
        public List<ParamDouble> V48 = new List<ParamDouble>();
        public List<ParamDouble> V49 = new List<ParamDouble>();

        public RPDRF(FileData fileData)
            : base(fileData, Properties.Resources.RPDRF, ProtectionEnum.PPDRF, AutomaticTypeEnum.Fabt, Singleton.Instance.AppText.PPDRShortText, true)
        {
            Title = ShortName;

            // The smallest and largest CT primary over the used bus sections. Min and Max need at
            // least one section, so BusCount must be positive.
            var I1 = mBusSectionList.Take(BusCount).Min(g => g.CT_Primary.Value);
            var I2 = mBusSectionList.Take(BusCount).Max(g => g.CT_Primary.Value);

            V3 = new ParamInt(0, 0, 1, UnitEnum.None, 1, 0);

            for (int level = 0; level < LevelCount; level++)
            {
                V1.Add(new ParamBool(false) { Title = mAppText.ActiveLevelText });
                V43.Add(new ParamBool(false) { });
                V44.Add(new ParamDouble(200, 0, 1000, UnitEnum.Time, 1) { });
                V45.Add(new ParamBool(false) { });
                // The range spans the minimum derived from the smallest primary to the maximum
                // derived from the largest, so one level value serves every bus.
                V46.Add(new ParamDouble(5000, V46min(I1), V46max(I2), UnitEnum.Current, 1) { Title = "Isc" });
                V47.Add(new ParamBool(true) { });
                V48.Add(new ParamDouble(200, 0, 1000, UnitEnum.Time, 1) { });
                V49.Add(new ParamDouble(0.8, 0, 1, UnitEnum.PerUnit, 0.001) { });
            }

            for (int bus = 0; bus < BusCount; bus++)
            {
                var I = mBusSectionList[bus].CT_Primary.Value;

                V2.Add(new List<List<ParamDouble>>());
                // Uses section bus % 2, so buses 2 and 3 copy the BBVT default of buses 0 and 1.
                // The file key is 1-based, so bus 2 becomes Prefix + "3_0_14", and only the first
                // two buses are printed.
                V14.Add(new ParamEnum<VoltageSourceEnum>(mFileData.Settings.BusSectionList[bus % 2].BBVT_Enable.Value ? VoltageSourceEnum.BBVT : VoltageSourceEnum.CLVT)
                {
                    FileName = Prefix + (bus + 1) + "_0_14",
                    Title = mAppText.SelectVtText,
                    IsPrint = bus < 2
                });
                V7.Add(new List<List<ParamDouble>>());
                V41.Add(new List<List<ParamDouble>>());
                V42.Add(new List<List<ParamDouble>>());

                for (int level = 0; level < LevelCount; level++)
                {
                    V2[bus].Add(new List<ParamDouble>());
                    V7[bus].Add(new List<ParamDouble>());
                    V41[bus].Add(new List<ParamDouble>());
                    V42[bus].Add(new List<ParamDouble>());

                    for (int group = 0; group < GroupCount; group++)
                    {
                        // Each bus's threshold range comes from its own CT primary, while the
                        // default of 20 is the same for all.
                        V2[bus][level].Add(new ParamDouble(20, V2min(I), V2max(I), UnitEnum.Current, 1) { Title = mAppText.CurrentThresholdText });
                        V7[bus][level].Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1) { Title = mAppText.TimeSettingText });
                        V41[bus][level].Add(new ParamDouble(-45, -90, 90, UnitEnum.Degree, 1) { Title = mAppText.AngleMaximumSensitivityText });
                        V42[bus][level].Add(new ParamDouble(0.1, 0, 1, UnitEnum.PerUnit, 0.001) { Title = mAppText.ConnectCoefficientText });
                    }
                }
            }

            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        /// <summary>
        /// Оновлення мінімальних та максимальних значень
        /// </summary>
        public override void UpdateMinMaxValues()
        {
            // Moves only the bounds to the current CT primaries. Values left outside them are
            // corrected later by ValidateDependentVariables.
            for (int level = 0; level < LevelCount; level++)
            {
                var I1 = mBusSectionList.Take(BusCount).Min(g => g.CT_Primary.Value);
                var I2 = mBusSectionList.Take(BusCount).Max(g => g.CT_Primary.Value);
                V46[level].ValueMin = V46min(I1);
                V46[level].ValueMax = V46max(I2);

                for (int bus = 0; bus < BusCount; bus++)
                {
                    var In = mBusSectionList[bus].CT_Primary.Value;
                    for (int group = 0; group < GroupCount; group++)
                    {
                        V2[bus][level][group].ValueMin = V2min(In);
                        V2[bus][level][group].ValueMax = V2max(In);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one bus-0, level-0 entry that follows V0. It then adds, for each level and bus
        /// (both 1-based), the block, phase A, B and C, and general entries, plus a trip entry on
        /// the first two buses when ManyIFB is set.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            // ТІС Блокування стартів по ВТС

            AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), 0, 0, 27, IsEnableTis27, false, false, false);

            for (int level = 0; level < LevelCount; level++)
            {
                for (int bus = 0; bus < BusCount; bus++)
                {
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), bus + 1, level + 1, 113, null, false, false, false);

                    if (mFileData.Config.ManyIFB && bus < 2)
                    {
                        AddTis(string.Format(mAppText.TisNameTrip, TisName), bus + 1, level + 1, 73, null, true, true, false);
                    }

                    // These three phase entries use IsEnableTisPhase, so they depend on V3 being 1
                    // as well as on the base enable check.
                    AddTis(string.Format(mAppText.TisNamePdrPhase, "A"), bus + 1, level + 1, 7, IsEnableTisPhase, false, true, false);
                    AddTis(string.Format(mAppText.TisNamePdrPhase, "B"), bus + 1, level + 1, 8, IsEnableTisPhase, false, true, false);
                    AddTis(string.Format(mAppText.TisNamePdrPhase, "C"), bus + 1, level + 1, 9, IsEnableTisPhase, false, true, false);
                    AddTis(mAppText.TisNamePdr, bus + 1, level + 1, 4, null, true, true, false);
                }
            }
        }

        /// <summary>
        /// Ignores bus and level and mirrors the group's main switch V0.
        /// </summary>
        public bool IsEnableTis27(int bus, int level)
        {
            return V0.Value;
        }
        public bool IsEnableTisPhase(int bus, int level)
        {
            return IsEnableTis(bus, level) && (V3.Value == 1);
        }

        /// <summary>
        /// Out-of-range values are replaced, not clamped. V46 becomes 20 times the smallest
        /// primary, for example 8000 for 400.
        /// </summary>
        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }

            for (int level = 0; level < LevelCount; level++)
            {
                var I1 = mBusSectionList.Take(BusCount).Min(g => g.CT_Primary.Value);
                var I2 = mBusSectionList.Take(BusCount).Max(g => g.CT_Primary.Value);

                if (V46[level].Value < V46min(I1) || V46[level].Value > V46max(I2))
                {
                    V46[level].Reset(20 * I1, isResetEnable, errorList, resetList);
                }

                for (int bus = 0; bus < BusCount; bus++)
                {
                    var I = mBusSectionList[bus].CT_Primary.Value;
                    for (int group = 0; group < GroupCount; group++)
                    {
                        if (V2[bus][level][group].Value < V2min(I) || V2[bus][level][group].Value > V2max(I))
                        {
                            // Math.Round's default rounds halves to even, so a primary of 125
                            // gives 2. Any result below 1 becomes 1, for example a primary of 20
                            // gives round(0.4) = 0, which becomes 1.
                            double computedSetting = System.Math.Round(0.02 * I);
                            V2[bus][level][group].Reset(computedSetting < 1 ? 1 : computedSetting, isResetEnable, errorList, resetList);
                        }
                    }
                }
            }

            // Each bus's VT choice is checked against whether BBVT and CLVT are usable for that
            // bus under the rules below.
            for (int bus = 0; bus < BusCount; bus++)
            {
                ValidateVoltageSource(V14[bus], IsEnabledLevelByBBVT(bus), IsEnabledLevelByCLVT(bus), isResetEnable, errorList, resetList);
            }
        }

        /// <summary>
        /// Fabt1 needs bus 0 usable plus a usable CLVT on bus 1. Fabt2 needs buses 0 to 3 with
        /// ManyIFB and buses 0 and 1 without it. Any other mode needs buses 0 to 2.
        /// </summary>
        public override bool IsEnabled()
        {
            if (mFileData.IsFabt1)
            {
                return IsEnabledLevel(0) && IsEnabledLevelByCLVT(1);
            }
            else if (mFileData.IsFabt2)
            {
                return mFileData.Config.ManyIFB ? (IsEnabledLevel(0) && IsEnabledLevel(1) && IsEnabledLevel(2) && IsEnabledLevel(3)) : (IsEnabledLevel(0) && IsEnabledLevel(1));
            }
            return IsEnabledLevel(0) && IsEnabledLevel(1) && IsEnabledLevel(2);
        }
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so under Fabt1 bus 0 is always allowed, bus 1 only
        /// while Rnm.V0 is off and bus 0 has a usable CLVT, and no other bus. Outside Fabt1 every
        /// bus is allowed.
        /// </summary>
        public override bool IsEnabledBus(int bus)
        {
            return !mFileData.IsFabt1 || (bus == 0 || bus == 1 && !mFileData.Rnm.V0.Value && IsEnabledLevelByCLVT(0));
        }
        /// <summary>
        /// A bus counts only if its CT is enabled and at least one of its VTs is usable.
        /// </summary>
        public bool IsEnabledLevel(int bus)
        {
            return mBusSectionList[bus].CT_Enable.Value && (IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus));
        }
        public bool IsEnabledLevelByBBVT(int bus)
        {
            // With ManyIFB set, buses 2 and 3 use sections 0 and 1, so bus 3 takes section 1's
            // BBVT. A BBVT wired as _Ul does not count.
            bus = mFileData.Config.ManyIFB ? bus % 2 : bus;
            return mBusSectionList[bus].BBVT_Enable.Value && (mBusSectionList[bus].BBVT_Scheme.Value != VoltageSchemeEnum._Ul);
        }
        public bool IsEnabledLevelByCLVT(int bus)
        {
            // There is no bus mapping here, and CLVT never counts while ManyIFB is set.
            return mBusSectionList[bus].CLVT_Enable.Value && mBusSectionList[bus].CLVT_Scheme.Value != VoltageSchemeEnum._Ul && !mFileData.Config.ManyIFB;
        }

        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // З версії програми APSCommunicator_1.0.beta.161
            if (mFileData.Config.Version < new System.Version(1, 0, 0))
            {
                // Files without the group-suffixed key hold one value per setting. Reading that
                // same key into every group gives both groups the old value.
                if (!sectionData.Keys.ContainsKey("PRPDRF_1_1_2_B"))
                {
                    for (int i = 0; i < GroupCount; i++)
                    {
                        V2[0][0][i].Read(sectionData, errorList, "PRPDRF_1_1_2");
                        V2[1][0][i].Read(sectionData, errorList, "PRPDRF_2_1_2");
                        V41[0][0][i].Read(sectionData, errorList, "PRPDRF_0_1_4");
                        V42[0][0][i].Read(sectionData, errorList, "PRPDRF_0_1_5");
                        V7[0][0][i].Read(sectionData, errorList, "PRPDRF_0_1_6");
                    }
                }

                // Without the level-0 option keys, these settings take fixed values, with V46 set
                // to 20 times the smallest primary. V47 becomes false, unlike the constructor
                // default of true.
                if (!sectionData.Keys.ContainsKey("PRPDRF_0_1_9"))
                {
                    var I1 = mBusSectionList.Take(BusCount).Min(g => g.CT_Primary.Value);

                    V43[0].Value = false;
                    V44[0].Value = 200;
                    V45[0].Value = false;
                    V46[0].Value = 20 * I1;
                    V47[0].Value = false;
                    V48[0].Value = 200;
                    V49[0].Value = 0.8;
                }
            }

            // З версії програми APSCommunicator_1.2.beta.234
            if (mFileData.Config.Version < new System.Version(1, 8, 0))
            {
                // V0 is switched off when the current bus settings no longer support the function.
                if (!IsEnabled())
                {
                    V0.Value = false;
                }

                for (int bus = 0; bus < BusCount; bus++)
                {
                    // Under Fabt1, bus 0 takes BBVT when bus 0's BBVT is usable, and every other
                    // bus takes CLVT. Each choice is then validated with resets allowed and no
                    // reset list.
                    if (mFileData.IsFabt1)
                    {
                        if (IsEnabledLevelByBBVT(0) && bus == 0)
                        {
                            V14[bus].Value = VoltageSourceEnum.BBVT;
                        }
                        else
                        {
                            V14[bus].Value = VoltageSourceEnum.CLVT;
                        }
                    }

                    ValidateVoltageSource(V14[bus], IsEnabledLevelByBBVT(bus), IsEnabledLevelByCLVT(bus), true, errorList, null);
                }
            }

            // З версії програми APSCommunicator_1.4.beta.485
            if (mFileData.Config.Version < new System.Version(1, 17, 0))
            {
                // Reads the A and B group keys of bus 0 for each level, for example Prefix +
                // "0_2_4_B" for level 1, group 1.
                for (int level = 0; level < LevelCount; level++)
                {
                    for (int group = 0; group < GroupCount; group++)
                    {
                        V41[0][level][group].Read(sectionData, errorList, Prefix + "0_" + (level + 1) + "_4_" + (group == 0 ? 'A' : 'B'));
                        V42[0][level][group].Read(sectionData, errorList, Prefix + "0_" + (level + 1) + "_5_" + (group == 0 ? 'A' : 'B'));
                        V7[0][level][group].Read(sectionData, errorList, Prefix + "0_" + (level + 1) + "_6_" + (group == 0 ? 'A' : 'B'));
                    }
                }

                V3.Read(sectionData, errorList, "PRPDRF_0_1_1");

                for (int level = 0; level < LevelCount; level++)
                {
                    // Each level's activity flag takes the main switch, and the per-level options
                    // are read from keys numbered 9, 10, 12, 13, 15, 16 and 18.
                    V1[level].Value = V0.Value;
                    V43[level].Read(sectionData, errorList, Prefix + "0_" + (level + 1) + "_9");
                    V44[level].Read(sectionData, errorList, Prefix + "0_" + (level + 1) + "_10");
                    V45[level].Read(sectionData, errorList, Prefix + "0_" + (level + 1) + "_12");
                    V46[level].Read(sectionData, errorList, Prefix + "0_" + (level + 1) + "_13");
                    V47[level].Read(sectionData, errorList, Prefix + "0_" + (level + 1) + "_15");
                    V48[level].Read(sectionData, errorList, Prefix + "0_" + (level + 1) + "_16");
                    V49[level].Read(sectionData, errorList, Prefix + "0_" + (level + 1) + "_18");

                    // Starts at bus 1 so the other buses inherit bus 0's times, angles and
                    // coefficients. V2 is not copied.
                    for (int bus = 1; bus < BusCount; bus++)
                    {
                        for (int group = 0; group < GroupCount; group++)
                        {
                            V7[bus][level][group].Value = V7[0][level][group].Value;
                            V41[bus][level][group].Value = V41[0][level][group].Value;
                            V42[bus][level][group].Value = V42[0][level][group].Value;
                        }
                    }
                }
            }
        }
    }
}
