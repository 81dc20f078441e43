/*
 * Defines the settings group for protection 47 as one grid of parameters per bus and per level,
 * including a voltage-source choice for each level. The constructor builds the grids, then calls
 * SetSupportedCulture, InitVariables and InitTisTree. A bus counts as usable when its busbar or
 * line VT is enabled with a scheme other than _Ul. Validation resets V0, inactive Rpa2 levels and
 * voltage sources that no longer match the available VTs.
 */
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Rpa
{
    public class R47 : VariableGroup
    {
        public List<List<ParamBool>?> V1 = new List<List<ParamBool>?>(); // Y/N Active Level
        public List<List<ParamBool>?> V2 = new List<List<ParamBool>?>(); // Y/N Latch
        
        public List<List<ParamDouble>?> V5 = new List<List<ParamDouble>?>(); // % UThreshold (min 15, max 60)
        public List<List<ParamDouble>?> V7 = new List<List<ParamDouble>?>(); // s Time trip 50

        public List<List<ParamEnum<VoltageSourceEnum>>?> V14 = new List<List<ParamEnum<VoltageSourceEnum>>?>();
        public List<List<ParamBool>?> V27 = new List<List<ParamBool>?>();
       
        /// <inheritdoc/>
        public R47(FileData fileData) : base(fileData, Properties.Resources.R47, ProtectionEnum.P47, AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P47ShortText, true)
        {
            // Creates one inner list per bus and one entry per level, indexed as [bus][level].
            for (int i = 0; i < BusCount; i++)
            {
                V1.Add(new List<ParamBool>());
                V2.Add(new List<ParamBool>());
                V5.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                V14.Add(new List<ParamEnum<VoltageSourceEnum>>());
                V27.Add(new List<ParamBool>());
                
                for (int j = 0; j < LevelCount; j++)
                {
                    V1[i].Add(new ParamBool(false) { Title = mAppText.ActiveLevelText });
                    V2[i].Add(new ParamBool(false) { Title = mAppText.LatchText });
                    V5[i].Add(new ParamDouble(15, 15, 60, UnitEnum.Percent) { Title = mAppText.UThresholdText });
                    V7[i].Add(new ParamDouble(50, 0, 100000, UnitEnum.Time) { Title = mAppText.TimeSettingText });
                    // The default source depends on the bus settings at construction: BBVT enabled
                    // gives enum value 0, otherwise value 1. Settings.BusSectionList needs at
                    // least BusCount entries.
                    V14[i].Add(new ParamEnum<VoltageSourceEnum>((VoltageSourceEnum)(mFileData.Settings.BusSectionList[i].BBVT_Enable.Value? 0:1)) { Title = mAppText.SelectVtText });
                    V27[i].Add(new ParamBool(false) { Title = mAppText.EmergencySwitchOffText });
                }
            }

            // The grids must exist before these base-class steps run.
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        /// <inheritdoc/>
        protected override void SetSupportedCulture()
        {
            // On Rpa2 the common entry is added for bus 1 and bus 2. Other variants add it once,
            // for bus 0.
            if (mFileData.IsRpa2)
            {
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 1, 0, 4, IsEnableTisCommon);
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 2, 0, 4, IsEnableTisCommon);
            }
            else
            {
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 0, 0, 4, IsEnableTisCommon);
            }

            for (int i = 0; i < BusCount; i++)
            {
                for (int j = 0; j < LevelCount; j++)
                {
                    // Indices are 1-based here. Compared with 46, each level also gets a
                    // block-by-VTS entry.
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), i + 1, j + 1, 113); // Block by LE
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), i + 1, j + 1, 1); // Trip voltage no latch
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), i + 1, j + 1, 2); // Trip voltage latch
                    AddTis(string.Format(mAppText.TisNameStart, TisName), i + 1, j + 1, 3, null, true, true); // Start voltage
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), i + 1, j + 1, 4, null, true, true); // Trip voltage
                    AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), i + 1, j + 1, 27); // Block by VTS                    
                }
            }
        }

        /// <summary>
        /// Check Tis common.
        /// </summary>
        /// <param name="bus"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public bool IsEnableTisCommon(int bus, int level)
        {
            return V0.Value;
        }

        /// <inheritdoc/>
        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>>? resetList)
        {
            // Switches V0 off when none of the checked buses has a usable VT.
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }

            for (int i = 0; i < BusCount; i++)
            {
                for (int j = 0; j < LevelCount; j++)
                {
                    // On Rpa2, a level marked active on a bus without a usable VT is reset to
                    // inactive.
                    if (mFileData.IsRpa2 && V1[i][j].Value && !IsEnabledLevel(i))
                    {
                        V1[i][j].Reset(false, isResetEnable, errorList, resetList);
                    }
                    // Each level's voltage source is checked against the current BBVT and CLVT
                    // availability of its bus.
                    ValidateVoltageSource(V14[i][j], IsEnabledLevelByBBVT(i), IsEnabledLevelByCLVT(i), isResetEnable, errorList, resetList);
                }
            }
        }

        /// <inheritdoc/>
        public override bool IsEnabled()
        {
            // Unlike 46, Rpa5 is not in this list, so it falls through to the two-bus check.
            if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4)
            {
                return IsEnabledLevel(0);
            } else
            {
                return IsEnabledLevel(0) || IsEnabledLevel(1);
            }
        }

        /// <summary>
        /// Check is enabled Level.
        /// </summary>
        /// <param name="bus"></param>
        /// <returns></returns>
        public bool IsEnabledLevel(int bus)
        {
            return IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus);
        }

        /// <summary>
        /// Check is enabled Level by BBVT.
        /// </summary>
        /// <param name="bus"></param>
        /// <returns></returns>
        public bool IsEnabledLevelByBBVT(int bus)
        {
            // A VT counts only when it is enabled and its scheme is not _Ul.
            return mBusSectionList[bus].BBVT_Enable.Value && mBusSectionList[bus].BBVT_Scheme.Value != VoltageSchemeEnum._Ul;
        }

        /// <summary>
        /// Check is enabled Level by CLVT.
        /// </summary>
        /// <param name="bus"></param>
        /// <returns></returns>
        public bool IsEnabledLevelByCLVT(int bus)
        {
            return mBusSectionList[bus].CLVT_Enable.Value && mBusSectionList[bus].CLVT_Scheme.Value != VoltageSchemeEnum._Ul;
        }

        /// <inheritdoc/>
        public override void Legacy(IniParser.Model.IniData iniData, IniParser.Model.SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new Version(1, 0, 0))
            {
                // For configurations older than 1.0.0, only bus 0 levels are revalidated, with
                // resetting forced on and no reset list.
                for (int level = 0; level < LevelCount; level++)
                {
                    ValidateVoltageSource(V14[0][level], IsEnabledLevelByBBVT(0), IsEnabledLevelByCLVT(0), true, errorList, null);
                }
            }
        }
    }
}
