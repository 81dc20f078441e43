/*
 * Builds the R48_51LR settings as [bus][level] lists and registers its Tis entries. The V5 current
 * bounds come from each bus's CT_Primary. UpdateMinMaxValues recomputes those bounds from the
 * current primary, and ValidateDependentVariables resets any V5 outside them and clears V0.Value
 * when IsEnabled fails. Legacy checks old files: it validates when a file older than 1.0.0 has no
 * section, and it clears V3 for files older than 1.29.0.
 */
using System;
using IniParser.Model;
using VALMELIX.Helpers;
using VALMELIX.Properties;
using System.Collections.Generic;

namespace VALMELIX.Configuration.Protection.Rpa;

public class R48_51LR : VariableGroup
{
    public List<List<ParamBool>> V1 = new();
    public List<List<ParamBool>> V2 = new();
    public List<List<ParamBool>> V3 = new();
    public List<List<ParamDouble>> V5 = new();
    public List<List<ParamDouble>> V7 = new();
    public List<List<ParamBool>> V27 = new();

    public R48_51LR(FileData fileData) : base(fileData, Resources.R48_51LR, ProtectionEnum.P48_51LR,
        AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P48_51LRShortText)
    {
        #region INITIALIZATION

        for (int i = 0; i < BusCount; i++)
        {
            // CT_Primary of bus i at construction; the V5 bounds of every level on this bus come
            // from it.
            double Inom = GetInom(i);
            V1.Add([]);
            V2.Add([]);
            V3.Add([]);
            V5.Add([]);
            V7.Add([]);
            V27.Add([]);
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
                // The default is false, and Legacy forces it false again for files older than
                // 1.29.0.
                V3[i].Add(new ParamBool(
                        false
                    ) {
                        Title = mAppText.RegistrationOfLaunchesText
                    });
                // The bounds match what UpdateMinMaxValues assigns. For example, Inom 200 gives a
                // range of 20 to 5000, and the default 300 lies inside it.
                V5[i].Add(new ParamDouble(
                    300,
                        V5min(Inom),
                        V5max(Inom), 
                        UnitEnum.Current
                    ) {
                        Title = mAppText.NominalLoadCurrentText
                    });
                V7[i].Add(new ParamDouble(
                        500,
                        0,
                        100000,
                        UnitEnum.Time,
                        1
                    )
                    {
                        Title = mAppText.DelayForExcessiveStartingTimeText
                    });
                V27[i].Add(new ParamBool(
                        true
                    ) {
                        Title = mAppText.EmergencySwitchOffText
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
        // One level-independent entry at bus 0, level 0, gated by IsEnableTisCommon. The loop adds
        // nine entries per bus and level, with both indices starting at 1.
        AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 0, 0, 4, IsEnableTisCommon);
        for (int i = 0; i < BusCount; i++)
        {
            for (int j = 0; j < LevelCount; j++)
            {
                AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), i + 1, j + 1, 113);
                AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), i + 1, j + 1, 1);
                AddTis(string.Format(mAppText.TisNameTripLatch, TisName), i + 1, j + 1, 2);
                AddTis(string.Format(mAppText.TisNameTrip, TisName), i + 1, j + 1, 4, null, true, true);
                AddTis(string.Format(mAppText.TisNameModeStart, TisName), i + 1, j + 1, 28, null, true, true);
                AddTis(string.Format(mAppText.TisNameModeStop, TisName), i + 1, j + 1, 29);
                AddTis(string.Format(mAppText.TisNameModeWork, TisName), i + 1, j + 1, 30, null, false, true);
                AddTis(string.Format(mAppText.TisNameFailedLaunch, TisName), i + 1, j + 1, 66, null, true, true, true);
                AddTis(string.Format(mAppText.TisNameSuccessfulLaunch, TisName), i + 1, j + 1, 67, null, true, true, true);
            }
        }
    }

    /// <summary>
    /// Rounds 10% of Inom up; for example, Inom 45 gives ceil(4.5) = 5.
    /// </summary>
    public double V5min(double Inom)
    {
        return Math.Ceiling(0.1 * Inom);
    }

    /// <summary>
    /// Twenty-five times Inom; for example, 200 gives 5000.
    /// </summary>
    public double V5max(double Inom)
    {
        return 25 * Inom;
    }

    public bool IsEnableTisCommon(int bus, int level)
    {
        return V0.Value;
    }

    public override void UpdateMinMaxValues()
    {
        for (int i = 0; i < BusCount; i++)
        {
            // Reads CT_Primary directly, the same value GetInom returns.
            double Inom = mBusSectionList[i].CT_Primary.Value;
            for (int j = 0; j < LevelCount; j++)
            {
                V5[i][j].ValueMin = V5min(Inom);
                V5[i][j].ValueMax = V5max(Inom);
            }
        }
    }

    public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList,
        List<KeyValuePair<string, string>> resetList)
    {
        // V0 is reset to false when no bus checked by IsEnabled has CT_Enable on.
        if (V0.Value && !IsEnabled())
        {
            V0.Reset(false, isResetEnable, errorList, resetList);
        }

        for (int i = 0; i < BusCount; i++)
        {
            double Inom = GetInom(i);
            for (int j = 0; j < LevelCount; j++)
            {
                // Only V5 is range-checked here; no active flags are cleared. For example, 10 with
                // Inom 200 is below the minimum of 20 and is reset to 200.
                if (V5[i][j].Value < V5min(Inom) || V5[i][j].Value > V5max(Inom))
                {
                    V5[i][j].Reset(Inom, isResetEnable, errorList, resetList);
                }
            }
        }
    }

    public double GetInom(int bus)
    {
        return mBusSectionList[bus].CT_Primary.Value;
    }

    public override bool IsEnabled()
    {
        // IsRpa1, IsRpa3, IsRpa4 and IsRpa5 check bus 0 only; other variants accept bus 0 or bus
        // 1.
        if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4 || mFileData.IsRpa5)
        {
            return IsEnabledLevel(0);
        }
        return IsEnabledLevel(0) || IsEnabledLevel(1);
    }

    public bool IsEnabledLevel(int bus)
    {
        return mBusSectionList[bus].CT_Enable.Value;
    }

    public override void Legacy(IniData iniData, SectionData? sectionData, List<KeyValuePair<string, string>> errorList)
    {
        // Files older than 1.0.0 with no section for this group get a full validation, with resets
        // enabled and no reset list.
        if (mFileData.Config.Version < new Version(1, 0, 0) && sectionData is null)
        {
           ValidateDependentVariables(true, errorList, null);
        }

        // For files older than 1.29.0, V3 is set false for every bus and level, overwriting
        // whatever it held at this point.
        if (mFileData.Config.Version < new Version(1, 29, 0))
        {
            for (int i = 0; i < BusCount; i++)
            {
                for (int j = 0; j < LevelCount; j++)
                {
                    V3[i][j].Value = false;
                }
            }
        }
    }

    #endregion
}
