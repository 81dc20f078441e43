/*
 * Holds the per-bus, per-level and per-group settings of the P32Q protection for the Rpa automatic
 * type, and decides when that protection can be active. The constructor fills nested lists with
 * default parameters for every bus and level, then registers the Tis entries and runs the base
 * setup calls. Whether the protection is usable follows from each bus section's CT, BBVT and CLVT
 * flags and voltage schemes. The same checks drive ValidateDependentVariables and the Legacy
 * upgrade, which both re-check each level's voltage source selection against the voltage inputs
 * available on its bus.
 */
using VALMELIX.Helpers;

namespace VALMELIX.Configuration.Protection.Rpa
{
    public class R32Q : VariableGroup
    {
        /// <summary>
        /// V1, V2, V14 and V27 are indexed [bus][level]; the triple-nested fields are indexed
        /// [bus][level][group].
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>> V1 = new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>> V2 = new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>> V3 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamInt>>> V4 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamInt>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>> V5 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>> V7 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>> V9 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>> V11 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamEnum<VALMELIX.Configuration.VoltageSourceEnum>>> V14 = new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamEnum<VALMELIX.Configuration.VoltageSourceEnum>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>> V27 = new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>>();
        /// <summary>
        /// The base constructor runs first, so BusCount, LevelCount, GroupCount, mAppText and
        /// mFileData used below come from it.
        /// </summary>
        public R32Q(FileData fileData) : base(fileData, VALMELIX.Properties.Resources.R32Q, VALMELIX.Helpers.ProtectionEnum.P32Q, VALMELIX.Helpers.AutomaticTypeEnum.Rpa, VALMELIX.Helpers.Singleton.Instance.AppText.P32QShortText, true)
        {
            // Each field's per-bus list must be added here before the level loop, because the
            // level loop indexes V1[bus] and the others directly.
            for (int bus = 0; bus < BusCount; bus++)
            {
                V1.Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>());
                V2.Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>());
                V3.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>());
                V4.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamInt>>());
                V5.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>());
                V7.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>());
                V9.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>());
                V11.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>());
                V14.Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamEnum<VALMELIX.Configuration.VoltageSourceEnum>>());
                V27.Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>());
                for (int level = 0; level < LevelCount; level++)
                {
                    V1[bus].Add(new VALMELIX.Helpers.ParamBool(false, "") { Title = mAppText.ActiveLevelText });
                    V2[bus].Add(new VALMELIX.Helpers.ParamBool(false, "") { Title = mAppText.LatchText });
                    V3[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>());
                    V4[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamInt>());
                    V5[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>());
                    V7[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>());
                    V9[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>());
                    V11[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>());
                    // The default source's underlying value is 0 when this bus section has
                    // BBVT_Enable set and 1 otherwise, so buses without it start on the other
                    // source.
                    V14[bus].Add(new VALMELIX.Helpers.ParamEnum<VALMELIX.Configuration.VoltageSourceEnum>((VALMELIX.Configuration.VoltageSourceEnum)(mFileData.Settings.BusSectionList[bus].BBVT_Enable.Value ? 0 : 1), "") { Title = mAppText.SelectVtText });
                    // Only the triple-nested fields get one entry per group; with GroupCount 2,
                    // V3[bus][level] holds two entries.
                    for (int group = 0; group < GroupCount; group++)
                    {
                        V3[bus][level].Add(new VALMELIX.Helpers.ParamDouble(3.0, 0.0, 100.0, VALMELIX.Helpers.UnitEnum.Percent, 0.1, 0.0, ""));
                        V4[bus][level].Add(new VALMELIX.Helpers.ParamInt(0, 0, 1, VALMELIX.Helpers.UnitEnum.None, 1, 0, ""));
                        V5[bus][level].Add(new VALMELIX.Helpers.ParamDouble(400.0, 0.0, 50000.0, VALMELIX.Helpers.UnitEnum.ReactivePower, 0.1, 0.0, ""));
                        V7[bus][level].Add(new VALMELIX.Helpers.ParamDouble(50.0, 0.0, 100000.0, VALMELIX.Helpers.UnitEnum.Time, 1.0, 0.0, ""));
                        V9[bus][level].Add(new VALMELIX.Helpers.ParamDouble(0.935, 0.8, 1.0, VALMELIX.Helpers.UnitEnum.None, 0.001, 0.0, "") { Title = mAppText.ReturnCoefficientText });
                        V11[bus][level].Add(new VALMELIX.Helpers.ParamDouble(0.0, 0.0, 10000.0, VALMELIX.Helpers.UnitEnum.Time, 1.0, 0.0, "") { Title = mAppText.TimeOfReturnText });
                    }
                    // V27 is added once per level, after the group loop, so it stays at
                    // [bus][level] like V1 and V2 and starts as true.
                    V27[bus].Add(new VALMELIX.Helpers.ParamBool(true, "") { Title = mAppText.EmergencySwitchOffText });
                }
            }
            // Runs only after every list is fully built; the override below registers the Tis
            // entries before InitTisTree is called.
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }
        protected override void SetSupportedCulture()
        {
            // The two common entries sit at bus 0 and level 0 and are shown only through
            // IsEnableTisCommon, unlike the per-level entries below, which pass a null predicate.
            AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 0, 0, 4, IsEnableTisCommon, false, false, false);
            AddTis(string.Format(mAppText.TisNameBlockByCTS, TisName), 0, 0, 58, IsEnableTisCommon, false, false, false);
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    // Bus and level are registered one-based: bus 0, level 1 becomes 1, 2. Each
                    // bus and level adds six entries, so 2 buses with 2 levels give 2 + 6 × 4 = 26
                    // entries in all.
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), bus + 1, level + 1, 113, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), bus + 1, level + 1, 1, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), bus + 1, level + 1, 2, null, false, false, false);
                    // Start and Trip are the only entries that pass true for the two flags after
                    // the predicate.
                    AddTis(string.Format(mAppText.TisNameStart, TisName), bus + 1, level + 1, 3, null, true, true, false);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), bus + 1, level + 1, 4, null, true, true, false);
                    AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), bus + 1, level + 1, 27, null, false, false, false);
                }
            }
        }
        /// <summary>
        /// Ignores bus and level, so both common entries follow V0 alone.
        /// </summary>
        public bool IsEnableTisCommon(int bus, int level)
        {
            return V0.Value;
        }
        public override void ValidateDependentVariables(bool isResetEnable, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.String, System.String>> errorList, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.String, System.String>> resetList)
        {
            // V0 is cleared only when it is set and no bus qualifies under IsEnabled; if V0 is
            // already false, nothing is reset.
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList, null, null);
            }
            // Every bus and level is checked, whether or not V0 is set.
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    // The selected source of each level is checked against which voltage inputs
                    // currently qualify on that bus; any reset goes into the two lists passed in.
                    ValidateVoltageSource(V14[bus][level], IsEnabledLevelByBBVT(bus), IsEnabledLevelByCLVT(bus), isResetEnable, errorList, resetList);
                }
            }
        }
        public override bool IsEnabled()
        {
            // For Rpa1 and Rpa3 only bus 0 counts. Every other type also reads bus 1, which needs
            // a second entry in mBusSectionList.
            if (mFileData.IsRpa1 || mFileData.IsRpa3)
            {
                return IsEnabledLevel(0);
            }
            return IsEnabledLevel(0) || IsEnabledLevel(1);
        }
        /// <summary>
        /// Takes a bus index, not a level; every level of a bus shares the same result.
        /// </summary>
        public bool IsEnabledLevel(int bus)
        {
            // Example: CT_Enable true, BBVT_Enable true with a scheme other than _Ul, and
            // CLVT_Enable false gives true; with CT_Enable false it is false whatever the voltage
            // inputs are.
            return mBusSectionList[bus].CT_Enable.Value && (IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus));
        }
        public bool IsEnabledLevelByBBVT(int bus)
        {
            // An enabled BBVT whose scheme is _Ul does not count as available.
            return mBusSectionList[bus].BBVT_Enable.Value && mBusSectionList[bus].BBVT_Scheme.Value != VoltageSchemeEnum._Ul;
        }
        /// <summary>
        /// CLVT follows the same rule as BBVT, with its own enable flag and scheme.
        /// </summary>
        public bool IsEnabledLevelByCLVT(int bus)
        {
            return mBusSectionList[bus].CLVT_Enable.Value && mBusSectionList[bus].CLVT_Scheme.Value != VoltageSchemeEnum._Ul;
        }
        public override void Legacy(IniParser.Model.IniData iniData, IniParser.Model.SectionData sectionData, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.String, System.String>> errorList)
        {
            // Runs only for configurations saved with an older version; current files are left as
            // loaded.
            if (mFileData.Config.Version < Constants.CurrentConfigVersion)
            {
                for (int bus = 0; bus < BusCount; bus++)
                {
                    for (int level = 0; level < LevelCount; level++)
                    {
                        // Unlike ValidateDependentVariables, this always allows resets and passes
                        // no reset list, so only errorList collects what changed.
                        ValidateVoltageSource(V14[bus][level], IsEnabledLevelByBBVT(bus), IsEnabledLevelByCLVT(bus), true, errorList, null);
                    }
                }
            }
        }
    }
}
