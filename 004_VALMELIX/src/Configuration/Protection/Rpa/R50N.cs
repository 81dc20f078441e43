/*
 * Holds a protection's settings as lists indexed by bus, then level, and for five settings also by
 * setting group, sized from BusCount, LevelCount and GroupCount. The constructor fills in
 * defaults, registers Tis entries and then runs the base initialisation. Later, UpdateMinMaxValues
 * and ValidateDependentVariables keep V5's upper limit and the values of V0, V1, V3, V9, V34 and
 * V5 consistent with the bus section current transformer settings and with VR59N. Legacy adjusts
 * values loaded from configurations older than 1.0.0 or 1.13.0. V3 picks the primary current used
 * for V5: 0 selects CT_Primary and any other value selects ZSCT_Primary.
 */
using System;
using System.Collections.Generic;
using IniParser.Model;
using VALMELIX.Helpers;
using VALMELIX.Properties;

namespace VALMELIX.Configuration.Protection.Rpa
{
    //50N Zero sequence overcurrent
    public class R50N : VariableGroup
    {
        /// <summary>
        /// The outer index is bus and the inner index is level; the three-deep lists add a
        /// setting-group index.
        /// </summary>
        public List<List<ParamBool>> V1 = [];
        public List<List<ParamBool>> V2 = [];
        public List<List<ParamInt>> V3 = [];
        public List<List<List<ParamInt>>> V4 = [];
        public List<List<List<ParamDouble>>> V5 = [];
        public List<List<List<ParamDouble>>> V7 = [];
        public List<List<ParamInt>> V9 = [];
        public List<List<ParamDouble>> V11 = [];
        public List<List<ParamBool>> V13 = [];
        public List<List<List<ParamDouble>>> V14 = [];
        public List<List<List<ParamDouble>>> V16 = [];
        public List<List<ParamBool>> V27 = [];
        public List<List<ParamEnum<Conformation50NEnum>>> V34 = [];
        /// <summary>
        /// The upper limit of V5 is 25 times the given primary current, so a primary of 400 gives
        /// 10000.
        /// </summary>
        public double V5max(double Inom) => Inom * 25d;
        public R50N(FileData fileData) : base(fileData, Resources.R50N, ProtectionEnum.P50N, AutomaticTypeEnum.Rpa, Singleton.Instance.AppText.P50NShortText, true)
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                V1.Add([]);
                V2.Add([]);
                V3.Add([]);
                V4.Add([]);
                V5.Add([]);
                V7.Add([]);
                V9.Add([]);
                V11.Add([]);
                V13.Add([]);
                V14.Add([]);
                V16.Add([]);
                V27.Add([]);
                V34.Add([]);

