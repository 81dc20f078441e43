/*
 * Defines a configuration group whose settings are two-level lists indexed [bus][level]. Among
 * them are a frequency threshold, V5, and a voltage-source choice, V14. V5's default and bounds
 * depend on the configured frequency: 45 within 45–50 for 50 Hz, otherwise 55 within 55–60.
 * UpdateMinMaxValues moves those bounds when the frequency changes, and ValidateDependentVariables
 * then resets values left outside them. Enablement comes from each bus section's BBVT_Enable and
 * CLVT_Enable flags, and IsRpa1–4 decide how many buses count. Legacy upgrades files older than
 * versions 1.0.0, 1.1.0 and 1.9.0 in that order.
 */
using System.Collections.Generic;
using VALMELIX.Helpers;
using VALMELIX.Properties;

namespace VALMELIX.Configuration.Protection.Rpa;

public class R81L : VariableGroup
{
    public R81L(FileData fileData)
        : base(fileData, Resources.R81L, ProtectionEnum.P81L, AutomaticTypeEnum.Rpa,
            Singleton.Instance.AppText.P81LShortText, true)
    {
        // For each bus, the inner list is added before its levels are filled, so V1[i] through
        // V27[i] exist when the level loop indexes them.
        for (var i = 0; i < BusCount; i++)
        {
            V1.Add(new List<ParamBool>());
            V2.Add(new List<ParamBool>());
            V3.Add(new List<ParamDouble>());
            V4.Add(new List<ParamBool>());
            V5.Add(new List<ParamDouble>());
            V6.Add(new List<ParamDouble>());
            V7.Add(new List<ParamDouble>());
            V14.Add(new List<ParamEnum<VoltageSourceEnum>>());
            V27.Add(new List<ParamBool>());

            for (var j = 0; j < LevelCount; j++)
            {
                var frequency = mFileData.Settings.Frequency.Value;
                V1[i].Add(new ParamBool(false, "") { Title = mAppText.ActiveLevelText });
                V2[i].Add(new ParamBool(false, "") { Title = mAppText.LatchText });
                V3[i].Add(new ParamDouble(20, 20, 90, UnitEnum.Percent, 1, 0, "") { Title = mAppText.MinimalVoltageText });
                V4[i].Add(new ParamBool(false, "") { Title = mAppText.BlockSpeedChangeText });
                V5[i].Add(new ParamDouble(V5default(frequency), V5min(frequency), V5max(frequency), UnitEnum.Frequency, 0.01, 0, "") { Title = mAppText.FrequencyThresholdText });
                V6[i].Add(new ParamDouble(5, 1, 15, UnitEnum.FrequencySecond, 1, 0, "") { Title = mAppText.SettingSpeedChangeText });
                V7[i].Add(new ParamDouble(50, 0, 100000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeSettingText });
                // Defaults to 0 when the bus's BBVT is enabled, otherwise 1. Unlike R25V's
                // sync-source choice, the value has no per-bus offset.
                V14[i].Add(new ParamEnum<VoltageSourceEnum>((VoltageSourceEnum)(mFileData.Settings.BusSectionList[i].BBVT_Enable.Value ? 0 : 1), "") { Title = mAppText.SelectVtText });
                V27[i].Add(new ParamBool(false, "") { Title = mAppText.EmergencySwitchOffText });
            }
        }

        SetSupportedCulture();
        InitVariables();
        InitTisTree();
    }

    public int V5min(FrequencyEnum frequency)
    {
        return frequency == FrequencyEnum._50Hz ? 45 : 55;
    }

    public int V5max(FrequencyEnum frequency)
    {
        return frequency == FrequencyEnum._50Hz ? 50 : 60;
    }

    public int V5default(FrequencyEnum frequency)
    {
        return frequency == FrequencyEnum._50Hz ? 45 : 55;
    }

    public List<List<ParamBool>> V1 = new();
    public List<List<ParamBool>> V2 = new();
    public List<List<ParamDouble>> V3 = new();
    public List<List<ParamBool>> V4 = new();
    public List<List<ParamDouble>> V5 = new();
    public List<List<ParamDouble>> V6 = new();
    public List<List<ParamDouble>> V7 = new();
    public List<List<ParamEnum<VoltageSourceEnum>>> V14 = new();
    public List<List<ParamBool>> V27 = new();

