/*
 * Holds one protection function's settings as lists indexed by bus and level, plus a third group
 * index for the number-valued ones, all filled with fixed defaults in the constructor. Once the
 * lists exist, the constructor registers output entries through AddTis; their enable callbacks
 * read V0 and V22. Availability comes from each bus section's CT and VT flags: IsEnabled asks
 * IsEnabledLevel for each bus, which combines the BBVT and CLVT checks. ValidateDependentVariables
 * and Legacy both reuse those checks to validate the per-level V30 choice against the voltage
 * sources a bus offers.
 */
using VALMELIX.Helpers;

namespace VALMELIX.Configuration.Protection.Rpa
{
    /// <summary>
    /// The base VariableGroup receives the resource, protection kind, automatic type and short
    /// text, and supplies the BusCount, LevelCount and GroupCount that size every list below.
    /// </summary>
    public class R21 : VariableGroup
    {
        /// <summary>
        /// IsEnableTisPhase reads this value, and only the value 1 makes that callback return true.
        /// </summary>
        public VALMELIX.Helpers.ParamInt V22;
        /// <summary>
        /// Two-level lists are indexed [bus][level], and every ParamBool and ParamEnum list in this
        /// class has that shape.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>> V1 = new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>> V2 = new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>>();
        /// <summary>
        /// Three-level lists are indexed [bus][level][group] and hold one ParamDouble per group.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>> V3 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>> V5 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>> V7 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>> V9 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>> V11 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>> V12 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>> V13 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>> V14 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>> V17 = new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>> V18 = new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>> V19 = new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>> V20 = new System.Collections.Generic.List<System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>> V27 = new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>>();
        public System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamEnum<VALMELIX.Configuration.VoltageSourceEnum>>> V30 = new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamEnum<VALMELIX.Configuration.VoltageSourceEnum>>>();
        /// <summary>
        /// Builds each list bus by bus, so an index such as V3[bus] exists before its inner lists
        /// are filled. With 2 buses, 3 levels and 4 groups, V3 ends with 2 × 3 × 4 = 24 ParamDouble
        /// cells, and each two-level list ends with 6 cells.
        /// </summary>
        public R21(FileData fileData) : base(fileData, VALMELIX.Properties.Resources.R21, VALMELIX.Helpers.ProtectionEnum.P21, VALMELIX.Helpers.AutomaticTypeEnum.Rpa, VALMELIX.Helpers.Singleton.Instance.AppText.P21ShortText, true)
        {
            // V22 is assigned before SetSupportedCulture registers IsEnableTisPhase, which reads
            // it.
            V22 = new VALMELIX.Helpers.ParamInt(0, 0, 1, VALMELIX.Helpers.UnitEnum.None, 1, 0, "");
            for (int bus = 0; bus < BusCount; bus++)
            {
                // Each outer list gains exactly one entry in this iteration, so the index bus used
                // below always points at the entry just added.
                V1.Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>());
                V2.Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>());
                V27.Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>());
                V17.Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>());
                V18.Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>());
                V19.Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamBool>());
                V30.Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamEnum<VALMELIX.Configuration.VoltageSourceEnum>>());
                V3.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>());
                V5.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>());
                V7.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>());
                V9.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>());
                V11.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>());
                V12.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>());
                V13.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>());
                V14.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>());
                V20.Add(new System.Collections.Generic.List<System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>>());
                for (int level = 0; level < LevelCount; level++)
                {
                    // Only V1, V2 and V30 receive a Title. The other cells keep empty text.
                    V1[bus].Add(new VALMELIX.Helpers.ParamBool(false, "") { Title = mAppText.ActiveLevelText });
                    V2[bus].Add(new VALMELIX.Helpers.ParamBool(false, "") { Title = mAppText.LatchText });
                    V27[bus].Add(new VALMELIX.Helpers.ParamBool(true, ""));
                    V17[bus].Add(new VALMELIX.Helpers.ParamBool(true, ""));
                    // V18 starts true only at level 0.
                    V18[bus].Add(level == 0 ? new VALMELIX.Helpers.ParamBool(true, "") : new VALMELIX.Helpers.ParamBool(false, ""));
                    // V19 starts false at levels 0 and 1 and true from level 2 on. With LevelCount
                    // 4 this gives false, false, true, true.
                    V19[bus].Add(level == 0 || level == 1 ? new VALMELIX.Helpers.ParamBool(false, "") : new VALMELIX.Helpers.ParamBool(true, ""));
                    // The starting value follows this bus section's BBVT_Enable in the file
                    // settings. True casts 0 into VoltageSourceEnum and false casts 1, so every
                    // level of one bus starts on the same source.
                    V30[bus].Add(new VALMELIX.Helpers.ParamEnum<VALMELIX.Configuration.VoltageSourceEnum>((VALMELIX.Configuration.VoltageSourceEnum)(mFileData.Settings.BusSectionList[bus].BBVT_Enable.Value ? 0 : 1), "") { Title = mAppText.SelectVtText });
                    V3[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>());
                    V5[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>());
                    V7[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>());
                    V9[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>());
                    V11[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>());
                    V12[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>());
                    V13[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>());
                    V14[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>());
                    V20[bus].Add(new System.Collections.Generic.List<VALMELIX.Helpers.ParamDouble>());
                    for (int group = 0; group < GroupCount; group++)
                    {
                        // Every group of every level receives identical constructor arguments, so
                        // cells differ only by their bus, level and group position.
                        V3[bus][level].Add(new VALMELIX.Helpers.ParamDouble(70.0, 0.0, 10000.0, VALMELIX.Helpers.UnitEnum.Resistance, 0.001, 0.0, ""));
                        V5[bus][level].Add(new VALMELIX.Helpers.ParamDouble(70.0, 0.0, 10000.0, VALMELIX.Helpers.UnitEnum.Resistance, 0.001, 0.0, ""));
                        V7[bus][level].Add(new VALMELIX.Helpers.ParamDouble(50.0, 0.0, 100000.0, VALMELIX.Helpers.UnitEnum.Time, 1.0, 0.0, ""));
                        V9[bus][level].Add(new VALMELIX.Helpers.ParamDouble(70.0, 45.0, 89.0, VALMELIX.Helpers.UnitEnum.Degree, 1.0, 0.0, ""));
                        V11[bus][level].Add(new VALMELIX.Helpers.ParamDouble(-15.0, -89.0, 89.0, VALMELIX.Helpers.UnitEnum.Degree, 1.0, 0.0, ""));
                        V12[bus][level].Add(new VALMELIX.Helpers.ParamDouble(105.0, 91.0, 179.0, VALMELIX.Helpers.UnitEnum.Degree, 1.0, 0.0, ""));
                        V13[bus][level].Add(new VALMELIX.Helpers.ParamDouble(-15.0, -45.0, 0.0, VALMELIX.Helpers.UnitEnum.Degree, 1.0, 0.0, ""));
                        V14[bus][level].Add(new VALMELIX.Helpers.ParamDouble(45.0, 0.0, 89.0, VALMELIX.Helpers.UnitEnum.Degree, 1.0, 0.0, ""));
                        V20[bus][level].Add(new VALMELIX.Helpers.ParamDouble(50.0, 0.0, 100000.0, VALMELIX.Helpers.UnitEnum.Resistance, 0.001, 0.0, ""));
                    }
                }
            }
            // These three calls come last, once V22 is set and every list holds one entry per bus
            // and level.
            SetSupportedCulture();
            InitVariables();
            InitTisTree();
        }
        /// <summary>
        /// Registers two entries once for the whole function, passing bus and level 0. It then
        /// registers fifteen entries for each bus and level, passing 1-based positions, so bus
        /// index 0 with level index 1 is passed as 1, 2. With 2 buses and 3 levels that makes 2 +
        /// 15 × 6 = 92 entries.
        /// </summary>
        protected override void SetSupportedCulture()
        {
            // Both common entries use IsEnableTisCommon, so their callback result depends on V0
            // alone.
            AddTis(string.Format(mAppText.TisNameOperationForOpenCB, TisName), 0, 0, 4, IsEnableTisCommon, false, false, false);
            AddTis(string.Format(mAppText.TisNameBlockByCTS, TisName), 0, 0, 58, IsEnableTisCommon, false, false, false);
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    // Entries passed a null callback get no V0 or V22 condition from this class.
                    AddTis(string.Format(mAppText.TisNameBlockByLE, TisName), bus + 1, level + 1, 113, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName), bus + 1, level + 1, 1, null, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName), bus + 1, level + 1, 2, null, false, false, false);
                    // Only the start and trip entries here pass true as the first of the three
                    // trailing flags.
                    AddTis(string.Format(mAppText.TisNameStart, TisName), bus + 1, level + 1, 3, null, true, true, false);
                    AddTis(string.Format(mAppText.TisNameTrip, TisName), bus + 1, level + 1, 4, null, true, true, false);
                    // Phase-pair entries append AB, BC or CA to TisName and use IsEnableTisPhase,
                    // so they need V0 set and V22 equal to 1.
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " AB"), bus + 1, level + 1, 7, IsEnableTisPhase, false, true, false);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " BC"), bus + 1, level + 1, 8, IsEnableTisPhase, false, true, false);
                    AddTis(string.Format(mAppText.TisNameTripNoLatch, TisName + " CA"), bus + 1, level + 1, 9, IsEnableTisPhase, false, true, false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " AB"), bus + 1, level + 1, 10, IsEnableTisPhase, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " BC"), bus + 1, level + 1, 11, IsEnableTisPhase, false, false, false);
                    AddTis(string.Format(mAppText.TisNameTripLatch, TisName + " CA"), bus + 1, level + 1, 12, IsEnableTisPhase, false, false, false);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " AB"), bus + 1, level + 1, 13, IsEnableTisPhase, false, true, false);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " BC"), bus + 1, level + 1, 14, IsEnableTisPhase, false, true, false);
                    AddTis(string.Format(mAppText.TisNameStart, TisName + " CA"), bus + 1, level + 1, 15, IsEnableTisPhase, false, true, false);
                    AddTis(string.Format(mAppText.TisNameBlockByVTS, TisName), bus + 1, level + 1, 27, null, false, false, false);
                }
            }
        }
        /// <summary>
        /// Gives the same result for every bus and level, because it depends on V0 alone. Its
        /// signature matches the callback shape handed to AddTis.
        /// </summary>
        public bool IsEnableTisCommon(int bus, int level)
        {
            return V0.Value;
        }
        /// <summary>
        /// Returns true only when V0 is set and V22 equals exactly 1. Any other V22 value, such as
        /// 0, makes it return false.
        /// </summary>
        public bool IsEnableTisPhase(int bus, int level)
        {
            return V0.Value && V22.Value == 1;
        }
        /// <summary>
        /// First turns V0 off through Reset when V0 is on but no bus can run the function. It then
        /// checks V30 at every bus and level, whatever V0 holds. isResetEnable, errorList and
        /// resetList pass unchanged into both steps.
        /// </summary>
        public override void ValidateDependentVariables(bool isResetEnable, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.String, System.String>> errorList, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.String, System.String>> resetList)
        {
            // For example, if V0 is set while every bus has CT_Enable false, IsEnabled returns
            // false and V0 is reset to false.
            if (V0.Value && !IsEnabled())
            {
                V0.Reset(false, isResetEnable, errorList, resetList, null, null);
            }
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    // The two flags tell ValidateVoltageSource which sources this bus currently
                    // offers. They are recomputed for each level even though they depend only on
                    // the bus.
                    ValidateVoltageSource(V30[bus][level], IsEnabledLevelByBBVT(bus), IsEnabledLevelByCLVT(bus), isResetEnable, errorList, resetList);
                }
            }
        }
        /// <summary>
        /// Returns at the first bus that qualifies. With BusCount 0 the loop never runs and the
        /// result is false.
        /// </summary>
        public override bool IsEnabled()
        {
            for (int bus = 0; bus < BusCount; bus++)
            {
                if (IsEnabledLevel(bus))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Needs the bus's CT enabled plus at least one usable VT. For instance, CT on, BBVT off,
        /// and CLVT on with a scheme other than _Ul gives true.
        /// </summary>
        public bool IsEnabledLevel(int bus)
        {
            return mBusSectionList[bus].CT_Enable.Value && (IsEnabledLevelByBBVT(bus) || IsEnabledLevelByCLVT(bus));
        }
        /// <summary>
        /// A busbar VT counts only when it is enabled and its scheme is not _Ul.
        /// IsEnabledLevelByCLVT below applies the same rule to the CLVT fields.
        /// </summary>
        public bool IsEnabledLevelByBBVT(int bus)
        {
            return mBusSectionList[bus].BBVT_Enable.Value && mBusSectionList[bus].BBVT_Scheme.Value != VoltageSchemeEnum._Ul;
        }
        public bool IsEnabledLevelByCLVT(int bus)
        {
            return mBusSectionList[bus].CLVT_Enable.Value && mBusSectionList[bus].CLVT_Scheme.Value != VoltageSchemeEnum._Ul;
        }
        /// <summary>
        /// Runs the V30 check only for files whose configuration version is below the one compared
        /// here. Reset is forced on and resetList is passed as null.
        /// </summary>
        public override void Legacy(IniParser.Model.IniData iniData, IniParser.Model.SectionData sectionData, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<System.String, System.String>> errorList)
        {
            if (mFileData.Config.Version < new System.Version(1, 0, 0))
            {
                for (int bus = 0; bus < BusCount; bus++)
                {
                    for (int level = 0; level < LevelCount; level++)
                    {
                        // This is the same per-level check as in ValidateDependentVariables, but
                        // without the step that resets V0.
                        ValidateVoltageSource(V30[bus][level], IsEnabledLevelByBBVT(bus), IsEnabledLevelByCLVT(bus), true, errorList, null);
                    }
                }
            }
        }
    }
}
