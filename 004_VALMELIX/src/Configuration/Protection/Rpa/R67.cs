/*
 * Holds the 67 protection group settings per bus, per level and, for the grouped fields, per
 * group. It keeps them consistent with the bus-section CT and VT settings and with the 27, 47 and
 * 48_51LR groups. The constructor builds every parameter, scaling the current thresholds by the
 * bus CT primary, then registers TIS entries and runs the base initialisation. UpdateMinMaxValues
 * and ValidateDependentVariables keep those thresholds inside a window derived from the same
 * primary. Legacy upgrades older files by rerunning checks or forcing newer fields back to their
 * defaults.
 */
using IniParser.Model;
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Rpa
{
    public class R67 : VariableGroup
    {
        public List<List<ParamBool>> V1 = new List<List<ParamBool>>();//[bus][level] AKTIVSZABÁLY
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();//[bus][level] UZEMZAR
        public List<List<ParamInt>> V3 = new List<List<ParamInt>>();//[bus][level] MEGERŐSÍTÉS
        public List<List<List<ParamInt>>> V4 = new List<List<List<ParamInt>>>();//[bus][level][group] KARAKTERISZTIKA
        public List<List<List<ParamDouble>>> V5 = new List<List<List<ParamDouble>>>();//[bus][level][group]
        public List<List<List<ParamDouble>>> V7 = new List<List<List<ParamDouble>>>();//[bus][level][group] TIDO
        public List<List<ParamBool>> V9 = new List<List<ParamBool>>();//[bus][level]

        public List<List<List<ParamDouble>>> V11 = new List<List<List<ParamDouble>>>();//[bus][level][group]
        public List<List<List<ParamInt>>> V12 = new List<List<List<ParamInt>>>();//[bus][level][group]
        public List<List<List<ParamInt>>> V13 = new List<List<List<ParamInt>>>();//[bus][level][group]
        public List<List<List<ParamDouble>>> V14 = new List<List<List<ParamDouble>>>();//[bus][level][group]
        public List<List<List<ParamDouble>>> V16 = new List<List<List<ParamDouble>>>();//[bus][level][group]

        public List<List<ParamBool>> V27 = new List<List<ParamBool>>();//[bus][level] AZONNALIASODAS
        public List<List<ParamBool>> V28 = new List<List<ParamBool>>();//[bus][level]
        public List<List<ParamEnum<VoltageSourceEnum>>> V30 = new List<List<ParamEnum<VoltageSourceEnum>>>();//[bus][level] VT-ALFORRAS
        public List<List<ParamBool>> V31 = new List<List<ParamBool>>();//[bus][level]
        public List<List<ParamDouble>> V32 = new List<List<ParamDouble>>();//[bus][level]

        /// <summary>
        /// The nested conditional binds as bus == 0 ? (IsRpa2 ? 150 : 250) : 1000. So bus 0 gets
        /// 150 on Rpa2 and 250 elsewhere, and every other bus gets 1000.
        /// </summary>
        public double V5default(int bus) => bus == 0 ? mFileData.IsRpa2 ? 150 : 250 : 1000;

        /// <summary>
        /// The lower limit is a tenth of the CT primary, rounded up: 400 gives 40 and 35 gives
        /// ceil(3.5) = 4.
        /// </summary>
        public double V5min(double Inom) => Math.Ceiling(0.1 * Inom);

        /// <summary>
        /// The upper limit is 25 times the CT primary, so 400 gives 10000.
        /// </summary>
        public double V5max(double Inom) => 25 * Inom;

        public R67(FileData fileData) : base(fileData, VALMELIX.Properties.Resources.R67, VALMELIX.Helpers.ProtectionEnum.P67, AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P67ShortText, true)
        {
            for (int j = 0; j < BusCount; j++)
            {
                // The CT primary is read once per bus, so the threshold window is fixed at
                // construction. Later CT changes reach these parameters only through
                // UpdateMinMaxValues or validation.
                double CT1se = mBusSectionList[j].CT_Primary.Value;
                V1.Add(new List<ParamBool>());
                V2.Add(new List<ParamBool>());
                V3.Add(new List<ParamInt>());
                V4.Add(new List<List<ParamInt>>());
                V5.Add(new List<List<ParamDouble>>());
                V7.Add(new List<List<ParamDouble>>());
                V9.Add(new List<ParamBool>());
                V11.Add(new List<List<ParamDouble>>());
                V12.Add(new List<List<ParamInt>>());
                V13.Add(new List<List<ParamInt>>());
                V14.Add(new List<List<ParamDouble>>());
                V16.Add(new List<List<ParamDouble>>());
                V27.Add(new List<ParamBool>());
                V28.Add(new List<ParamBool>());
                V30.Add(new List<ParamEnum<VoltageSourceEnum>>());
                V31.Add(new List<ParamBool>());
                V32.Add(new List<ParamDouble>());
                for (int i = 0; i < LevelCount; i++)
                {
                    V1[j].Add(new ParamBool(false) { Title = mAppText.ActiveLevelText });
                    V2[j].Add(new ParamBool(false) { Title = mAppText.LatchText });
                    // The range 0..3 matches the four cases that ValidateDependentVariables
                    // distinguishes.
                    V3[j].Add(new ParamInt(0, 0, 3, UnitEnum.None) { Title = mAppText.ConfirmationText});
                    V4[j].Add(new List<ParamInt>());
                    V5[j].Add(new List<ParamDouble>());
                    V7[j].Add(new List<ParamDouble>());
                    // V9 starts false, so IsEnableTis83 is false for every new level until V9 is
                    // set.
                    V9[j].Add(new ParamBool(false));
                    V11[j].Add(new List<ParamDouble>());
                    V12[j].Add(new List<ParamInt>());
                    V13[j].Add(new List<ParamInt>());
                    V14[j].Add(new List<ParamDouble>());
                    V16[j].Add(new List<ParamDouble>());
                    V28[j].Add(new ParamBool(false) { Title = mAppText.LockedRotorTimeDelayText });
                    V31[j].Add(new ParamBool(false));
                    // This default of 10 is the same value Legacy writes into files older than
                    // 1.13.0.
                    V32[j].Add(new ParamDouble(10, 0, 30, UnitEnum.Percent));
                    
                    for (int k = 0; k < GroupCount; k++)
                    {
                        V4[j][i].Add(new ParamInt(0, 0, 13, UnitEnum.None) { Title = mAppText.MalfunctionCurveText });
                        // Each group's threshold starts at the bus default and is bounded by this
                        // bus's CT primary. For example, with CT 400 on bus 0 outside Rpa2, the
                        // threshold is 250 within 40..10000.
                        V5[j][i].Add(new ParamDouble(V5default(j), V5min(CT1se), V5max(CT1se), UnitEnum.Current) { Title = mAppText.CurrentThresholdText });
                        V7[j][i].Add(new ParamDouble(50, 0, 100000, UnitEnum.Time));
                        V11[j][i].Add(new ParamDouble(45, 0, 180, UnitEnum.Degree));
                        V12[j][i].Add(new ParamInt(0, 0, 1, UnitEnum.None));
                        V13[j][i].Add(new ParamInt(0, 0, 1, UnitEnum.None));
                        V14[j][i].Add(new ParamDouble(0.935, 0.8, 1, UnitEnum.None, 0.001) { Title = mAppText.ReturnCoefficientText });
                        V16[j][i].Add(new ParamDouble(0, 0, 10000, UnitEnum.Time) { Title = mAppText.TimeOfReturnText });

                    }

                    // V27 and V30 are filled after the group loop, still once per level, so they
                    // stay aligned with the other [bus][level] lists. V27 starts true here.
                    V27[j].Add(new ParamBool(true) { Title = mAppText.EmergencySwitchOffText });
                    // The default source is BBVT when that bus section has BBVT enabled, and CLVT
                    // otherwise.
                    V30[j].Add(new ParamEnum<VoltageSourceEnum>((mFileData.Settings.BusSectionList[j].BBVT_Enable.Value) ? VoltageSourceEnum.BBVT : VoltageSourceEnum.CLVT) { Title = mAppText.SelectVtText });
                }
            }

            // These calls run only once every nested list is complete.
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        /// <summary>
        /// The common entries come in pairs, codes 4 and 83, and all are gated by
        /// IsEnableTisCommon. Rpa2 registers the pair for bus 1 and for bus 2; other variants
        /// register it once, for bus 0.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            if (mFileData.IsRpa2)
            {
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 1, 0, 4, IsEnableTisCommon, isMatrix: false, isRecord: false, blockMessage: false);
                AddTis(string.Format(mAppText.TisNameBoostForOpenCB, TisName), 1, 0, 83, IsEnableTisCommon, isMatrix: false, isRecord: false, blockMessage: false); // 83 boost

                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 2, 0, 4, IsEnableTisCommon, isMatrix: false, isRecord: false, blockMessage: false);
                AddTis(string.Format(mAppText.TisNameBoostForOpenCB, TisName), 2, 0, 83, IsEnableTisCommon, isMatrix: false, isRecord: false, blockMessage: false); // 83 boost
            }
            else
            {
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 0, 0, 4, IsEnableTisCommon, isMatrix: false, isRecord: false, blockMessage: false);
                AddTis(string.Format(mAppText.TisNameBoostForOpenCB, TisName), 0, 0, 83, IsEnableTisCommon, isMatrix: false, isRecord: false, blockMessage: false); // 83 boost
            }

            // Here i walks buses and j walks levels, the reverse of the other loops in this class.
            // Both are passed on as 1-based numbers.
            for (int i = 0; i < BusCount; ++i)
            {
                for (int j = 0; j < LevelCount; ++j)
                {
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), i + 1, j + 1, 113, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), i + 1, j + 1, 1, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), i + 1, j + 1, 2, isMatrix: false, isRecord: false, blockMessage: false);
                    // Of the unphased entries, only this one (isMatrix true) and the next
                    // (defaults) differ from the all-false flag pattern.
                    AddTis(string.Format(mAppText.TisNameStart, TisName), i + 1, j + 1, 3, isMatrix: true, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), i + 1, j + 1, 4);
                    AddTis(string.Format(mAppText.TisNameTripWithoutDirection, TisName), i + 1, j + 1, 31, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripReverseZone, TisName), i + 1, j + 1, 32, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameStartDirection, TisName), i + 1, j + 1, 33, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameStartWithoutDirection, TisName), i + 1, j + 1, 34, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTrip08Is, TisName), i + 1, j + 1, 35, isMatrix: false, isRecord: false, blockMessage: false);

                    // Per-phase entries reuse a base text, with " A", " B" or " C" appended to
                    // TisName before formatting.
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " A"), i + 1, j + 1, 10, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " B"), i + 1, j + 1, 11, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " C"), i + 1, j + 1, 12, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripReverseZone, TisName + " A"), i + 1, j + 1, 38, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripReverseZone, TisName + " B"), i + 1, j + 1, 39, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripReverseZone, TisName + " C"), i + 1, j + 1, 40, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTrip08Is, TisName + " A"), i + 1, j + 1, 41, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTrip08Is, TisName + " B"), i + 1, j + 1, 42, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTrip08Is, TisName + " C"), i + 1, j + 1, 43, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripWithoutDirection, TisName + " A"), i + 1, j + 1, 44, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripWithoutDirection, TisName + " B"), i + 1, j + 1, 45, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripWithoutDirection, TisName + " C"), i + 1, j + 1, 46, isMatrix: false, isRecord: false, blockMessage: false);
                    // The per-phase directional start entries and the per-phase no-latch trip
                    // entries below are the only ones with isRecord set to true.
                    AddTis(string.Format(mAppText.TisNameStartDirection, TisName + " A"), i + 1, j + 1, 13, isMatrix: false, isRecord: true, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameStartDirection, TisName + " B"), i + 1, j + 1, 14, isMatrix: false, isRecord: true, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameStartDirection, TisName + " C"), i + 1, j + 1, 15, isMatrix: false, isRecord: true, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameStartWithoutDirection, TisName + " A"), i + 1, j + 1, 47, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameStartWithoutDirection, TisName + " B"), i + 1, j + 1, 48, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameStartWithoutDirection, TisName + " C"), i + 1, j + 1, 49, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " A"), i + 1, j + 1, 7, isMatrix: false, isRecord: true, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " B"), i + 1, j + 1, 8, isMatrix: false, isRecord: true, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " C"), i + 1, j + 1, 9, isMatrix: false, isRecord: true, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), i + 1, j + 1, 27, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameGlobalBlock, TisName), i + 1, j + 1, 82, isMatrix: false, isRecord: false, blockMessage: false);
                    // This is the only per-level entry that takes a gate.
                    AddTis(string.Format(mAppText.TisNameBoost, TisName), i + 1, j + 1, 83, IsEnableTis83, isMatrix: false, isRecord: false, blockMessage: false); // 83 boost
                }
            }
        }

        /// <summary>
        /// Gates the common entries on V0 alone; the arguments are ignored.
        /// </summary>
        public bool IsEnableTisCommon(int bus, int level) => V0.Value;

        /// <summary>
        /// All three flags must be true. For example, V0 and V1 set with V9 false leaves the entry
        /// disabled.
        /// </summary>
        public bool IsEnableTis83(int bus, int level) => V0.Value && V9[bus][level].Value && V1[bus][level].Value; // 83 boost

        /// <summary>
        /// Only the min and max of each threshold are refreshed from the bus's current CT primary;
        /// the values are left as they are. A value that falls outside the new window is reset
        /// later by ValidateDependentVariables.
        /// </summary>
        public override void UpdateMinMaxValues()
        {
            for (int i = 0; i < BusCount; i++)
            {
                 double CT1se = mBusSectionList[i].CT_Primary.Value;

                for (int j = 0; j < LevelCount; j++)
                {
                     for (int k = 0; k < GroupCount; k++)
                        {
                            V5[i][j][k].ValueMin = V5min(CT1se);
                            V5[i][j][k].ValueMax = V5max(CT1se);
                        }
                    
                }
            }
        }

        /// <summary>
        /// Runs its checks in a fixed order: the group's V0, then for each bus and level the level
        /// activation, V28, V3, each group's threshold, and finally the VT choice.
        /// </summary>
        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }
            for (int j = 0; j < BusCount; j++)
            {
                // The CT primary is re-read here, so the range check uses the current bus setting
                // rather than the one from construction.
                double CT1se = mBusSectionList[j].CT_Primary.Value;
                for (int i = 0; i < LevelCount; i++)
                {
                    // Level activation is cleared only on Rpa2, and only when the bus lacks an
                    // enabled CT or a usable VT.
                    if (mFileData.IsRpa2 && V1[j][i].Value && !IsEnabledLevel(j))
                    {
                        V1[j][i].Reset(false, isResetEnable, errorList, resetList);
                    }

                    // The V28 check runs only on Rpa1, Rpa3 and Rpa4. On Rpa2, V28 is kept
                    // whatever the 48_51LR state is.
                    if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4)
                    {
                        if (V28[j][i].Value && !IsEnabledBlockingWhileStartingEngine())
                        {
                            V28[j][i].Reset(false, isResetEnable, errorList, resetList);
                        }
                    }

                    // Value 1 needs the 27 group enabled with bus j level 0 active, and value 2
                    // needs the same of the 47 group. A failing case drops V3 to 0; value 0 is
                    // never checked.
                    if (V3[j][i].Value == 1)
                    {
                        if (!mFileData.Protections.VR27.V0.Value || !mFileData.Protections.VR27.V1[j][0].Value)
                            V3[j][i].Reset(0, isResetEnable, errorList, resetList);
                    }
                    else if (V3[j][i].Value == 2)
                    {
                        if (!mFileData.Protections.VR47.V0.Value || !mFileData.Protections.VR47.V1[j][0].Value)
                            V3[j][i].Reset(0, isResetEnable, errorList, resetList);
                    }
                    else if (V3[j][i].Value == 3)
                    {
                        // Value 3 is reset only when both groups fail, so 27 active on bus j with
                        // 47 off keeps the 3.
                        if ((!mFileData.Protections.VR27.V0.Value || !mFileData.Protections.VR27.V1[j][0].Value) && (!mFileData.Protections.VR47.V0.Value || !mFileData.Protections.VR47.V1[j][0].Value))
                            V3[j][i].Reset(0, isResetEnable, errorList, resetList);
                    }

                    for (int k = 0; k < GroupCount; k++)
                    {
                        // An out-of-window threshold is reset to the CT primary itself, not to
                        // V5default. With CT 400, a value of 20 (below 40) becomes 400, which
                        // always lies inside 40..10000.
                        if (V5[j][i][k].Value < V5min(CT1se) ||
                            V5[j][i][k].Value > V5max(CT1se))
                        {
                            V5[j][i][k].Reset(CT1se, isResetEnable, errorList, resetList);
                        }
                    }

                    // Each level's VT choice is checked against the sources this bus offers, using
                    // the scheme-based tests below.
                    ValidateVoltageSource(V30[j][i], IsEnabledLevelByBBVT(j), IsEnabledLevelByCLVT(j), isResetEnable, errorList, resetList);
                }
            }
        }

        /// <summary>
        /// Rpa1, Rpa3 and Rpa4 check bus 0 only. Other variants are enabled when bus 0 or bus 1 is
        /// usable.
        /// </summary>
        public override bool IsEnabled()
        {
            if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4)
                return IsEnabledLevel(0);
            else
                return IsEnabledLevel(0) || IsEnabledLevel(1);
        }

        /// <summary>
        /// A bus needs its CT enabled as well as one usable VT. A VT counts when it is enabled and
        /// its scheme is anything other than _Ul.
        /// </summary>
        public bool IsEnabledLevel(int bus) => mBusSectionList[bus].CT_Enable.Value && (IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus));

        public bool IsEnabledLevelByBBVT(int bus) => mBusSectionList[bus].BBVT_Enable.Value && mBusSectionList[bus].BBVT_Scheme.Value != VoltageSchemeEnum._Ul;

        public bool IsEnabledLevelByCLVT(int bus) => mBusSectionList[bus].CLVT_Enable.Value && mBusSectionList[bus].CLVT_Scheme.Value != VoltageSchemeEnum._Ul;

        /// <summary>
        /// The three version checks are independent, so a file below 1.0.0 goes through all of them
        /// in order.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new Version(1, 0, 0))
            {
                if (!IsEnabled())
                {
                    // V0 is set directly rather than through Reset, so errorList is not passed for
                    // this change.
                    V0.Value = false;
                }

                for (int j = 0; j < BusCount; j++)
                {
                    for (int i = 0; i < LevelCount; i++)
                    {
                        // VT choices are rechecked on every bus here, with reset forced on and no
                        // reset list.
                        ValidateVoltageSource(V30[j][i], IsEnabledLevelByBBVT(j), IsEnabledLevelByCLVT(j), true, errorList, null);
                    }
                }
            }

            if (mFileData.Config.Version < new Version(1, 2, 0) && mFileData.IsRpa2)
            {
                // Rpa2 files below 1.2.0 rerun the full validation with reset forced on and a null
                // reset list.
                ValidateDependentVariables(true, errorList, null);
            }

            if (mFileData.Config.Version < new Version(1, 13, 0))
            {
                for (int j = 0; j < BusCount; j++)
                {
                    for (int i = 0; i < LevelCount; i++)
                    {
                        // Below 1.13.0, these four fields are overwritten with their constructor
                        // defaults whatever the file held.
                        V3[j][i].Value = 0;
                        V28[j][i].Value = false;
                        V31[j][i].Value = false;
                        V32[j][i].Value = 10;
                    }
                }
            }
        }

        /// <summary>
        /// The 48_51LR group is null-checked first, so a missing group gives false. Otherwise both
        /// its V0 and its bus 0, level 0 V1 must be true.
        /// </summary>
        public bool IsEnabledBlockingWhileStartingEngine() => mFileData.Protections.VR48_51LR != null && mFileData.Protections.VR48_51LR.V0.Value && mFileData.Protections.VR48_51LR.V1[0][0].Value;
    }
}
