/*
 * Holds the P50 protection settings for the Rpa automatic type as nested parameter lists, indexed
 * by bus, then level, and for some settings by group. The constructor builds every list from
 * BusCount, LevelCount and GroupCount. It then registers the signal entries through
 * SetSupportedCulture, then calls InitVariables and InitTisTree. The current thresholds in V5 are
 * bounded by each bus's CT primary current: UpdateMinMaxValues re-reads that current and
 * ValidateDependentVariables enforces the bounds. Validation also resets settings whose
 * prerequisites are off, reading bus section flags and the VR27, VR47 and VR48_51LR protections of
 * the same FileData.
 */
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Rpa
{
    public class R50 : VariableGroup
    {
        /// <summary>
        /// Two-level lists are indexed [bus][level], with the outer index the bus and the inner
        /// index the level; the constructor fills them.
        /// </summary>
        public List<List<ParamBool>> V1 = new List<List<ParamBool>>();
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();
        public List<List<ParamInt>> V3 = new List<List<ParamInt>>();
        /// <summary>
        /// Three-level lists are indexed [bus][level][group], so V4, V5, V7, V14 and V16 each hold
        /// one parameter per group inside every level.
        /// </summary>
        public List<List<List<ParamInt>>> V4 = new List<List<List<ParamInt>>>();
        public List<List<List<ParamDouble>>> V5 = new List<List<List<ParamDouble>>>();
        public List<List<List<ParamDouble>>> V7 = new List<List<List<ParamDouble>>>();
        public List<List<ParamBool>> V9 = new List<List<ParamBool>>();
        public List<List<ParamDouble>> V11 = new List<List<ParamDouble>>();
        public List<List<ParamBool>> V13 = new List<List<ParamBool>>();
        public List<List<List<ParamDouble>>> V14 = new List<List<List<ParamDouble>>>();
        public List<List<List<ParamDouble>>> V16 = new List<List<List<ParamDouble>>>();
        public List<List<ParamBool>> V27 = new List<List<ParamBool>>();
        public List<List<ParamBool>> V28 = new List<List<ParamBool>>();

        /// <summary>
        /// Default current threshold: bus 0 gets 150 on Rpa2 and 250 on the other types, and every
        /// other bus gets 1000, whatever that bus's CT primary current is.
        /// </summary>
        public double V5default(int bus)
        {
            return bus == 0 ? (mFileData.IsRpa2 ? 150 : 250) : 1000;
        }

        /// <summary>
        /// Lower bound is 10 % of the CT primary current rounded up: Inom 400 gives 40, and Inom 75
        /// gives ceil(7.5) = 8.
        /// </summary>
        public double V5min(double Inom)
        {
            return Math.Ceiling(0.1 * Inom);
        }

        /// <summary>
        /// Upper bound is 25 times the CT primary current, so Inom 400 gives 10000.
        /// </summary>
        public double V5max(double Inom)
        {
            return 25 * Inom;
        }

        /// <summary>
        /// Reads the CT primary value of the given bus section; the bus index must be valid for
        /// mBusSectionList.
        /// </summary>
        public double GetInom(int bus)
        {
            return mBusSectionList[bus].CT_Primary.Value;
        }

        public R50(FileData fileData) : base(fileData, Properties.Resources.R50,
                                                    ProtectionEnum.P50,
                                                    AutomaticTypeEnum.Rpa,
                                                    Singleton.Instance.AppText.P50ShortText,
                                                    true)
        {
            // Each bus reads its own Inom, so the threshold bounds can differ from bus to bus.
            for (int bus = 0; bus < BusCount; bus++)
            {
                double Inom = GetInom(bus);

                // The per-bus inner lists are added here first, because the level loop below
                // indexes them by bus.
                V1.Add(new List<ParamBool>());
                V2.Add(new List<ParamBool>());
                V3.Add(new List<ParamInt>());
                V4.Add(new List<List<ParamInt>>());
                V5.Add(new List<List<ParamDouble>>());
                V7.Add(new List<List<ParamDouble>>());
                V9.Add(new List<ParamBool>());
                V11.Add(new List<ParamDouble>());
                V13.Add(new List<ParamBool>());
                V14.Add(new List<List<ParamDouble>>());
                V16.Add(new List<List<ParamDouble>>());
                V27.Add(new List<ParamBool>());
                V28.Add(new List<ParamBool>());

                for (int level = 0; level < LevelCount; level++)
                {
                    V1[bus].Add(new ParamBool(false, "") { Title = mAppText.ActiveLevelText });
                    V2[bus].Add(new ParamBool(false, "") { Title = mAppText.LatchText });
                    // Confirmation mode runs from 0 to 3 and starts at 0.
                    // ValidateDependentVariables ties values 1, 2 and 3 to the VR27 and VR47
                    // protections. Like several flags below, it is not printed on Rpa5.
                    V3[bus].Add(new ParamInt(0, 0, 3, UnitEnum.None, 1, 0, "") { Title = mAppText.ConfirmationText, IsPrint = !mFileData.IsRpa5 });
                    V4[bus].Add(new List<ParamInt>());
                    V5[bus].Add(new List<ParamDouble>());
                    V7[bus].Add(new List<ParamDouble>());
                    V9[bus].Add(new ParamBool(false, "") { IsPrint = !mFileData.IsRpa5 });
                    V11[bus].Add(new ParamDouble(10, 0, 30, UnitEnum.Percent, 1, 0, "") { IsPrint = !mFileData.IsRpa5 });
                    V13[bus].Add(new ParamBool(false, "") { IsPrint = !mFileData.IsRpa5 });
                    V14[bus].Add(new List<ParamDouble>());
                    V16[bus].Add(new List<ParamDouble>());
                    V27[bus].Add(new ParamBool(true, "") { Title = mAppText.EmergencySwitchOffText, IsPrint = !mFileData.IsRpa5 });
                    // Printed only on Rpa1, Rpa3 and Rpa4, the same types on which validation
                    // checks this flag against VR48_51LR.
                    V28[bus].Add(new ParamBool(false, "") { IsPrint = mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4, Title = mAppText.LockedRotorTimeDelayText });
                    for (int group = 0; group < GroupCount; group++)
                    {
                        V4[bus][level].Add(new ParamInt(0, 0, 13, UnitEnum.None, 1, 0, "") { Title = mAppText.MalfunctionCurveText });
                        // Arguments run default, minimum, maximum, matching V5default, V5min and
                        // V5max. With Inom 400 on bus 0 of Rpa2, this gives 150 within 40 to
                        // 10000.
                        V5[bus][level].Add(new ParamDouble(V5default(bus), V5min(Inom), V5max(Inom), UnitEnum.Current, 1, 0, "") { Title = mAppText.CurrentThresholdText });
                        V7[bus][level].Add(new ParamDouble(50, 0, 100000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeSettingText });
                        V14[bus][level].Add(new ParamDouble(0.935, 0.8, 1, UnitEnum.None, 0.001, 0, "") { Title = mAppText.ReturnCoefficientText});
                        V16[bus][level].Add(new ParamDouble(0, 0, 10000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeOfReturnText });
                    }
                }
            }

            // The parameter lists must already exist here, because entries registered in
            // SetSupportedCulture carry callbacks such as IsEnableTis83 that index V1 and V9 by
            // bus and level.
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        /// <summary>
        /// Common entries use level 0. On Rpa2 they are added twice, for bus numbers 1 and 2; on
        /// other types they are added once, with bus 0. Per-level entries use 1-based bus and level
        /// numbers, so bus 0 level 0 is registered as 1, 1.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            if (mFileData.IsRpa2)
            {
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 1, 0, 4, IsEnableTisCommon, false, false, false);
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 2, 0, 4, IsEnableTisCommon, false, false, false);
                AddTis(string.Format(mAppText.TisNameBoostForOpenCB, TisName), 1, 0, 83, IsEnableTisCommon, false, false, false);
                AddTis(string.Format(mAppText.TisNameBoostForOpenCB, TisName), 2, 0, 83, IsEnableTisCommon, false, false, false);
            }
            else
            {
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 0, 0, 4, IsEnableTisCommon, false, false, false);
                AddTis(string.Format(mAppText.TisNameBoostForOpenCB, TisName), 0, 0, 83, IsEnableTisCommon, false, false, false);
            }

            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), bus + 1, level + 1, 113, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), bus + 1, level + 1, 1, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), bus + 1, level + 1, 2, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameStart, TisName), bus + 1, level + 1, 3, null, true, true, false);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), bus + 1, level + 1, 4, null, true, true, false);
                    // The entries suffixed A, B and C repeat the no-latch, latch and start entries
                    // with their own codes.
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " A"), bus + 1, level + 1, 7, null, false, true, false);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " B"), bus + 1, level + 1, 8, null, false, true, false);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " C"), bus + 1, level + 1, 9, null, false, true, false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " A"), bus + 1, level + 1, 10, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " B"), bus + 1, level + 1, 11, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " C"), bus + 1, level + 1, 12, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " A"), bus + 1, level + 1, 13, null, false, true, false);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " B"), bus + 1, level + 1, 14, null, false, true, false);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " C"), bus + 1, level + 1, 15, null, false, true, false);
                    // Only this per-level entry has an enable callback; every other per-level
                    // entry passes null.
                    AddTis(string.Format(mAppText.TisNameBoost, TisName), bus + 1, level + 1, 83, IsEnableTis83, false, false, false);
                }
            }
        }

        /// <summary>
        /// Ignores its bus and level arguments and returns only the group's V0 value, so one
        /// callback serves every common entry.
        /// </summary>
        public bool IsEnableTisCommon(int bus, int level)
        {
            return V0.Value;
        }

        /// <summary>
        /// True only when V0, the level's V9 flag and the level's active flag V1 are all set.
        /// </summary>
        public bool IsEnableTis83(int bus, int level)
        {
            return V0.Value && V9[bus][level].Value && V1[bus][level].Value;
        }

        /// <summary>
        /// Recomputes the V5 bounds from the current CT primary of each bus without touching stored
        /// values. A threshold left outside the new bounds is reset later by
        /// ValidateDependentVariables.
        /// </summary>
        public override void UpdateMinMaxValues()
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                double Inom = GetInom(bus);
                for (int level = 0; level < LevelCount; level++)
                {
                    for (int group = 0; group < GroupCount; group++)
                    {
                        V5[bus][level][group].ValueMin = V5min(Inom);
                        V5[bus][level][group].ValueMax = V5max(Inom);
                    }
                }
            }
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // Clears the main switch when no CT is enabled on the buses that IsEnabled checks.
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }

            for (int bus = 0; bus < BusCount; bus++)
            {
                double Inom = GetInom(bus);

                for (int level = 0; level < LevelCount; level++)
                {
                    // On Rpa2, a level stays active only while the CT of its bus is enabled.
                    if (mFileData.IsRpa2 && V1[bus][level].Value && !IsEnabledLevel(bus))
                    {
                        V1[bus][level].Reset(false, isResetEnable, errorList, resetList);
                    }

                    if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4)
                    {
                        if (V28[bus][level].Value && !IsEnabledBlockingWhileStartingEngine())
                        {
                            V28[bus][level].Reset(false, isResetEnable, errorList, resetList);
                        }
                    }

                    // Mode 1 needs VR27 switched on with level 0 of the same bus active, and mode
                    // 2 needs the same for VR47. If that check fails, the mode falls back to 0.
                    if (V3[bus][level].Value == 1)
                    {
                        if (!mFileData.Protections.VR27.V0.Value || !mFileData.Protections.VR27.V1[bus][0].Value)
                        {
                            V3[bus][level].Reset(0, isResetEnable, errorList, resetList);
                        }
                    }
                    else if (V3[bus][level].Value == 2)
                    {
                        if (!mFileData.Protections.VR47.V0.Value || !mFileData.Protections.VR47.V1[bus][0].Value)
                        {
                            V3[bus][level].Reset(0, isResetEnable, errorList, resetList);
                        }
                    }
                    else if (V3[bus][level].Value == 3)
                    {
                        // Mode 3 is reset only when both VR27 and VR47 fail their checks. With
                        // VR27 on and its level active, the mode stays even if VR47 is off.
                        if (!mFileData.Protections.VR27.V0.Value || !mFileData.Protections.VR27.V1[bus][0].Value)
                        {
                            if (!mFileData.Protections.VR47.V0.Value || !mFileData.Protections.VR47.V1[bus][0].Value)
                            {
                                V3[bus][level].Reset(0, isResetEnable, errorList, resetList);
                            }
                        }
                    }

                    for (int group = 0; group < GroupCount; group++)
                    {
                        // Out-of-range thresholds reset to Inom itself, which lies within
                        // ceil(0.1·Inom) to 25·Inom for any Inom of at least 1. For example, with
                        // Inom 400 a value of 20 becomes 400.
                        if (V5[bus][level][group].Value < V5min(Inom) || V5[bus][level][group].Value > V5max(Inom))
                        {
                            V5[bus][level][group].Reset(Inom, isResetEnable, errorList, resetList);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// On Rpa1, Rpa3, Rpa4 and Rpa5, only bus 0's CT counts. The other types accept either bus
        /// 0 or bus 1, so they need at least two bus sections.
        /// </summary>
        public override bool IsEnabled()
        {
            if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4 || mFileData.IsRpa5)
            {
                return IsEnabledLevel(0);
            }
            else
            {
                return IsEnabledLevel(0) || IsEnabledLevel(1);
            }
        }

        /// <summary>
        /// Takes a bus index and returns that bus section's CT enable flag.
        /// </summary>
        public bool IsEnabledLevel(int bus)
        {
            return mBusSectionList[bus].CT_Enable.Value;
        }

        /// <summary>
        /// Checks VR48_51LR for null before use. It always reads that protection's bus 0, level 0
        /// flag, whatever bus or level is being validated.
        /// </summary>
        public bool IsEnabledBlockingWhileStartingEngine()
        {
            return mFileData.Protections.VR48_51LR != null && mFileData.Protections.VR48_51LR.V0.Value && mFileData.Protections.VR48_51LR.V1[0][0].Value;
        }
    }
}
