/*
 * Defines one configuration group whose per-level settings are lists indexed by level, plus a
 * per-bus, per-level choice of sync source in V14. The constructor fills every list before calling
 * SetSupportedCulture, InitVariables and InitTisTree. ValidateDependentVariables and IsEnabled
 * both depend on GetAvailableValuesV14. That method reads the bus sections' BBVT_Enable and
 * CLVT_Enable flags and encodes each enabled VT as a SyncSourceEnum value: 2·bus for BBVT and
 * 2·bus+1 for CLVT. Legacy reruns the validation only for files older than version 1.12.0.
 */
using System.Collections.Generic;
using VALMELIX.Helpers;
using VALMELIX.Properties;

namespace VALMELIX.Configuration.Protection.Fabt;

public class R25V : VariableGroup
{
    public R25V(FileData fileData)
        : base(fileData, Resources.R25V, ProtectionEnum.P25V, AutomaticTypeEnum.Rnm,
            Singleton.Instance.AppText.P25ShortText, true)
    {
        // The group is marked unavailable whenever the configuration's ManyIFB flag is set.
        IsAvailable = !mFileData.Config.ManyIFB;

        for (var i = 0; i < LevelCount; i++)
        {
            // The frequency is read once per level, but it is the same value on every pass; it
            // fixes V3's upper bound at 50 or 60 at construction time.
            var frequency = mFileData.Settings.Frequency.Value;
            V1.Add(new ParamBool(false, "") { Title = mAppText.ActiveLevelText });
            V2.Add(new ParamDouble(5, 3, 200, UnitEnum.Percent, 1, 0, "") { Title = mAppText.ThresholdBydUText });
            V3.Add(new ParamDouble(0.1, 0.05, V3max(frequency), UnitEnum.Frequency, 0.01, 0, "") { Title = mAppText.ThresholdBydFText });
            V4.Add(new ParamDouble(5, 3, 180, UnitEnum.Degree, 1, 0, "") { Title = mAppText.ThresholdBydPhisText });
            V5.Add(new ParamDouble(85, 0, 200, UnitEnum.Percent, 1, 0, "") { Title = mAppText.ThresholdUpperUText });
            V6.Add(new ParamDouble(30, 0, 200, UnitEnum.Percent, 1, 0, "") { Title = mAppText.ThresholdLowerUText });
            V7.Add(new ParamDouble(0, 0, 1200, UnitEnum.Time, 1, 0, "") { Title = mAppText.LeadTimeText });
            V8.Add(new ParamDouble(10000, 0, 100000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeSettingText });
            V9.Add(new ParamBool(false, ""));
            V10.Add(new ParamInt(1, 0, 4, UnitEnum.None, 1, 0, ""));
            V11.Add(new ParamDouble(10000, 0, 100000, UnitEnum.Time, 1, 0, ""));
            V16.Add(new ParamBool(false, "") { Title = mAppText.UseBreakersTimeText });
            V68.Add(new ParamDouble(0, 0, 10000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeOfReturnBydFText });
        }

        // V14 is indexed [bus][level], unlike the other lists, which are indexed only by level.
        for (var i = 0; i < BusCount; i++)
        {
            V14.Add(new List<ParamEnum<SyncSourceEnum>>());
            for (var j = 0; j < LevelCount; j++)
            {
                // The default source follows the GetAvailableValuesV14 encoding: the bus's BBVT if
                // it is enabled, otherwise its CLVT. For example, bus 1 with BBVT disabled gives 1
                // + 1·2 = 3.
                V14[i].Add(new ParamEnum<SyncSourceEnum>((SyncSourceEnum)((mFileData.Settings.BusSectionList[i].BBVT_Enable.Value ? 0 : 1) + i * 2), "") { Title = mAppText.SelectVtText });
            }
        }


        // Runs only after every list above is filled.
        SetSupportedCulture();
        InitVariables();
        InitTisTree();
    }

    /// <summary>
    /// Any value other than _50Hz gives 60, so 50 Hz yields 50 and every other frequency yields 60.
    /// </summary>
    public int V3max(FrequencyEnum frequency)
    {
        return frequency == FrequencyEnum._50Hz ? 50 : 60;
    }

    public List<ParamBool> V1 = new();
    public List<ParamDouble> V2 = new();
    public List<ParamDouble> V3 = new();
    public List<ParamDouble> V4 = new();
    public List<ParamDouble> V5 = new();
    public List<ParamDouble> V6 = new();
    public List<ParamDouble> V7 = new();
    public List<ParamDouble> V8 = new();
    public List<ParamBool> V9 = new();
    public List<ParamInt> V10 = new();
    public List<ParamDouble> V11 = new();
    public List<List<ParamEnum<SyncSourceEnum>>> V14 = new();
    public List<ParamBool> V16 = new();
    public List<ParamDouble> V68 = new();

