/*
 * Holds the per-bus, per-level settings of the 59N protection group and keeps them consistent with
 * the bus-section voltage transformer settings. The constructor fills every [bus][level] list with
 * defaults, registers the TIS entries and then runs the base initialisation. Validation and the
 * legacy upgrade share the same availability tests. A bus counts as usable when at least one of
 * its two VT inputs is enabled and reports a V0 measurement other than None.
 */
using IniParser.Model;
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Rpa
{
    public class R59N : VariableGroup
    {
        public List<List<ParamBool>> V1 = new List<List<ParamBool>>();//[bus][level] AKTIVSZABÁLY
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();//[bus][level] UZEMZAR
        public List<List<ParamDouble>> V5 = new List<List<ParamDouble>>();//[bus][level] UZVS
        public List<List<ParamDouble>> V7 = new List<List<ParamDouble>>();//[bus][level] TIDO
        public List<List<ParamEnum<VoltageSourceEnum>>> V14 = new List<List<ParamEnum<VoltageSourceEnum>>>();//[bus][level] VT-ALFORRAS
        public List<List<ParamBool>> V27 = new List<List<ParamBool>>();//[bus][level] AZONNALIASODAS

        /// <summary>
        /// The outer lists get one entry per bus and each inner list one entry per level, so any
        /// later index [j][i] with j &lt; BusCount and i &lt; LevelCount is valid. Each level
        /// starts inactive and unlatched, with a threshold of 10 (range 2..200) and a time setting
        /// of 50 (range 0..100000).
        /// </summary>
        public R59N(FileData fileData) : base(fileData, VALMELIX.Properties.Resources.R59N, VALMELIX.Helpers.ProtectionEnum.P59N, AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P59NShortText, true)
        {
            for (int j = 0; j < BusCount; j++)
            {
                V1.Add(new List<ParamBool>());
                V2.Add(new List<ParamBool>());
                V5.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                V14.Add(new List<ParamEnum<VoltageSourceEnum>>());
                V27.Add(new List<ParamBool>());
                for (int i = 0; i < LevelCount; i++)
                {
                    V1[j].Add(new ParamBool(false) { Title = mAppText.ActiveLevelText });
                    V2[j].Add(new ParamBool(false) { Title = mAppText.LatchText });
                    V5[j].Add(new ParamDouble(10, 2, 200, UnitEnum.Percent) { Title = mAppText.UThresholdVsoText });
                    V7[j].Add(new ParamDouble(50, 0, 100000, UnitEnum.Time) { Title = mAppText.TimeSettingText });
                    // The default source is BBVT when that bus section has BBVT enabled, and CLVT
                    // otherwise, whether or not CLVT is itself enabled.
                    V14[j].Add(new ParamEnum<VoltageSourceEnum>((mFileData.Settings.BusSectionList[j].BBVT_Enable.Value) ? VoltageSourceEnum.BBVT : VoltageSourceEnum.CLVT) { Title = mAppText.SelectVtText });
                    V27[j].Add(new ParamBool(false) { Title = mAppText.EmergencySwitchOffText });
                }
            }
            // These calls come only after every list is filled, so they find all [bus][level]
            // entries already in place.
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        /// <summary>
        /// On Rpa2 the common open-breaker entry is added twice, for bus 1 and bus 2 at level 0.
        /// Other variants add it once, with bus 0.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            if (mFileData.IsRpa2)
            {
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 1, 0, 4, IsEnableTisCommon, isMatrix: false, isRecord: false, blockMessage: false);
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 2, 0, 4, IsEnableTisCommon, isMatrix: false, isRecord: false, blockMessage: false);
            }
            else
            {
                AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 0, 0, 4, IsEnableTisCommon, isMatrix: false, isRecord: false, blockMessage: false);
            }

            // Per-level entries use 1-based bus and level numbers, six per pair. For example, two
            // buses and three levels give 2 × 3 × 6 = 36 entries.
            for (int j = 0; j < BusCount; j++)
            {
                for (int i = 0; i < LevelCount; i++)
                {
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), j + 1, i + 1, 113, isMatrix: false,isRecord: false,blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), j + 1, i + 1, 1, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), j + 1, i + 1, 2, isMatrix: false, isRecord: false, blockMessage: false);
                    AddTis(string.Format(mAppText.TisNameStart, TisName), j + 1, i + 1, 3);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), j + 1, i + 1, 4);
                    AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), j + 1, i + 1, 27, isMatrix: false, isRecord: false, blockMessage: false);
                }
            }
        }

        /// <summary>
        /// Gates the common entries on V0 alone; the bus and level arguments are ignored.
        /// </summary>
        public bool IsEnableTisCommon(int bus, int level) => V0.Value;

        /// <summary>
        /// V0 is dropped first if no bus can support it. Level activation is cleared only on Rpa2,
        /// and only for a bus with no usable VT; other variants leave V1 as it is. Every level's VT
        /// choice is then checked against the two sources that bus offers.
        /// </summary>
        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }

            for (int j = 0; j < BusCount; j++)
            {
                for (int i = 0; i < LevelCount; i++)
                {
                    if (mFileData.IsRpa2 && V1[j][i].Value && !IsEnabledLevel(j))
                    {
                        V1[j][i].Reset(false, isResetEnable, errorList, resetList);
                    }

                    ValidateVoltageSource(V14[j][i], IsEnabledLevelByBBVT(j), IsEnabledLevelByCLVT(j), isResetEnable, errorList, resetList);
                }
            }
        }

        /// <summary>
        /// Rpa1, Rpa3 and Rpa4 check bus 0 only. Any other variant is enabled when bus 0 or bus 1
        /// is usable.
        /// </summary>
        public override bool IsEnabled()
        {
            if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4)
                return IsEnabledLevel(0);
            else
                return IsEnabledLevel(0) || IsEnabledLevel(1);
        }

        public bool IsEnabledLevel(int bus) => IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus);

        /// <summary>
        /// A source needs both its enable flag and a V0 measurement other than None. For example,
        /// BBVT enabled with None plus CLVT enabled with a measurement still makes the bus usable
        /// through CLVT.
        /// </summary>
        public bool IsEnabledLevelByBBVT(int bus) => mBusSectionList[bus].BBVT_Enable.Value && mBusSectionList[bus].BBVT_V0Measurement.Value != VoltageV0Enum.None;

        public bool IsEnabledLevelByCLVT(int bus) => mBusSectionList[bus].CLVT_Enable.Value && mBusSectionList[bus].CLVT_V0Measurement.Value != VoltageV0Enum.None;

        /// <summary>
        /// Files older than 1.0.0 get the VT choice rechecked on bus 0 only, with reset forced on
        /// and no reset list; newer files pass through unchanged.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new Version(1, 0, 0))
            {
                for (int i = 0; i < LevelCount; i++)
                {
                    ValidateVoltageSource(V14[0][i], IsEnabledLevelByBBVT(0), IsEnabledLevelByCLVT(0), true, errorList, null);
                }
            }
        }
    }
}