    protected override void SetSupportedCulture()
    {
        // With IsRpa2, the common entry is registered twice, under first arguments 1 and 2.
        // Otherwise it is registered once, under 0. The bus-level entries below use the bus number
        // plus 1.
        if (mFileData.IsRpa2)
        {
            AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 1, 0, 4, IsEnableTisCommon);
            AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 2, 0, 4, IsEnableTisCommon);
        }
        else
        {
            AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 0, 0, 4, IsEnableTisCommon);
        }

        for (var i = 0; i < BusCount; i++)
        {
            for (var j = 0; j < LevelCount; j++)
            {
                AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), i + 1, j + 1, 113);
                AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), i + 1, j + 1, 1);
                AddTis(string.Format(mAppText.TisNameTripLatch, TisName), i + 1, j + 1, 2);
                AddTis(string.Format(mAppText.TisNameStart, TisName), i + 1, j + 1, 3, null, true, true);
                AddTis(string.Format(mAppText.TisNameTrip, TisName), i + 1, j + 1, 4, null, true, true);
                AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), i + 1, j + 1, 27);
            }
        }
    }

    /// <summary>
    /// Both arguments are ignored, so every common entry is enabled exactly when V0 is set.
    /// </summary>
    public bool IsEnableTisCommon(int bus, int level)
    {
        return V0.Value;
    }

    /// <summary>
    /// Only V5's limits depend on frequency. For example, switching from 50 Hz to 60 Hz moves every
    /// level's range from 45–50 to 55–60.
    /// </summary>
    public override void UpdateMinMaxValues()
    {
        for (var i = 0; i < BusCount; i++)
        {
            for (var j = 0; j < LevelCount; j++)
            {
                var frequency = mFileData.Settings.Frequency.Value;
                V5[i][j].ValueMin = V5min(frequency);
                V5[i][j].ValueMax = V5max(frequency);
            }
        }
    }

    /// <summary>
    /// This runs after a bound change, for example from UpdateMinMaxValues. A value of 48 kept from
    /// 50 Hz is below the new 55 minimum, so it is reset to the 55 default.
    /// </summary>
    public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
    {
        if (V0.Value && !IsEnabled())
        {
            V0.Reset(false, isResetEnable, errorList, resetList);
        }

        for (var i = 0; i < BusCount; i++)
        {
            for (var j = 0; j < LevelCount; j++)
            {
                // Only IsRpa2 clears an active level on a bus where neither BBVT nor CLVT is
                // enabled.
                if (mFileData.IsRpa2 && V1[i][j].Value && !IsEnabledLevel(i))
                {
                    V1[i][j].Reset(false, isResetEnable, errorList, resetList);
                }

                if (V5[i][j].Value < V5[i][j].ValueMin || V5[i][j].Value > V5[i][j].ValueMax)
                {
                    V5[i][j].Reset(V5default(mFileData.Settings.Frequency.Value), isResetEnable, errorList, resetList);
                }

                ValidateVoltageSource(V14[i][j], IsEnabledLevelByBBVT(i), IsEnabledLevelByCLVT(i), isResetEnable, errorList, resetList);
            }
        }
    }

    public override bool IsEnabled()
    {
        // These variants only look at bus 0. Other variants count the group as enabled if either
        // bus 0 or bus 1 has a VT enabled.
        if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4)
        {
            return IsEnabledLevel(0);
        }

        return IsEnabledLevel(0) || IsEnabledLevel(1);
    }

    public bool IsEnabledLevel(int bus)
    {
        return IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus);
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
        // A file older than 1.0.0 also matches the 1.9.0 check below, so its voltage sources are
        // validated twice.
        if (mFileData.Config.Version < new System.Version(1, 0, 0))
        {
            for (var i = 0; i < BusCount; i++)
            {
                for (var j = 0; j < LevelCount; j++)
                {
                    ValidateVoltageSource(V14[i][j], IsEnabledLevelByBBVT(i), IsEnabledLevelByCLVT(i), true, errorList, null);
                }
            }
        }

        if (mFileData.Config.Version < new System.Version(1, 1, 0))
        {
            // For files older than 1.1.0, V0 is copied from the VR81H group's V0.
            V0.Value = mFileData.Protections.VR81H.V0.Value;
        }

        if (mFileData.Config.Version < new System.Version(1, 9, 0))
        {
            for (var i = 0; i < BusCount; i++)
            {
                for (var j = 0; j < LevelCount; j++)
                {
                    ValidateVoltageSource(V14[i][j], IsEnabledLevelByBBVT(i), IsEnabledLevelByCLVT(i), true, errorList, null);
                }
            }
        }
    }
}