    protected override void SetSupportedCulture()
    {
        for (var i = 0; i < LevelCount; i++)
        {
            // Every entry registered here uses 0 as its first numeric argument and the 1-based
            // level as its second.
            AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), 0, i + 1, 113);
            AddTis($"{mAppText.TisNamePhaseInTheToleranceZone} {mAppText.RnmText}", 0, i + 1, 19);
            AddTis($"{mAppText.TisNameFrequencyInTheToleranceZone} {mAppText.RnmText}", 0, i + 1, 20);
            AddTis($"{mAppText.TisNameVoltageInTheToleranceZone} {mAppText.RnmText}", 0, i + 1, 21);
            AddTis($"{mAppText.TisNameSynchroCheck} {mAppText.RnmText}", 0, i + 1, 22);
            AddTis($"{string.Format(mAppText.TisNameDisappearanceUsynch, 1)} {mAppText.RnmText}", 0, i + 1, 23);
            AddTis($"{string.Format(mAppText.TisNameDisappearanceUsynch, 2)} {mAppText.RnmText}", 0, i + 1, 24);
            AddTis($"{string.Format(mAppText.TisNameAppearanceUsynch, 1)} {mAppText.RnmText}", 0, i + 1, 70);
            AddTis($"{string.Format(mAppText.TisNameAppearanceUsynch, 2)} {mAppText.RnmText}", 0, i + 1, 71);
            // This entry is the only one in the loop that passes the extra null, false and true
            // arguments.
            AddTis($"{mAppText.TisNameAllowClose} {mAppText.RnmText}", 0, i + 1, 25, null, false, true);
            AddTis($"{mAppText.TisNameDisappearanceVoltage} {mAppText.RnmText}", 0, i + 1, 26);
            AddTis($"{mAppText.TisNamedUSync} {mAppText.RnmText}", 0, i + 1, 68);
            AddTis($"{mAppText.TisNamedfSync} {mAppText.RnmText}", 0, i + 1, 69);
            AddTis($"{mAppText.TisNamedAngleSync} {mAppText.RnmText}", 0, i + 1, 74);
            AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), 0, i + 1, 27);
        }
    }

    public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
    {
        // V0 is cleared when fewer than two sync sources are available.
        if (V0.Value && !IsEnabled())
        {
            V0.Reset(false, isResetEnable, errorList, resetList);
        }

        for (var i = 0; i < LevelCount; i++)
        {
            // Only the upper bound is checked. An out-of-range V3 is reset to that bound, 50 or
            // 60, rather than to its 0.1 default.
            if (V3[i].Value > V3[i].ValueMax)
            {
                V3[i].Reset(V3max(mFileData.Settings.Frequency.Value), isResetEnable, errorList, resetList);
            }

            // The list is rebuilt for each level, so a source already used on one level can still
            // be chosen on another.
            var availableValues = GetAvailableValuesV14();
            for (var j = 0; j < BusCount; j++)
            {
                ValidateSyncSource(V14[j][i], availableValues, isResetEnable, errorList, resetList);
                // Once a bus's source is validated, it is removed from the list. Buses checked
                // later within the same level are then validated against the sources that remain,
                // in bus order.
                availableValues.Remove(V14[j][i].Value);
            }
        }
    }

    /// <summary>
    /// For two buses with bus 0 BBVT on, bus 0 CLVT off and bus 1 both on, the result is [0, 2, 3].
    /// </summary>
    public List<SyncSourceEnum> GetAvailableValuesV14()
    {
        List<SyncSourceEnum> availableValues = new();
        for (var i = 0; i < BusCount; i++)
        {
            if (IsEnabledLevelByBBVT(i))
            {
                availableValues.Add((SyncSourceEnum)(0 + i * 2));
            }

            if (IsEnabledLevelByCLVT(i))
            {
                availableValues.Add((SyncSourceEnum)(1 + i * 2));
            }
        }

        return availableValues;
    }

    public override bool IsEnabled()
    {
        // Needs at least two sources, for example the BBVT and CLVT of one bus, or one VT on each
        // of two buses.
        return GetAvailableValuesV14().Count > 1;
    }

    public bool IsEnabledLevelByBBVT(int bus)
    {
        return mBusSectionList[bus].BBVT_Enable.Value;
    }

    public bool IsEnabledLevelByCLVT(int bus)
    {
        return mBusSectionList[bus].CLVT_Enable.Value;
    }

    public override void Legacy(IniParser.Model.IniData iniData, IniParser.Model.SectionData sectionData, List<KeyValuePair<string, string>> errorList)
    {
        if (mFileData.Config.Version < new System.Version(1, 12, 0))
        {
            // Passes null as the reset list and always allows resets when older files are
            // upgraded.
            ValidateDependentVariables(true, errorList, null);
        }

    }
}
