/*
 * Builds the R25 settings, keeps them in line with the bus-section VT flags and the mains
 * frequency, and registers the group's Tis entries. Almost every list holds one entry per level;
 * V14 alone is indexed first by bus and then by level. Legacy and ValidateDependentVariables both
 * use GetAvailableValuesV14 so that each bus on a level ends up with a different sync source, and
 * IsEnabled counts that same list. The constructor fills every list before it calls
 * SetSupportedCulture, InitVariables and InitTisTree.
 */
using System;
using System.Collections.Generic;
using VALMELIX.Helpers;
using VALMELIX.Properties;
using IniParser.Model;

namespace VALMELIX.Configuration.Protection.Rpa;

public class R25 : VariableGroup
{
    /// <summary>
    /// Upper bound for V3 taken from the mains frequency: 50Hz gives 50, and any other
    /// FrequencyEnum value gives 60. It serves as V3's maximum at construction and as the value V3
    /// is reset to when it goes above that maximum.
    /// </summary>
    public int V3max(FrequencyEnum frequency)
    {
        return frequency switch
        {
            FrequencyEnum._50Hz => 50,
            _ => 60
        };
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

    /// <summary>
    /// Indexed [bus][level]. Each value uses the even/odd numbering built by GetAvailableValuesV14.
    /// </summary>
    public List<List<ParamEnum<SyncSourceEnum>>> V14 = new();
    public List<ParamBool> V16 = new();
    public List<ParamDouble> V68 = new();

    public R25(FileData fileData) : base(fileData, Resources.R25, ProtectionEnum.P25,
        AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P25ShortText)
    {
        #region INITIALIZATION

        for (int i = 0; i < LevelCount; i++)
        {
            FrequencyEnum frequency = mFileData.Settings.Frequency.Value;
            V1.Add(new ParamBool(
                false
            ) {
                Title = mAppText.ActiveLevelText
            });
            // The upper limit of V2 depends on the variant: 30 for IsRpa1 and 200 for every other
            // variant.
            V2.Add(new ParamDouble(
                5d,
                3d,
                mFileData.IsRpa1 ? 30 : 200,
                UnitEnum.Percent
            )
            {
                Title = mAppText.ThresholdBydUText
            });
            // The maximum comes from V3max at the frequency read when the object is built.
            V3.Add(new ParamDouble(
                0.1d,
                0.05d,
                V3max(frequency),
                UnitEnum.Frequency,
                0.01
            )
            {
                Title = mAppText.ThresholdBydFText
            });
            V4.Add(new ParamDouble(
                5d,
                3d,
                180d,
                UnitEnum.Degree
            )
            {
                Title = mAppText.ThresholdBydPhisText
            });
            V5.Add(new ParamDouble(
                85d,
                0d,
                200d,
                UnitEnum.Percent
            )
            {
                Title = mAppText.ThresholdUpperUText
            });
            V6.Add(new ParamDouble(
                30d,
                0d,
                200d,
                UnitEnum.Percent
            )
            {
                Title = mAppText.ThresholdLowerUText
            });
            V7.Add(new ParamDouble(
                0d,
                0d,
                500d,
                UnitEnum.Time
            )
            {
                Title = mAppText.LeadTimeText
            });
            V8.Add(new ParamDouble(
                0,
                0,
                100000,
                UnitEnum.Time,
                1
            )
            {
                Title = mAppText.TimeSettingText
            });
            V9.Add(new ParamBool(
                false
            ));
            V10.Add(new ParamInt(
                0,
                0,
                4
            ));
            V11.Add(new ParamDouble(
                0,
                0,
                100000,
                UnitEnum.Time,
                1
            ));
            V16.Add(new ParamBool(false));
            V68.Add(new ParamDouble(
                0,
                0,
                10000,
                UnitEnum.Time,
                1
            )
            {
                Title = mAppText.TimeOfReturnBydFText
            });
        }

        for (int i = 0; i < BusCount; i++)
        {
            V14.Add([]);
            for (int j = 0; j < LevelCount; j++)
            {
                // The default is (SyncSourceEnum)(i * 2), which is the even value
                // GetAvailableValuesV14 gives to that bus's BBVT: bus 0 gets 0 and bus 1 gets 2.
                // IsPrint is set only for IsRpa2, the only variant whose checks look at these
                // selections.
                V14[i].Add(new ParamEnum<SyncSourceEnum>((SyncSourceEnum)(0 + i * 2))
                {
                    IsPrint = mFileData.IsRpa2,
                    Title = mAppText.SelectVtText
                });
            }
        }

        SetSupportedCulture();
        InitVariables();
        InitTisTree();

        #endregion
    }

    #region METHODS

    protected override void SetSupportedCulture()
    {
        // This single level-independent entry uses level 0 and is gated by IsEnableTis27. Entries
        // added in the loop use level i + 1, so levels count from 1 here. Every entry in this
        // group passes bus 0.
        AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), 0, 0, 27, IsEnableTis27);
        for (int i = 0; i < LevelCount; i++)
        {
            AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), 0, i + 1, 113);
            AddTis(mAppText.TisNamePhaseInTheToleranceZone, 0, i + 1, 19);
            AddTis(mAppText.TisNameFrequencyInTheToleranceZone, 0, i + 1, 20);
            AddTis(mAppText.TisNameVoltageInTheToleranceZone, 0, i + 1, 21);
            AddTis(mAppText.TisNameSynchroCheck, 0, i + 1, 22);
            AddTis(string.Format(mAppText.TisNameDisappearanceUsynch, 1), 0, i + 1, 23);
            AddTis(string.Format(mAppText.TisNameDisappearanceUsynch, 2), 0, i + 1, 24);
            AddTis(string.Format(mAppText.TisNameAppearanceUsynch, 1), 0, i + 1, 70);
            AddTis(string.Format(mAppText.TisNameAppearanceUsynch, 2), 0, i + 1, 71);
            AddTis(mAppText.TisNameAllowClose, 0, i + 1, 25, null, false, true);
            AddTis(mAppText.TisNameDisappearanceVoltage, 0, i + 1, 26);
            AddTis(mAppText.TisNamedUSync, 0, i + 1, 68);
            AddTis(mAppText.TisNamedfSync, 0, i + 1, 69);
            AddTis(mAppText.TisNamedAngleSync, 0, i + 1, 74);
        }
    }

    /// <summary>
    /// Ignores bus and level and returns V0.Value.
    /// </summary>
    public bool IsEnableTis27(int bus, int level)
    {
        return V0.Value;
    }

    public override void Legacy(IniData iniData, SectionData? sectionData, List<KeyValuePair<string, string>> errorList)
    {
        // The version blocks add up: a file older than 1.0.0 goes through all four. V16[0] may be
        // set false here and is then passed to Read with the same key. ContainsKey is evaluated
        // only when the version test succeeds.
        if (mFileData.Config.Version < new Version(1, 0, 0) && !sectionData!.Keys.ContainsKey("PR25_0_16"))
        {
            V16[0].Value = false;
        }

        // Only level 0 of V8 and V16 is touched.
        if (mFileData.Config.Version < new Version(1, 10, 0))
        {
            V8[0].Value = 0;
            V16[0].Read(sectionData!, errorList, "PR25_0_16");
        }

        // Only level 0 of V68 is zeroed; the other levels keep their values.
        if (mFileData.Config.Version < new Version(1, 12, 0))
        {
            V68[0].Value = 0;
        }

        if (mFileData.Config.Version < Constants.CurrentConfigVersion && mFileData.IsRpa2)
        {
            for (int i = 0; i < LevelCount; i++)
            {
                // The list is rebuilt for each level. After a bus's selection is validated, its
                // value is removed, so a later bus on the same level cannot keep the same source.
                // Resets are allowed here, and no reset list is collected.
                List<SyncSourceEnum> availableSyncSources = GetAvailableValuesV14();
                for (int j = 0; j < BusCount; j++)
                {
                    ValidateSyncSource(V14[j][i], availableSyncSources, true, errorList, null);
                    availableSyncSources.Remove(V14[j][i].Value);
                }
            }
        }
    }

    public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList,
        List<KeyValuePair<string, string>> resetList)
    {
        // V0 is cleared once IsEnabled reports fewer than two available sources.
        if (V0.Value && !IsEnabled())
        {
            V0.Reset(false, isResetEnable, errorList, resetList);
        }

        for (int i = 0; i < LevelCount; i++)
        {
            // Only the upper bound is checked. For example, a value of 55 with ValueMax 50 at 50Hz
            // is reset to 50.
            if (V3[i].Value > V3[i].ValueMax)
            {
                V3[i].Reset(V3max(mFileData.Settings.Frequency.Value), isResetEnable, errorList, resetList);
            }

            // Runs the same per-level, distinct-source pass as Legacy, but honours isResetEnable
            // and records into resetList.
            if (mFileData.IsRpa2)
            {
                List<SyncSourceEnum> availableSyncSources = GetAvailableValuesV14();
                for (int j = 0; j < BusCount; j++)
                {
                    ValidateSyncSource(V14[j][i], availableSyncSources, isResetEnable, errorList, resetList);
                    availableSyncSources.Remove(V14[j][i].Value);
                }
            }
        }
    }

    public List<SyncSourceEnum> GetAvailableValuesV14()
    {
        List<SyncSourceEnum> availableValues = new();
        for (int i = 0; i < BusCount; i++)
        {
            // Each bus adds up to two values: its BBVT as 2 * bus and its CLVT as 2 * bus + 1.
            // With two buses, where bus 0 has only BBVT and bus 1 has both, the list is [0, 2, 3].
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

    /// <summary>
    /// A single enabled VT gives Count 1 and returns false; at least two sources are required.
    /// </summary>
    public override bool IsEnabled()
    {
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

    #endregion
}