                for (int level = 0; level < LevelCount; level++)
                {
                    V1[bus].Add(new(false, "") { Title = mAppText.ActiveLevelText });
                    V2[bus].Add(new(false, "") { Title = mAppText.LatchText });
                    // V3 starts at 0 on Rpa2 files or when ZSCT is disabled for the bus, and at 1
                    // otherwise; its range is 0 to 1.
                    V3[bus].Add(new(mFileData.IsRpa2 || !mBusSectionList[bus].ZSCT_Enable.Value ? 0 : 1, 0, 1, UnitEnum.None, 1, 0, "") { Title = mAppText.MeasuringI0Text });
                    V4[bus].Add([]);
                    V5[bus].Add([]);
                    V7[bus].Add([]);
                    V9[bus].Add(new(0, 0, 1, UnitEnum.None, 1, 0, "") { Title = mAppText.TypeSignalText });
                    V11[bus].Add(new(10, 0, 30, UnitEnum.Percent, 1, 0, ""));
                    V13[bus].Add(new(false, ""));
                    V14[bus].Add([]);
                    V16[bus].Add([]);
                    V27[bus].Add(new(true, "") { Title = mAppText.EmergencySwitchOffText });
                    V34[bus].Add(new(Conformation50NEnum.None, "") { Title = mAppText.ConfirmationText, IsPrint = !mFileData.IsRpa5 });
                    // The primary comes from V3's initial value, so with V3 = 1 and ZSCT_Primary
                    // 100 the V5 limit below is 2500; UpdateMinMaxValues recomputes it from the
                    // current values.
                    double I0v = V3[bus][level].Value == 0 ? mBusSectionList[bus].CT_Primary.Value : mBusSectionList[bus].ZSCT_Primary.Value;

                    for (int group = 0; group < GroupCount; group++)
                    {
                        V4[bus][level].Add(new(0, 0, 13, UnitEnum.None, 1, 0, "") { Title = mAppText.MalfunctionCurveText });
                        V5[bus][level].Add(new(10, 0.1, V5max(I0v), UnitEnum.Current, 0.1, 0, "") { Title = mAppText.CurrentZeroSeqThresholdText });
                        V7[bus][level].Add(new(50, 0, 100000, UnitEnum.Time, 1, 0, ""));
                        V14[bus][level].Add(new(0.935, 0.8, 1, UnitEnum.None, 0.001, 0, "") { Title = mAppText.ReturnCoefficientText });
                        V16[bus][level].Add(new(0, 0, 10000, UnitEnum.Time, 1, 0, "") { Title = mAppText.TimeOfReturnText });
                    }
                }
            }

