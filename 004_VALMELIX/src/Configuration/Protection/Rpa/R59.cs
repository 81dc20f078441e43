/*
 * Holds a protection's per-bus, per-level settings and the Tis entries that expose it. The
 * constructor fills in defaults, registers the entries and then runs the base initialisation.
 * ValidateDependentVariables later clears levels that the bus voltage transformers cannot support
 * and passes V14 and V4 through the shared voltage checks. A bus can run the protection when its
 * BBVT or CLVT is enabled.
 */
using System.Collections.Generic;
using VALMELIX.Helpers;
using VALMELIX.Properties;

namespace VALMELIX.Configuration.Protection.Rpa
{
    //59   Overvoltage
    public class R59 : VariableGroup
    {
        /// <summary>
        /// The outer index is bus and the inner index is level; there is no setting-group
        /// dimension.
        /// </summary>
        public List<List<ParamBool>> V1 = [];
        public List<List<ParamBool>> V2 = [];
        public List<List<ParamEnum<VoltageModeEnum>>> V4 = [];
        public List<List<ParamDouble>> V5 = [];
        public List<List<ParamDouble>> V7 = [];
        public List<List<ParamEnum<VoltageSourceEnum>>> V14 = [];
        public List<List<ParamBool>> V27 = [];

        public R59(FileData fileData) : base(fileData, Resources.R59, ProtectionEnum.P59, AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P59ShortText, true)
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                V1.Add([]);
                V2.Add([]);
                V4.Add([]);
                V5.Add([]);
                V7.Add([]);
                V14.Add([]);
                V27.Add([]);

                for (int level = 0; level < LevelCount; level++)
                {
                    V1[bus].Add(new(false, "") { Title = mAppText.ActiveLevelText });
                    V2[bus].Add(new(false, "") { Title = mAppText.LatchText });
                    V4[bus].Add(new(VoltageModeEnum.Interphase, "") { Title = mAppText.VoltageModeText });
                    // V5 defaults to 110 percent, with a range of 50 to 150 and a step of 1.
                    V5[bus].Add(new(110, 50, 150, UnitEnum.Percent, 1, 0, "") { Title = mAppText.UThresholdText });
                    V7[bus].Add(new(50, 0, 100000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeSettingText });
                    // V14 starts at enum value 0 when the bus has BBVT enabled and at value 1
                    // otherwise; ValidateVoltageSource may change it later.
                    V14[bus].Add(new((VoltageSourceEnum)(mFileData.Settings.BusSectionList[bus].BBVT_Enable.Value ? 0 : 1), "") { Title = mAppText.SelectVtText });
                    V27[bus].Add(new(false, "") { Title = mAppText.EmergencySwitchOffText, IsPrint = !mFileData.IsRpa5 });
                }
            }

            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }
        /// <summary>
        /// Rpa2 files get two common entries, on buses 1 and 2, while other files get one with bus
        /// 0. The per-level entries below use 1-based bus and level numbers.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            if (mFileData.IsRpa2)
            {
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 1, 0, 4, IsEnableTisCommon, false, false, false);
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 2, 0, 4, IsEnableTisCommon, false, false, false);
            }
            else
            {
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 0, 0, 4, IsEnableTisCommon, false, false, false);
            }
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), bus + 1, level + 1, 113);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), bus + 1, level + 1, 1);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), bus + 1, level + 1, 2);
                    AddTis(string.Format(mAppText.TisNameStart, TisName), bus + 1, level + 1, 3, null, true);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), bus + 1, level + 1, 4, null, true, true);
                    // Each of the three phase labels gets a no-latch trip, a latched trip and a
                    // start entry. All of them go through IsEnableTisPhase, so they are disabled
                    // when V4 is PositiveSeq.
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " AB/A"), bus + 1, level + 1, 7, IsEnableTisPhase, false, true);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " BC/B"), bus + 1, level + 1, 8, IsEnableTisPhase, false, true);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " CA/C"), bus + 1, level + 1, 9, IsEnableTisPhase, false, true);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " AB/A"), bus + 1, level + 1, 10, IsEnableTisPhase);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " BC/B"), bus + 1, level + 1, 11, IsEnableTisPhase);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " CA/C"), bus + 1, level + 1, 12, IsEnableTisPhase);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " AB/A"), bus + 1, level + 1, 13, IsEnableTisPhase, false, true);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " BC/B"), bus + 1, level + 1, 14, IsEnableTisPhase, false, true);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " CA/C"), bus + 1, level + 1, 15, IsEnableTisPhase, false, true);
                    AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), bus + 1, level + 1, 27);
                }
            }
        }
        /// <summary>
        /// Ignores bus and level, so V0 alone enables or disables every common entry.
        /// </summary>
        public bool IsEnableTisCommon(int bus, int level) => V0.Value;
        /// <summary>
        /// Combines the base per-level check with the voltage mode, so it returns false for any
        /// level in PositiveSeq mode.
        /// </summary>
        public bool IsEnableTisPhase(int bus, int level) => IsEnableTis(bus, level) && V4[bus][level].Value != VoltageModeEnum.PositiveSeq;
        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // Resets V0 when IsEnabled finds no bus that can run the protection.
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }

            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    // Only on Rpa2 files is a level switched off when its bus has neither BBVT nor
                    // CLVT enabled.
                    if (mFileData.IsRpa2 && V1[bus][level].Value && !IsEnabledLevel(bus))
                    {
                        V1[bus][level].Reset(false, isResetEnable, errorList, resetList);
                    }

                    // The source is validated first, so ValidateVoltageMode receives V14's value
                    // after any reset.
                    ValidateVoltageSource(V14[bus][level], IsEnabledLevelByBBVT(bus), IsEnabledLevelByCLVT(bus), isResetEnable, errorList, resetList);
                    ValidateVoltageMode(V4[bus][level], V14[bus][level].Value, bus, isResetEnable, errorList, resetList);
                }
            }
        }
        /// <summary>
        /// Rpa1, Rpa3 and Rpa4 files consider bus 0 only; other files accept bus 0 or bus 1.
        /// </summary>
        public override bool IsEnabled()
        {
            if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4)
            {
                return IsEnabledLevel(0);
            }

            return IsEnabledLevel(0) || IsEnabledLevel(1);
        }
        /// <summary>
        /// Takes a bus index, and no level is involved.
        /// </summary>
        public bool IsEnabledLevel(int bus) => IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus);
        public bool IsEnabledLevelByBBVT(int bus) => mBusSectionList[bus].BBVT_Enable.Value;
        public bool IsEnabledLevelByCLVT(int bus) => mBusSectionList[bus].CLVT_Enable.Value;
    }
}
