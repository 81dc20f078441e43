/*
 * Holds per-bus, per-level settings for one function whose frequency threshold range follows the
 * system frequency. The constructor builds a list of levels for each bus. It seeds the threshold
 * and its bounds from the current frequency and the voltage source from whether the bus has BBVT
 * enabled. UpdateMinMaxValues reapplies the bounds after a frequency change, and
 * ValidateDependentVariables then resets thresholds outside them, clears levels on Rpa2 buses with
 * no enabled VT, and checks each voltage source choice. Legacy repairs settings read from
 * configurations older than 1.0.0 and 1.1.0.
 */
using VALMELIX.Helpers;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Rpa
{
    public class R81H : VariableGroup
    {
        /// <summary>
        /// At 50 Hz these give a range of 45..55 with default 53; any other frequency gives 55..65
        /// with default 63. The three must change together so the default stays inside the range.
        /// </summary>
        public int V5min(FrequencyEnum frequency) => frequency == FrequencyEnum._50Hz ? 45 : 55;
        public int V5max(FrequencyEnum frequency) => frequency == FrequencyEnum._50Hz ? 55 : 65;
        public int V5default(FrequencyEnum frequency) => frequency == FrequencyEnum._50Hz ? 53 : 63;

        /// <summary>
        /// The outer index is the bus and the inner index is the level; the constructor fills them
        /// to BusCount and LevelCount.
        /// </summary>
        public List<List<ParamBool>> V1 = new List<List<ParamBool>>();
        public List<List<ParamBool>> V2 = new List<List<ParamBool>>();
        public List<List<ParamDouble>> V3 = new List<List<ParamDouble>>();
        public List<List<ParamDouble>> V5 = new List<List<ParamDouble>>();
        public List<List<ParamDouble>> V7 = new List<List<ParamDouble>>();
        public List<List<ParamEnum<VoltageSourceEnum>>> V14 = new List<List<ParamEnum<VoltageSourceEnum>>>();
        public List<List<ParamBool>> V27 = new List<List<ParamBool>>();

        public R81H(FileData fileData)
            : base(fileData, Properties.Resources.R81H, ProtectionEnum.P81H, AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P81HShortText, true)
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                V1.Add(new List<ParamBool>());
                V2.Add(new List<ParamBool>());
                V3.Add(new List<ParamDouble>());
                V5.Add(new List<ParamDouble>());
                V7.Add(new List<ParamDouble>());
                V14.Add(new List<ParamEnum<VoltageSourceEnum>>());
                V27.Add(new List<ParamBool>());
                for (int level = 0; level < LevelCount; level++)
                {
                    // The frequency is read only at construction; a later change reaches the
                    // bounds through UpdateMinMaxValues, and the default is used only when
                    // validation resets a value.
                    FrequencyEnum frequency = mFileData.Settings.Frequency.Value;
                    V1[bus].Add(new ParamBool(false, "") { Title = mAppText.ActiveLevelText });
                    V2[bus].Add(new ParamBool(false, "") { Title = mAppText.LatchText });
                    V3[bus].Add(new ParamDouble(20d, 20d, 90d, UnitEnum.Percent, 1d, 0d, "") { Title = mAppText.MinimalVoltageText });
                    V5[bus].Add(new ParamDouble(V5default(frequency), V5min(frequency), V5max(frequency), UnitEnum.Frequency, 0.01d, 0d, "") { Title = mAppText.FrequencyThresholdText });
                    V7[bus].Add(new ParamDouble(50d, 0d, 100000d, UnitEnum.Time, 1d, 0d, "") { Title = mAppText.TimeSettingText });
                    // Starts at enum value 0 when this bus has BBVT enabled and at 1 otherwise;
                    // ValidateVoltageSource later checks the choice against both VT flags.
                    V14[bus].Add(new ParamEnum<VoltageSourceEnum>((VoltageSourceEnum)(mFileData.Settings.BusSectionList[bus].BBVT_Enable.Value ? 0 : 1), "") { Title = mAppText.SelectVtText });
                    V27[bus].Add(new ParamBool(false, "") { Title = mAppText.EmergencySwitchOffText });
                }
            }
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }

        protected override void SetSupportedCulture()
        {
            // Rpa2 registers the common entry once each for buses 1 and 2, while other
            // configurations register it once on bus 0; all of these use IsEnableTisCommon.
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
                    // Bus and level are passed one-based, so bus 0, level 0 registers as bus 1,
                    // level 1.
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), bus + 1, level + 1, 113, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), bus + 1, level + 1, 1, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), bus + 1, level + 1, 2, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameStart, TisName), bus + 1, level + 1, 3, null, true, true, false);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), bus + 1, level + 1, 4, null, true, true, false);
                    AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), bus + 1, level + 1, 27, null, false, false, false);
                }

            }
        }

        /// <summary>
        /// Ignores both arguments and depends only on V0.
        /// </summary>
        public bool IsEnableTisCommon(int bus, int level) => V0.Value;

        /// <summary>
        /// Only the bounds move here, not the value, so a value left outside them stays until
        /// ValidateDependentVariables resets it.
        /// </summary>
        public override void UpdateMinMaxValues()
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    FrequencyEnum frequency = mFileData.Settings.Frequency.Value;
                    V5[bus][level].ValueMin = V5min(frequency);
                    V5[bus][level].ValueMax = V5max(frequency);
                }
            }
        }

        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            if (V0.Value && !IsEnabled())
                V0.Reset(false, isResetEnable, errorList, resetList);
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    if (mFileData.IsRpa2 && V1[bus][level].Value && !IsEnabledLevel(bus))
                        V1[bus][level].Reset(false, isResetEnable, errorList, resetList);
                    // Example: after switching from 50 Hz, the bounds become 55..65, so a stored
                    // 53 is out of range and is reset to the default of 63.
                    if (V5[bus][level].Value < V5[bus][level].ValueMin || V5[bus][level].Value > V5[bus][level].ValueMax)
                        V5[bus][level].Reset(V5default(mFileData.Settings.Frequency.Value), isResetEnable, errorList, resetList);
                    ValidateVoltageSource(V14[bus][level], IsEnabledLevelByBBVT(bus), IsEnabledLevelByCLVT(bus), isResetEnable, errorList, resetList);
                }
            }
        }

        public override bool IsEnabled()
        {
            // Rpa1, Rpa3 and Rpa4 look at bus 0 only, so VTs enabled on bus 1 do not count there.
            if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4)
                return IsEnabledLevel(0);
            else
                return IsEnabledLevel(0) || IsEnabledLevel(1);
        }

        public bool IsEnabledLevel(int bus) => IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus);

        public bool IsEnabledLevelByBBVT(int bus) => mBusSectionList[bus].BBVT_Enable.Value;

        public bool IsEnabledLevelByCLVT(int bus) => mBusSectionList[bus].CLVT_Enable.Value;

        public override void Legacy(IniParser.Model.IniData iniData, IniParser.Model.SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // Files older than 1.0.0 get the voltage source check with reset forced on and a null
            // reset list, so only errorList records the changes.
            if (mFileData.Config.Version < new System.Version(1, 0, 0))
            {
                for (int bus = 0; bus < BusCount; bus++)
                {
                    for (int level = 0; level < LevelCount; level++)
                    {
                        ValidateVoltageSource(V14[bus][level], IsEnabledLevelByBBVT(bus), IsEnabledLevelByCLVT(bus), true, errorList, null);
                    }
                }
            }
            if (mFileData.Config.Version < new System.Version(1, 1, 0))
            {
                // Files older than 1.1.0 have V0 read again from this section under the key
                // "PR81_0_0".
                V0.Read(sectionData, null, "PR81_0_0");
            }
        }
    }
}
