/*
 * Holds the P50BF protection settings for the Rpa automatic type. These are per-bus, per-level
 * active and latch flags, current thresholds and time settings, plus one key-check flag V57 shared
 * by all buses. The constructor fills the lists, registers the signal entries, then calls
 * InitVariables and InitTisTree. Thresholds are bounded by each bus's CT primary current, and
 * ValidateDependentVariables resets values and flags whose bounds or prerequisites no longer hold.
 * Legacy derives V57 from the discrete inputs when loading older configurations.
 */
using IniParser.Model;
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Rpa
{
    public class R50BF : VariableGroup
    {
        public List<List<ParamBool>> V1 = new List<List<ParamBool>>();
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();
        /// <summary>
        /// A single flag, not indexed by bus, so its validation gives the same result on every bus.
        /// </summary>
        public ParamBool V57;
        public List<List<ParamDouble>> V5 = new List<List<ParamDouble>>();
        public List<List<ParamDouble>> V7 = new List<List<ParamDouble>>();

        /// <summary>
        /// Lower bound is 1 % of the CT primary current rounded up: Inom 150 gives ceil(1.5) = 2.
        /// </summary>
        public double V5min(double Inom)
        {
            return Math.Ceiling(0.01 * Inom);
        }

        /// <summary>
        /// Upper bound equals the CT primary current itself.
        /// </summary>
        public double V5max(double Inom)
        {
            return Inom;
        }

        public double GetInom(int bus)
        {
            return mBusSectionList[bus].CT_Primary.Value;
        }

        public R50BF(FileData fileData) : base(fileData, Properties.Resources.R50BF,
                                                        ProtectionEnum.P50BF,
                                                        AutomaticTypeEnum.Rpa,
                                                        Singleton.Instance.AppText.P50BFShortText,
                                                        true)
        {
            V57 = new ParamBool(false, "") { Title = mAppText.BFKeyCheckText };

            for (int bus = 0; bus < BusCount; bus++)
            {
                double Inom = GetInom(bus);

                V1.Add(new List<ParamBool>());
                V2.Add(new List<ParamBool>());
                V5.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());

                for (int level = 0; level < LevelCount; level++)
                {
                    V1[bus].Add(new ParamBool(false, "") { Title = mAppText.ActiveLevelText });
                    V2[bus].Add(new ParamBool(false, "") { Title = mAppText.LatchText });
                    // Rpa1, Rpa3 and Rpa4 use 250 on every bus; the other types use 150 on bus 0
                    // and 1000 on the remaining buses.
                    if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4)
                    {
                        V5[bus].Add(new ParamDouble(250, V5min(Inom), V5max(Inom), UnitEnum.Current, 1, 0, "") { Title = mAppText.CurrentThresholdText });
                    }
                    else
                    {
                        V5[bus].Add(new ParamDouble(bus == 0 ? 150 : 1000, V5min(Inom), V5max(Inom), UnitEnum.Current, 1, 0, "") { Title = mAppText.CurrentThresholdText });
                    }
                    V7[bus].Add(new ParamDouble(50, 0, 100000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeSettingText });
                }
            }

            // Lists are complete before the entries are registered and the variables initialised.
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        protected override void SetSupportedCulture()
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    AddTis(string.Format(mAppText.TisNameStartByLE, TisName), bus + 1, level + 1, 107, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), bus + 1, level + 1, 113, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), bus + 1, level + 1, 1, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), bus + 1, level + 1, 2, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameStart, TisName), bus + 1, level + 1, 3, null, true, true, false);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), bus + 1, level + 1, 4, null, true, true, false);
                    // Unlike the other entries, this one joins the text and TisName with a space
                    // instead of using string.Format.
                    AddTis(mAppText.TisNameTripProtection + " " + TisName, bus + 1, level + 1, 5, null, false, false, false);
                }
            }
        }

        /// <summary>
        /// Refreshes only the bounds; stored values are checked later in
        /// ValidateDependentVariables.
        /// </summary>
        public override void UpdateMinMaxValues()
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                double Inom = GetInom(bus);
                for (int level = 0; level < LevelCount; level++)
                {
                    V5[bus][level].ValueMin = V5min(Inom);
                    V5[bus][level].ValueMax = V5max(Inom);
                }
            }
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList);
            }

            for (int bus = 0; bus < BusCount; bus++)
            {
                // V57 is cleared when the discrete inputs that IsEnabledKey requires are missing.
                // Because V57 is not per bus, the same test repeats on every pass.
                if (V57.Value && !IsEnabledKey())
                {
                    V57.Reset(false, isResetEnable, errorList, resetList);
                }

                double Inom = GetInom(bus);
                for (int level = 0; level < LevelCount; level++)
                {
                    // On Rpa2, a level's active flag needs the CT of its bus to be enabled.
                    if (mFileData.IsRpa2 && V1[bus][level].Value && !IsEnabledLevel(bus))
                    {
                        V1[bus][level].Reset(false, isResetEnable, errorList, resetList);
                    }

                    // Resets to Inom, which equals V5max. For example, with Inom 400 a threshold
                    // of 2, below the minimum of 4, becomes 400.
                    if (V5[bus][level].Value < V5min(Inom) || V5[bus][level].Value > V5max(Inom))
                    {
                        V5[bus][level].Reset(Inom, isResetEnable, errorList, resetList);
                    }
                }
            }
        }

        /// <summary>
        /// On Rpa1, Rpa3, Rpa4 and Rpa5, only bus 0's CT counts. The other types accept either bus
        /// 0 or bus 1.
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
        /// Rpa1, Rpa3, Rpa4 and Rpa5 need one discrete input mapped to RDI_50BF_KEY. The other
        /// types need both RDI_50BF_KEY_1VV and RDI_50BF_KEY_2VV, and either one alone gives false.
        /// </summary>
        public bool IsEnabledKey()
        {
            if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4 || mFileData.IsRpa5)
            {
                return mFileData.DiscreteIn.ItemList.Exists(g => g.LogicInputCode == RDI.RDI_50BF_KEY);
            }
            else
            {
                if (mFileData.DiscreteIn.ItemList.Exists(g => g.LogicInputCode == RDI.RDI_50BF_KEY_1VV))
                {
                    if (mFileData.DiscreteIn.ItemList.Exists(g => g.LogicInputCode == RDI.RDI_50BF_KEY_2VV)) return true;
                }
                return false;
            }
        }

        public bool IsEnabledLevel(int bus)
        {
            return mBusSectionList[bus].CT_Enable.Value;
        }

        /// <summary>
        /// Only for configurations with a version below 1.14.0, V57 is overwritten with the
        /// IsEnabledKey result for the current discrete inputs. iniData, sectionData and errorList
        /// are not read.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new Version(1, 14, 0))
            {
                V57.Value = IsEnabledKey();
            }
        }
    }
}