            // Called only once every per-bus, per-level and per-group entry exists.
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }
        protected override void SetSupportedCulture()
        {
            // Rpa2 files get two common entries, on buses 1 and 2, while other files get one entry
            // with bus 0. The per-level entries below use 1-based bus and level numbers.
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
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), bus + 1, level + 1, 113);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), bus + 1, level + 1, 1);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), bus + 1, level + 1, 2);
                    AddTis(string.Format(mAppText.TisNameStart, TisName), bus + 1, level + 1, 3, null, true, true);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), bus + 1, level + 1, 4, null, true, true);
                }
            }
        }
        /// <summary>
        /// Ignores bus and level, so V0 alone enables or disables every common entry at once.
        /// </summary>
        public bool IsEnableTisCommon(int bus, int level) => V0.Value;
        /// <summary>
        /// Only V5's maximum is recalculated, for each group, from the primary that V3 currently
        /// selects. An out-of-range value is left for ValidateDependentVariables to reset.
        /// </summary>
        public override void UpdateMinMaxValues()
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    double I0v = V3[bus][level].Value == 0 ? mBusSectionList[bus].CT_Primary.Value : mBusSectionList[bus].ZSCT_Primary.Value;
                    for (int group = 0; group < GroupCount; group++)
                    {
                        V5[bus][level][group].ValueMax = V5max(I0v);
                    }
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
                for (int level = 0; level < LevelCount; level++)
                {
                    // Only on Rpa2 files is a level switched off when its bus has neither an
                    // enabled CT with scheme _3 nor ZSCT enabled.
                    if (mFileData.IsRpa2 && V1[bus][level].Value && !IsEnabledLevel(bus))
                    {
                        V1[bus][level].Reset(false, isResetEnable, errorList, resetList);
                    }
                    // V3 is corrected in both directions before V9 and V5 are checked, because
                    // both depend on it. A 0 becomes 1 when ZSCT is enabled but the CT is disabled
                    // or not scheme _3. A 1 becomes 0 when ZSCT is disabled and the CT is enabled
                    // with scheme _3. Every other combination keeps the stored value.
                    if (V3[bus][level].Value == 0 && mBusSectionList[bus].ZSCT_Enable.Value)
                    {
                        if (mBusSectionList[bus].CT_Scheme.Value != CtSchemeEnum._3 || !mBusSectionList[bus].CT_Enable.Value)
                        {
                            V3[bus][level].Reset(1, isResetEnable, errorList, resetList);
                        }
                    }
                    if (V3[bus][level].Value == 1 && !mBusSectionList[bus].ZSCT_Enable.Value && mBusSectionList[bus].CT_Scheme.Value == CtSchemeEnum._3 && mBusSectionList[bus].CT_Enable.Value)
                    {
                        V3[bus][level].Reset(0, isResetEnable, errorList, resetList);
                    }
                    if (V9[bus][level].Value == 1 && V3[bus][level].Value == 0)
                    {
                        // V3    0 V9
                        // False x 0
                        // True  0 0
                        // True  1 1
                        V9[bus][level].Reset(0, isResetEnable, errorList, resetList);
                    }
                    // A Protection_59N choice is kept only when VR59N's V0 and its level-0 V1
                    // entry for this bus are both set; IsEnabledV34 tests the same condition and
                    // adds a null check.
                    if (V34[bus][level].Value == Conformation50NEnum.Protection_59N && (!(mFileData.Protections.VR59N.V0.Value && mFileData.Protections.VR59N.V1[bus][0].Value)))
                    {
                        V34[bus][level].Reset(Conformation50NEnum.None, isResetEnable, errorList, resetList);
                    }

                    // Uses V3 after the corrections above. An out-of-range V5 is reset to the
                    // primary current itself; for example, a CT_Primary of 400 gives 400, which
                    // lies inside 0.1 to 10000.
                    double I0v = V3[bus][level].Value == 0 ? mBusSectionList[bus].CT_Primary.Value : mBusSectionList[bus].ZSCT_Primary.Value;
                    for (int group = 0; group < GroupCount; group++)
                    {
                        if (V5[bus][level][group].Value < V5[bus][level][group].ValueMin || V5[bus][level][group].Value > V5max(I0v))
                        {
                            V5[bus][level][group].Reset(I0v, isResetEnable, errorList, resetList);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Both version checks can apply, so a file older than 1.0.0 gets the V3 change and also
        /// the V34 reset. Unlike ValidateDependentVariables, the V3 rule here does not look at
        /// CT_Enable.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new Version(1, 0, 0))
            {
                for (int bus = 0; bus < BusCount; bus++)
                {
                    for (int level = 0; level < LevelCount; level++)
                    {
                        if (V3[bus][level].Value == 0 && mBusSectionList[bus].ZSCT_Enable.Value && mBusSectionList[bus].CT_Scheme.Value != CtSchemeEnum._3)
                        {
                            V3[bus][level].Value = 1;
                        }
                    }
                }
            }
            if (mFileData.Config.Version < new Version(1, 13, 0))
            {
                for (int bus = 0; bus < BusCount; bus++)
                {
                    for (int level = 0; level < LevelCount; level++)
                    {
                        V34[bus][level].Value = Conformation50NEnum.None;
                    }
                }
            }
        }
        /// <summary>
        /// Rpa1, Rpa3 and Rpa4 files look at bus 0 only; other files are enabled when bus 0 or bus
        /// 1 qualifies.
        /// </summary>
        public override bool IsEnabled()
        {
            if (mFileData.IsRpa1 || mFileData.IsRpa3 || mFileData.IsRpa4)
            {
                return IsEnabledLevel(0);
            }

            return IsEnabledLevel(0) || IsEnabledLevel(1);
        }
        /// <summary>
        /// Takes a bus index, and no level is involved.
        /// </summary>
        public bool IsEnabledLevel(int bus) => (mBusSectionList[bus].CT_Enable.Value && mBusSectionList[bus].CT_Scheme.Value == CtSchemeEnum._3) || mBusSectionList[bus].ZSCT_Enable.Value;
        /// <summary>
        /// Returns false when VR59N is null, without reading its members.
        /// </summary>
        public bool IsEnabledV34(int bus) => mFileData.Protections.VR59N != null && mFileData.Protections.VR59N.V0.Value && mFileData.Protections.VR59N.V1[bus][0].Value;
    }
}
