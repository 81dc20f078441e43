/*
 * Builds the R37 settings as [bus][level] lists and registers its Tis entries. The V5 current
 * bounds come from each bus's CT_Primary, and the settings are kept valid when CT data change.
 * UpdateMinMaxValues recomputes V5's ValueMin and ValueMax from the current primary.
 * ValidateDependentVariables resets any V5 outside V5min to V5max and, for IsRpa2, clears active
 * flags on buses whose CT_Enable is off. Legacy runs that validation for files older than 1.0.0
 * that have no section.
 */
using System;
using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.Helpers;
using VALMELIX.Properties;

namespace VALMELIX.Configuration.Protection.Rpa;

public class R37 : VariableGroup
{
    public List<List<ParamBool>> V1 = new();
    public List<List<ParamBool>> V2 = new();
    public List<List<ParamDouble>> V5 = new();
    public List<List<ParamDouble>> V7 = new();
    public List<List<ParamDouble>> V16 = new();
    public List<List<ParamBool>> V27 = new();

    public R37(FileData fileData) : base(fileData, Resources.R37, ProtectionEnum.P37,
        AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P37ShortText)
    {
        #region INITIALIZATION

        for (int i = 0; i < BusCount; i++)
        {
            // CT_Primary of bus i as read at construction; the V5 bounds below stay as they are
            // until UpdateMinMaxValues runs.
            double Inom = GetInom(i);
            V1.Add([]);
            V2.Add([]);
            V5.Add([]);
            V7.Add([]);
            V16.Add([]);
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
                // The bounds use the same V5min and V5max that UpdateMinMaxValues later assigns.
                // For example, Inom 600 gives a range of 30 to 600.
                V5[i].Add(new ParamDouble(
                    30,
                    V5min(Inom),
                    V5max(Inom),
                    UnitEnum.Current
                ) {
                    Title = mAppText.CurrentThresholdText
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
                V16[i].Add(new ParamDouble(
                    0,
                    0,
                    10000,
                    UnitEnum.Time,
                    1
                ) {
                    Title = mAppText.TimeOfReturnText
                });
                // IsPrint is false only for IsRpa5.
                V27[i].Add(new ParamBool(
                    true
                ) {
                    Title = mAppText.EmergencySwitchOffText,
                    IsPrint = !mFileData.IsRpa5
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
        // One level-independent entry at bus 0, level 0, gated by IsEnableTisCommon. All other
        // entries are per bus and per level, with both indices starting at 1.
        AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 0, 0, 4, IsEnableTisCommon);
        for (int i = 0; i < BusCount; i++)
        {
            for (int j = 0; j < LevelCount; j++)
            {
                AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), i + 1, j + 1, 113);
                AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), i + 1, j + 1, 1);
                AddTis(string.Format(mAppText.TisNameTripLatch, TisName), i + 1, j + 1, 2);
                AddTis(string.Format(mAppText.TisNameStart, TisName), i + 1, j + 1, 3, null, true, true);
                AddTis(string.Format(mAppText.TisNameTrip, TisName), i + 1, j + 1, 4, null, true, true);
            }
        }
    }

    /// <summary>
    /// Rounds 5% of Inom up; for example, Inom 150 gives ceil(7.5) = 8.
    /// </summary>
    public double V5min(double Inom)
    {
        return Math.Ceiling(0.05 * Inom);
    }

    public double V5max(double Inom)
    {
        return Inom;
    }

    /// <summary>
    /// Ignores bus and level and returns V0.Value.
    /// </summary>
    public bool IsEnableTisCommon(int bus, int level)
    {
        return V0.Value;
    }

    /// <summary>
    /// Recomputes from each bus's current CT_Primary, so the ranges follow a changed primary.
    /// </summary>
    public override void UpdateMinMaxValues()
    {
        for (int i = 0; i < BusCount; i++)
        {
            double Inom = GetInom(i);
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
        if (V0.Value && !IsEnabled())
        {
            V0.Reset(false, isResetEnable, errorList, resetList);
        }

        for (int i = 0; i < BusCount; i++)
        {
            double Inom = GetInom(i);
            for (int j = 0; j < LevelCount; j++)
            {
                // Only IsRpa2 clears an active level on a bus whose CT_Enable is off.
                if (mFileData.IsRpa2 && V1[i][j].Value && !IsEnabledLevel(i))
                {
                    V1[i][j].Reset(false, isResetEnable, errorList, resetList);
                }

                // Both bounds use the current Inom. A value outside them is reset to Inom; for
                // example, 700 with Inom 600 becomes 600.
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
        // These four variants consult bus 0 only; any other variant accepts either of the first
        // two buses.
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
    }

    #endregion
}
