/*
 * Builds a protection settings group whose parameters are held per level, per bus, and per bus,
 * level and group, with current limits derived from each bus's CT primary value. The constructor
 * fills every list, registers indication entries through SetSupportedCulture, then calls
 * InitVariables and InitTisTree. UpdateMinMaxValues recomputes the current limits without touching
 * values, while ValidateDependentVariables also resets out-of-range values and the voltage source
 * choices. Legacy runs that validation for files from older configurations. Whether the group and
 * each bus are usable depends on the bus CT and VT flags and on IsFabt1 or IsFabt2.
 */
using IniParser.Model;
using VALMELIX.Helpers;
using VALMELIX.Properties;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALMELIX.Configuration.Protection.Fabt
{
  public class RPDRSF : VariableGroup
  {
    public ParamInt V3;
    public List<ParamBool> V1 = new List<ParamBool>();
    /// <summary>
    /// V2, V7, V41 and V42 are indexed [bus][level][group]. V1 and V43 to V49 have one entry per
    /// level, and V14 has one entry per bus.
    /// </summary>
    public List<List<List<ParamDouble>>> V2 = new List<List<List<ParamDouble>>>();
    public List<List<List<ParamDouble>>> V7 = new List<List<List<ParamDouble>>>();
    public List<ParamEnum<VoltageSourceEnum>> V14 = new List<ParamEnum<VoltageSourceEnum>>();
    public List<List<List<ParamDouble>>> V41 = new List<List<List<ParamDouble>>>();
    public List<List<List<ParamDouble>>> V42 = new List<List<List<ParamDouble>>>();
    public List<ParamBool> V43 = new List<ParamBool>();
    public List<ParamDouble> V44 = new List<ParamDouble>();
    public List<ParamBool> V45 = new List<ParamBool>();
    public List<ParamDouble> V46 = new List<ParamDouble>();
    public List<ParamBool> V47 = new List<ParamBool>();
    public List<ParamDouble> V48 = new List<ParamDouble>();
    public List<ParamDouble> V49 = new List<ParamDouble>();
    /// <summary>
    /// Returns 1% of the CT primary, rounded up. For example, Inom 150 gives 1.5, which becomes 2,
    /// and V2max gives 450.
    /// </summary>
    public double V2min(double Inom)
    {
      return Math.Ceiling(0.01 * Inom);
    }

    public double V2max(double Inom)
    {
      return 3 * Inom;
    }

    public double V46min(double Inom)
    {
      return Math.Ceiling(0.01 * Inom);
    }

    /// <summary>
    /// The upper limit is 25 times Inom, so a 600 CT primary allows up to 15000.
    /// </summary>
    public double V46max(double Inom)
    {
      return 25 * Inom;
    }

    public RPDRSF(FileData fileData)
      : base(fileData, Resources.RPDRSF, ProtectionEnum.PPDRSF, AutomaticTypeEnum.Fabt, Singleton.Instance.AppText.PPDRSShortText, true)
    {
      IsAvailable = mFileData.Config.ManyIFB;
      Title = ShortName;
      // V46 is shared by all buses, so its lower limit comes from the smallest CT primary and its
      // upper limit from the largest, over the first BusCount buses only. With BusCount 0, Min and
      // Max throw on the empty sequence.
      double valMin = mBusSectionList.Take(BusCount).Min((ConfigBus g) =>
      {
        return g.CT_Primary.Value;
      });
      double valMax = mBusSectionList.Take(BusCount).Max((ConfigBus g) =>
      {
        return g.CT_Primary.Value;
      });
      // V3 holds an integer from 0 to 1 and starts at 0. IsEnableTisPhase needs it to be 1.
      V3 = new ParamInt(0, 0, 1, UnitEnum.None, 1, 0, "");
      for (int level = 0; level < LevelCount; level++)
      {
        V1.Add(new ParamBool(false, "")
        {
          Title = mAppText.ActiveLevelText
        });
        V43.Add(new ParamBool(false, ""));
        V44.Add(new ParamDouble(200, 0, 1000, UnitEnum.Time, 1, 0, ""));
        V45.Add(new ParamBool(false, ""));
        V46.Add(new ParamDouble(5000, V46min(valMin), V46max(valMax), UnitEnum.Current, 1, 0, "")
        {
          Title = "Isc"
        });
        V47.Add(new ParamBool(true, ""));
        V48.Add(new ParamDouble(200, 0, 1000, UnitEnum.Time, 1, 0, ""));
        V49.Add(new ParamDouble(0.8, 0, 1, UnitEnum.PerUnit, 0.001, 0, ""));
      }
      for (int bus = 0; bus < BusCount; bus++)
      {
        // The limits for V2 use only this bus's own CT primary.
        double max = mBusSectionList[bus].CT_Primary.Value;
        V2.Add(new List<List<ParamDouble>>());
        // The default source is BBVT when this bus's BBVT_Enable is set in Settings. The file name
        // uses Prefix and the 1-based bus number.
        V14.Add(new ParamEnum<VoltageSourceEnum>((mFileData.Settings.BusSectionList[bus].BBVT_Enable.Value ? VoltageSourceEnum.BBVT : VoltageSourceEnum.CLVT), "")
        {
          FileName = string.Format("{0}{1}_0_14", Prefix, bus + 1),
          Title = mAppText.SelectVtText
        });
        V7.Add(new List<List<ParamDouble>>());
        V41.Add(new List<List<ParamDouble>>());
        V42.Add(new List<List<ParamDouble>>());
        for (int level = 0; level < LevelCount; level++)
        {
          V2[bus].Add(new List<ParamDouble>());
          V7[bus].Add(new List<ParamDouble>());
          V41[bus].Add(new List<ParamDouble>());
          V42[bus].Add(new List<ParamDouble>());
          for (int group = 0; group < GroupCount; group++)
          {
            V2[bus][level].Add(new ParamDouble(20, V2min(max), V2max(max), UnitEnum.Current, 1, 0, "")
            {
              Title = mAppText.CurrentThresholdText
            });
            V7[bus][level].Add(new ParamDouble(0, 0, 100000, UnitEnum.Time, 1, 0, "")
            {
              Title = mAppText.TimeSettingText
            });
            V41[bus][level].Add(new ParamDouble(-45, -90, 90, UnitEnum.Degree, 1, 0, "")
            {
              Title = mAppText.AngleMaximumSensitivityText
            });
            V42[bus][level].Add(new ParamDouble(0.1, 0, 1, UnitEnum.PerUnit, 0.001, 0, "")
            {
              Title = mAppText.ConnectCoefficientText
            });
          }
        }
      }
      // Runs after every list is filled, because it loops over LevelCount and BusCount.
      SetSupportedCulture();
      InitVariables();
      InitTisTree();
    }

    public override void UpdateMinMaxValues()
    {
      for (int i = 0; i < LevelCount; i++)
      {
        // Recomputed on each level pass, though the result is the same for every level.
        double valMin = mBusSectionList.Take(BusCount).Min((ConfigBus g) =>
        {
          return g.CT_Primary.Value;
        });
        double valMax = mBusSectionList.Take(BusCount).Max((ConfigBus g) =>
        {
          return g.CT_Primary.Value;
        });
        V46[i].ValueMin = V46min(valMin);
        V46[i].ValueMax = V46max(valMax);
        for (int j = 0; j < BusCount; j++)
        {
          double max = mBusSectionList[j].CT_Primary.Value;
          for (int k = 0; k < GroupCount; k++)
          {
            V2[j][i][k].ValueMin = V2min(max);
            V2[j][i][k].ValueMax = V2max(max);
          }
        }
      }
    }

    protected override void SetSupportedCulture()
    {
      // Adds one entry with bus 0 and level 0 for code 27. Each bus and level then adds codes 113,
      // 7 to 9 for phases A to C, and 4 as a matrix with no enable predicate, all with 1-based bus
      // and level numbers.
      AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), 0, 0, 27, IsEnableTis27);
      for (int level = 0; level < LevelCount; level++)
      {
        for (int bus = 0; bus < BusCount; bus++)
        {
          AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), bus + 1, level + 1, 113);
          AddTis(string.Format(mAppText.TisNamePdrPhase, "A"), bus + 1, level + 1, 7, IsEnableTisPhase, isMatrix: false, isRecord: true);
          AddTis(string.Format(mAppText.TisNamePdrPhase, "B"), bus + 1, level + 1, 8, IsEnableTisPhase, isMatrix: false, isRecord: true);
          AddTis(string.Format(mAppText.TisNamePdrPhase, "C"), bus + 1, level + 1, 9, IsEnableTisPhase, isMatrix: false, isRecord: true);
          AddTis(mAppText.TisNamePdrs, bus + 1, level + 1, 4, null, isMatrix: true, isRecord: true);
        }
      }
    }

    /// <summary>
    /// Ignores bus and level. The signature matches the predicate that AddTis takes.
    /// </summary>
    public bool IsEnableTis27(int bus, int level)
    {
      return V0.Value;
    }

    public bool IsEnableTisPhase(int bus, int level)
    {
      // The phase entries need the base check and also V3 set to 1.
      return IsEnableTis(bus, level) && V3.Value == 1;
    }

    public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
    {
      // Forces V0 off when the bus configuration cannot support the group.
      if (V0.Value && !IsEnabled())
      {
        V0.Reset(value: false, isResetEnable, errorList, resetList);
      }
      for (int level = 0; level < LevelCount; level++)
      {
        double valMin = mBusSectionList.Take(BusCount).Min((ConfigBus g) =>
        {
          return g.CT_Primary.Value;
        });
        double valMax = mBusSectionList.Take(BusCount).Max((ConfigBus g) =>
        {
          return g.CT_Primary.Value;
        });
        if (V46[level].Value < V46min(valMin) || V46[level].Value > V46max(valMax))
        {
          // Resets to 20 times the smallest CT primary. For example, a CT of 200 gives 4000,
          // inside the range from 2 to 25 times the largest CT.
          V46[level].Reset(20 * valMin, isResetEnable, errorList, resetList);
        }
        for (int bus = 0; bus < BusCount; bus++)
        {
          double max = mBusSectionList[bus].CT_Primary.Value;
          for (int group = 0; group < GroupCount; group++)
          {
            if (V2[bus][level][group].Value < V2min(max) || V2[bus][level][group].Value > V2max(max))
            {
              // Falls back to 2% of this bus's CT primary, with a floor of 1. A CT of 300 gives 6,
              // and a CT of 20 gives 0.4, which rounds to 0 and so becomes 1.
              double a = Math.Round(0.02 * max);
              V2[bus][level][group].Reset((a < 1.0) ? 1 : a, isResetEnable, errorList, resetList);
            }
          }
        }
      }
      for (int bus = 0; bus < BusCount; bus++)
      {
        // The selected source is checked against whether BBVT and CLVT are usable on this bus.
        ValidateVoltageSource(V14[bus], IsEnabledLevelByBBVT(bus), IsEnabledLevelByCLVT(bus), isResetEnable, errorList, resetList);
      }
    }

    public override bool IsEnabled()
    {
      // Here IsEnabledLevel takes a bus index. With IsFabt1, bus 0 must be fully usable and bus 1
      // must have a usable CLVT. With IsFabt2, buses 0 and 1 must both be usable, and otherwise
      // the first three buses must be.
      if (mFileData.IsFabt1)
      {
        return IsEnabledLevel(0) && IsEnabledLevelByCLVT(1);
      }
      if (mFileData.IsFabt2)
      {
        return IsEnabledLevel(0) && IsEnabledLevel(1);
      }
      return IsEnabledLevel(0) && IsEnabledLevel(1) && IsEnabledLevel(2);
    }

    public override bool IsEnabledBus(int bus)
    {
      // When IsFabt1 is false, every bus is enabled. With IsFabt1, bus 0 is always enabled, and
      // bus 1 only when mFileData.Rnm.V0 is false and bus 0 has a usable CLVT. Any higher bus is
      // disabled.
      return !mFileData.IsFabt1 || (bus == 0 || (bus == 1 && !mFileData.Rnm.V0.Value && IsEnabledLevelByCLVT(0)));
    }

    public bool IsEnabledLevel(int bus)
    {
      // A bus is usable only when its CT is enabled and at least one of its voltage sources passes
      // its own check.
      return mBusSectionList[bus].CT_Enable.Value && (IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus));
    }

    public bool IsEnabledLevelByBBVT(int bus)
    {
      return mBusSectionList[bus].BBVT_Enable.Value && mBusSectionList[bus].BBVT_Scheme.Value != VoltageSchemeEnum._Ul;
    }

    public bool IsEnabledLevelByCLVT(int bus)
    {
      // The CLVT check also requires ManyIFB to be false. The constructor makes the group
      // available only when ManyIFB is true, so in that case only BBVT can make a bus usable.
      return mBusSectionList[bus].CLVT_Enable.Value && mBusSectionList[bus].CLVT_Scheme.Value != VoltageSchemeEnum._Ul && !mFileData.Config.ManyIFB;
    }

    public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
    {
      // Only files below this configuration version are revalidated. Resets are applied, and a
      // null reset list is passed.
      if (mFileData.Config.Version < new Version(1, 30, 0))
      {
        ValidateDependentVariables(isResetEnable: true, errorList, null);
      }
    }
  }
}
