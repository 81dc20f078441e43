/*
 * Builds the R27R settings as [bus][level] lists, registers per-bus and per-level Tis entries, and
 * keeps the active flags and V14 voltage-source choices consistent with each bus section's BBVT
 * and CLVT flags. IsEnabled looks only at bus 0 for IsRpa1, IsRpa3 and IsRpa4, and at bus 0 or bus
 * 1 for other variants. ValidateDependentVariables and Legacy apply the same per-bus VT
 * availability through IsEnabledLevel, IsEnabledLevelByBBVT and IsEnabledLevelByCLVT.
 */
using IniParser.Model;
using VALMELIX.Helpers;
using VALMELIX.Properties;
using System;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Rpa;

public class R27R : VariableGroup
{
    public List<List<ParamBool>> V1 = new();
    public List<List<ParamBool>> V2 = new();
    public List<List<ParamDouble>> V5 = new();
    public List<List<ParamDouble>> V7 = new();
    public List<List<ParamEnum<VoltageSourceEnum>>> V14 = new();

    public R27R(FileData fileData) : base(fileData, Resources.R27R, ProtectionEnum.P27R,
        AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P27RShortText)
    {
        #region INITIALIZATION

        for (int i = 0; i < BusCount; i++)
        {
            V1.Add([]);
            V2.Add([]);
            V5.Add([]);
            V7.Add([]);
            V14.Add([]);
            for (int j = 0; j < LevelCount; j++)
            {
                V1[i].Add(new ParamBool(
                    false
                ) {
                    Title = mAppText.ActiveLevelText
                });
                V2[i].Add(new ParamBool(
                    false
                ) {
                    Title = mAppText.LatchText
                });
                V5[i].Add(new ParamDouble(
                    20,
                    5,
                    100,
                    UnitEnum.Percent
                ) {
                    Title = mAppText.UThresholdText
                });
                V7[i].Add(new ParamDouble(
                    50,
                    0,
                    100000,
                    UnitEnum.Time,
                    1
                ) {
                    Title = mAppText.TimeSettingText
                });
                // The default source is 0 when this bus's BBVT is enabled at construction and 1
                // when it is not. ValidateVoltageSource later checks the choice against both
                // flags.
                V14[i].Add(new ParamEnum<VoltageSourceEnum>(
                    (VoltageSourceEnum)(mFileData.Settings.BusSectionList[i].BBVT_Enable.Value ? 0 : 1)
                ) {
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
        for (int i = 0; i < BusCount; i++)
        {
            for (int j = 0; j < LevelCount; j++)
            {
                // Every entry is per bus and per level, and both indices are shifted to start at
                // 1.
                AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), i + 1, j + 1, 113);
                AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), i + 1, j + 1, 1);
                AddTis(string.Format(mAppText.TisNameTripLatch, TisName), i + 1, j + 1, 2);
                AddTis(string.Format(mAppText.TisNameStart, TisName), i + 1, j + 1, 3, null, true, true);
                AddTis(string.Format(mAppText.TisNameTrip, TisName), i + 1, j + 1, 4, null, true, true);
                AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), i + 1, j + 1, 27);
            }
        }
    }

    public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList,
        List<KeyValuePair<string, string>> resetList)
    {
        if (V0.Value && !IsEnabled())
        {
            V0.Reset(false, isResetEnable, errorList, resetList);
        }

        for (int i = 0; i < BusCount; i++)
        {
            for (int j = 0; j < LevelCount; j++)
            {
                // Only for IsRpa2: an active level is switched off on a bus that has neither BBVT
                // nor CLVT enabled.
                if (mFileData.IsRpa2 && V1[i][j].Value && !IsEnabledLevel(i))
                {
                    V1[i][j].Reset(false, isResetEnable, errorList, resetList);
                }
                // Runs for every variant and every bus-level pair, whatever the active flag holds.
                ValidateVoltageSource(V14[i][j], IsEnabledLevelByBBVT(i), IsEnabledLevelByCLVT(i),
                    isResetEnable, errorList, resetList);
            }
        }
    }

    public override bool IsEnabled()
    {
        // These variants check bus 0 only. Other variants count as enabled if either of the first
        // two buses has a VT.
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

    public override void Legacy(IniData iniData, SectionData? sectionData, List<KeyValuePair<string, string>> errorList)
    {
        // For files older than 1.0.0, only bus 0's voltage sources are checked, with resets
        // allowed and no reset list.
        if (mFileData.Config.Version < new Version(1, 0, 0))
        {
            for (int j = 0; j < LevelCount; j++)
            {
                ValidateVoltageSource(V14[0][j], IsEnabledLevelByBBVT(0), IsEnabledLevelByCLVT(0), true, errorList, null);
            }
        }
    }

    #endregion
}
