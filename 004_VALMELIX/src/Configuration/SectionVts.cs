/*
 * Builds a grid of parameters for each bus and level, with defaults and print visibility chosen
 * from the device-type flags in `mFileData`. `IsEnabled` reports whether any bus section has a VT
 * enabled. `ValidateDependentVariables` resets flags whose required VT settings or discrete inputs
 * are missing. `Legacy` upgrades settings loaded from older configuration versions in three
 * cumulative stages. Every stage reads and writes the same `[bus][level]` cells that the
 * constructor creates, so the constructor must have run first.
 */
using VALMELIX.Helpers;
using VALMELIX.Properties;

using System;
using System.Collections.Generic;
using System.Linq;

namespace VALMELIX.Configuration
{
    public class SectionVts : VariableGroup
    {
        public          ParamBool                               V13;
        /// <summary>
        /// Each `List&lt;List&lt;…&gt;&gt;` field is indexed `[bus][level]`. The constructor fills
        /// `BusCount` outer lists, each holding `LevelCount` items, so every index below those
        /// counts is valid once construction ends.
        /// </summary>
        public          List<List<ParamBool>>                   V1  = new List<List<ParamBool>>();
        public          List<List<ParamDouble>>                 V2  = new List<List<ParamDouble>>();
        public          List<List<ParamDouble>>                 V3  = new List<List<ParamDouble>>();
        public          List<List<ParamBool>>                   V5  = new List<List<ParamBool>>();
        public          List<List<ParamDouble>>                 V6  = new List<List<ParamDouble>>();
        public          List<List<ParamDouble>>                 V7  = new List<List<ParamDouble>>();
        public          List<List<ParamBool>>                   V9  = new List<List<ParamBool>>();
        public          List<List<ParamDouble>>                 V10 = new List<List<ParamDouble>>();
        public          List<List<ParamDouble>>                 V11 = new List<List<ParamDouble>>();
        public          List<List<ParamBool>>                   V14 = new List<List<ParamBool>>();
        public          List<List<ParamBool>>                   V15 = new List<List<ParamBool>>();
        public          List<List<ParamBool>>                   V16 = new List<List<ParamBool>>();
        public          List<List<ParamBool>>                   V18 = new List<List<ParamBool>>();
        public          List<List<ParamInt>>                    V20 = new List<List<ParamInt>>();
        public          List<List<ParamInt>>                    V21 = new List<List<ParamInt>>();
        public          List<List<ParamInt>>                    V22 = new List<List<ParamInt>>();
        public          List<List<ParamDouble>>                 V24 = new List<List<ParamDouble>>();
        public          List<List<ParamDouble>>                 V26 = new List<List<ParamDouble>>();
        public          List<List<ParamDouble>>                 V28 = new List<List<ParamDouble>>();
        public          List<List<ParamDouble>>                 V30 = new List<List<ParamDouble>>();
        public          List<List<ParamDouble>>                 V32 = new List<List<ParamDouble>>();
        public          List<List<ParamInt>>                    V34 = new List<List<ParamInt>>();
        public          ParamInt                                V35;

        public SectionVts(FileData fileData) : base(fileData, Resources.RVTS, ProtectionEnum.PVTS, AutomaticTypeEnum.Common, "VTS", false)
        {
            Caption     = mAppText.CtVtSupervisionText;
            // True for RPA2, FABT or ABT devices. It is the default for `V0` and a precondition
            // for `V13`.
            bool isRpa2 = mFileData.IsRpa2 || mFileData.IsFabt || mFileData.IsAbt;

            V0 = new ParamBool(isRpa2)
                 {
                     Title = mAppText.VTSText
                 };
            // Defaults to 1 on FABT or ABT devices and 0 otherwise, with a range of 0 to 1.
            V35 = new ParamInt((mFileData.IsFabt || mFileData.IsAbt) ? 1 : 0, 0, 1, Helpers.UnitEnum.None, 1, 0);

            for( var bus = 0; bus < BusCount; bus++ )
            {
                V1.Add( new List<ParamBool>() );
                V2.Add( new List<ParamDouble>() );
                V3.Add( new List<ParamDouble>() );
                V5.Add( new List<ParamBool>() );
                V6.Add( new List<ParamDouble>() );
                V7.Add( new List<ParamDouble>() );
                V9.Add( new List<ParamBool>() );
                V10.Add( new List<ParamDouble>() );
                V11.Add( new List<ParamDouble>() );
                V14.Add( new List<ParamBool>() );
                V15.Add( new List<ParamBool>() );
                V16.Add( new List<ParamBool>() );
                V18.Add( new List<ParamBool>() );
                V20.Add( new List<ParamInt>() );
                V21.Add( new List<ParamInt>() );
                V22.Add( new List<ParamInt>() );
                V24.Add( new List<ParamDouble>() );
                V26.Add( new List<ParamDouble>() );
                V28.Add( new List<ParamDouble>() );
                V30.Add( new List<ParamDouble>() );
                V32.Add( new List<ParamDouble>() );
                V34.Add( new List<ParamInt>() );

                for( var level = 0; level < LevelCount; level++ )
                {
                    // False only for bus 1, level 0 on a FABT1 device. For example, with FABT1,
                    // bus 1 and level 0 the result is `!true || (false || false)`, which is false.
                    // That cell is still created but hidden from print, and both validation and
                    // `Legacy` skip it.
                    var isBasic  = !mFileData.IsFabt1 || (bus != 1 || level != 0);
                    var isVtX    = isBasic && (mFileData.IsRpa);
                    var isVtX47F = isBasic && (mFileData.IsRpa || mFileData.IsFabt);
                    var isVtXLv4 = isBasic && (mFileData.IsFabt || mFileData.IsAbt);
                    // `&&` binds tighter than `||`, so this reads as: (level 0, BBVT enabled, BBVT
                    // type neither CC_RR_IPM nor CR_IPM) or (level 1, the same tests on CLVT), all
                    // gated by the RPA2/FABT/ABT check. For example, an ABT device at level 1 with
                    // CLVT enabled and type CR_IPM gives false.
                    var isEnable = (mFileData.IsRpa2 || mFileData.IsFabt || mFileData.IsAbt) && (level == 0 && mFileData.Settings.BusSectionList[bus].BBVT_Enable.Value && mFileData.Settings.BusSectionList[bus].BBVT_Type.Value != VtTypeEnum.CC_RR_IPM && mFileData.Settings.BusSectionList[bus].BBVT_Type.Value != VtTypeEnum.CR_IPM || level == 1 && mFileData.Settings.BusSectionList[bus].CLVT_Enable.Value && mFileData.Settings.BusSectionList[bus].CLVT_Type.Value != VtTypeEnum.CC_RR_IPM && mFileData.Settings.BusSectionList[bus].CLVT_Type.Value != VtTypeEnum.CR_IPM );

                    // Titles use the one-based bus number plus the BB or CL suffix for the level,
                    // for example "U2 2" followed by the CL text for bus 1, level 1.
                    V1[bus].Add( new ParamBool( false ) { IsPrint = isBasic, Title = $"U2 {bus + 1}{(level == 0 ? mAppText.BBText : mAppText.CLText)}" } );
                    V2[bus].Add( new ParamDouble( 15, 15, 60, UnitEnum.Percent, 1, 0 ) { IsPrint = isBasic } );
                    // The default time is 6000 on FABT or ABT devices and 1000 otherwise, within a
                    // range of 0 to 300000.
                    V3[bus].Add( new ParamDouble( (mFileData.IsFabt || mFileData.IsAbt) ? 6000 : 1000, 0, 300000, UnitEnum.Time, 1, 0 ) { IsPrint = isBasic } );

                    V5[bus].Add( new ParamBool( false ) { IsPrint = isVtX, Title = $"Δ3U0 {bus + 1}{(level == 0 ? mAppText.BBText : mAppText.CLText)}" } );
                    V6[bus].Add( new ParamDouble( 10, 2, 200, UnitEnum.Percent, 1, 0 ) { IsPrint = isVtX } );
                    V7[bus].Add( new ParamDouble( (mFileData.IsFabt || mFileData.IsAbt) ? 6000 : 1000, 0, 300000, UnitEnum.Time, 1, 0 ) { IsPrint = isVtX } );

                    V9[bus].Add( new ParamBool( false ) { IsPrint = isVtX } );
                    V10[bus].Add( new ParamDouble( 10, 10, 500, UnitEnum.Percent, 1, 0 ) { IsPrint = isVtX } );
                    V11[bus].Add( new ParamDouble( 1000, 0, 300000, UnitEnum.Time, 1, 0 ) { IsPrint = isVtX } );

                    V14[bus].Add( new ParamBool( false ) { IsPrint = isBasic, Title = mAppText.BlockContactNCText } );
                    // This is the only flag whose default depends on the bus VT settings. Through
                    // `isEnable` it starts true only where the matching VT is enabled with a
                    // non-IPM type.
                    V15[bus].Add( new ParamBool( isEnable ) { IsPrint = isBasic, Title = mAppText.BlockContactNOText } );
                    // Never printed, whatever the device type.
                    V16[bus].Add( new ParamBool( false ) { IsPrint = false } );
                    V18[bus].Add( new ParamBool( false ) { IsPrint = isBasic, Title = mAppText.FuseText } );
                    V20[bus].Add( new ParamInt( 1, 0, 1, UnitEnum.None, 1, 0 ) { IsPrint = isVtX } );
                    V21[bus].Add( new ParamInt( 1, 0, 1, UnitEnum.None, 1, 0 ) { IsPrint = isVtX47F } );
                    V22[bus].Add( new ParamInt( 0, 0, 1, UnitEnum.None, 1, 0 ) { IsPrint = isVtX } );
                    V24[bus].Add( new ParamDouble( 0, 0, 300000, UnitEnum.Time, 1, 0 ) { IsPrint = isBasic } );
                    V26[bus].Add( new ParamDouble( 1000, 0, 300000, UnitEnum.Time, 1, 0 ) { IsPrint = isBasic } );
                    V28[bus].Add( new ParamDouble( 0, 0, 300000, UnitEnum.Time, 1, 0 ) { IsPrint = isBasic } );
                    V30[bus].Add( new ParamDouble( 0, 0, 300000, UnitEnum.Time, 1, 0 ) { IsPrint = isBasic } );
                    V32[bus].Add( new ParamDouble( 100, 0, 300000, UnitEnum.Time, 1, 0 ) { IsPrint = isBasic } );
                    V34[bus].Add( new ParamInt( 1, 0, 1, UnitEnum.None, 1, 0 ) { IsPrint = isVtXLv4 } );
                }
            }

            // Must run after the loop, because it reads the `V15` values just created. It is true
            // when `isRpa2` holds and some bus has `V15` set at level 0 or level 1; only those two
            // levels of each bus are checked.
            V13 = new ParamBool( isRpa2 && V15.Count( g => g[0].Value || g[1].Value ) > 0 );

            // Called last, once every parameter field exists.
            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// Returns true at the first bus section with BBVT or CLVT enabled, and false when none is
        /// enabled or the list is empty.
        /// </summary>
        public override bool IsEnabled()
        {
            foreach( var busSection in mFileData.Settings.BusSectionList )
            {
                if( busSection.BBVT_Enable.Value || busSection.CLVT_Enable.Value )
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Each failing check calls `Reset`, passing `isResetEnable` and both lists through, so the
        /// consequences of resetting are left to `Reset`.
        /// </summary>
        public override void ValidateDependentVariables(bool isResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // `V0` cannot stay set while no bus section has any VT enabled.
            if( V0.Value && !IsEnabled() )
                V0.Reset(false, isResetEnable, errorList, resetList);
            for (int bus = 0; bus < BusCount; bus++)
            {
                for (int level = 0; level < LevelCount; level++)
                {
                    // Skips the same hidden FABT1 cell that the constructor marks as not basic.
                    if ((mFileData.IsFabt1 && bus == 1 && level == 0))
                        continue;
                    // Level 0 maps to the BBVT source and level 1 to CLVT. Every per-cell lookup
                    // below depends on this mapping.
                    VoltageSourceEnum vs = level == 0 ? VoltageSourceEnum.BBVT : VoltageSourceEnum.CLVT;
                    bool vt_enable = mFileData.Settings.GetVT_Enable(bus, vs);
                    VoltageSchemeEnum vt_sch = mFileData.Settings.GetVT_Scheme(bus, vs);
                    VoltageV0Enum vt_v0 = mFileData.Settings.GetVT_V0Measurement(bus, vs);
                    // `V1` needs the VT enabled and a scheme other than `_Ul`.
                    if (V1[bus][level].Value && (!vt_enable || vt_sch == VoltageSchemeEnum._Ul))
                        V1[bus][level].Reset(false, isResetEnable, errorList, resetList);
                    // `V5` needs the VT enabled, the `_3Uph` scheme and `Meas3` measurement.
                    // Failing any one of these resets it.
                    if (V5[bus][level].Value && (!vt_enable || (vt_sch != VoltageSchemeEnum._3Uph || vt_v0 != VoltageV0Enum.Meas3)))
                        V5[bus][level].Reset(false, isResetEnable, errorList, resetList);
                    // `V14` also needs a discrete input whose `LogicInputCode` equals the code
                    // `Get_RDI_VT_MCB_OPEN_XX` returns for this bus and level. `V15` makes the
                    // same check with the CLOSED code.
                    if (V14[bus][level].Value && (!vt_enable || !mFileData.DiscreteIn.ItemList.Exists(g => g.LogicInputCode == mFileData.DiscreteIn.Get_RDI_VT_MCB_OPEN_XX(bus, level))))
                        V14[bus][level].Reset(false, isResetEnable, errorList, resetList);
                    if (V15[bus][level].Value && (!vt_enable || !mFileData.DiscreteIn.ItemList.Exists(g => g.LogicInputCode == mFileData.DiscreteIn.Get_RDI_VT_MCB_CLOSED_XX(bus, level))))
                        V15[bus][level].Reset(false, isResetEnable, errorList, resetList);
                    // Unlike the flags above, `V18` ignores the VT enable and depends only on a
                    // matching fuse-fail input existing.
                    if (V18[bus][level].Value && !mFileData.DiscreteIn.ItemList.Exists(g => g.LogicInputCode == mFileData.DiscreteIn.Get_RDI_FUSE_FAIL_XX(bus, level)))
                        V18[bus][level].Reset(false, isResetEnable, errorList, resetList);
                }
            }
        }

        /// <summary>
        /// The version blocks are independent `if` statements, so a file older than 1.0.0 passes
        /// through all three in order, and later blocks see the values earlier ones wrote.
        /// </summary>
        public override void Legacy(IniParser.Model.IniData iniData, IniParser.Model.SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            var busSections = mFileData.Settings.BusSectionList;
            if (mFileData.Config.Version < new Version(1, 0, 0))
            {
                if (mFileData.IsRpa)
                {
                    // RPA files store these values in a separate "TN" section, and only cell
                    // `[0][0]` is read from it. The `sectionData` argument is not used on this
                    // path.
                    var tnSection = iniData.Sections.GetSectionData("TN");
                    V0.Read(tnSection, errorList, "TN_1_0");
                    V1[0][0].Read(tnSection, errorList, "TN_1_1");
                    V3[0][0].Read(tnSection, errorList, "TN_1_3");
                    V9[0][0].Read(tnSection, errorList, "TN_1_9");
                    V11[0][0].Read(tnSection, errorList, "TN_1_11");
                    V13.Read(tnSection, errorList, "TN_1_13");
                    V14[0][0].Read(tnSection, errorList, "TN_1_14");
                    V15[0][0].Read(tnSection, errorList, "TN_1_15");
                    V16[0][0].Read(tnSection, errorList, "TN_1_16");
                    V18[0][0].Read(tnSection, errorList, "TN_1_18");
                    V20[0][0].Read(tnSection, errorList, "TN_1_20");
                    V21[0][0].Read(tnSection, errorList, "TN_1_21");
                    V22[0][0].Read(tnSection, errorList, "TN_1_22");
                }
                else
                {
                    // Other device types read only `V0`, `V13` and `V35` from this section, with
                    // keys prefixed by `AnsiCode`.
                    V0.Read(sectionData, errorList, $"{AnsiCode}_0_1_0");
                    V13.Read(sectionData, errorList, $"{AnsiCode}_0_1_13");
                    V35.Read(sectionData, errorList, $"{AnsiCode}_0_1_35");
                }
                for( var bus = 0; bus < BusCount; bus++ )
                {
                    for( var level = 0; level < LevelCount; level++ )
                    {
                        if( mFileData.IsRpa )
                        {
                            // Per-cell values are copied from other protections' `[0][0]` cells,
                            // so every bus and level receives the same source value.
                            V2[bus][level].Value = mFileData.Protections.VR47.V5[0][0].Value;
                            V6[bus][level].Value = mFileData.Protections.VR59N.V5[0][0].Value;
                            V7[bus][level].Value = mFileData.Protections.VR59N.V7[0][0].Value;
                            V10[bus][level].Value = mFileData.Protections.VR46.V5[0][0].Value;
                            // All five time parameters are forced to 5 in every RPA cell.
                            V24[bus][level].Value = 5; V26[bus][level].Value = 5; V28[bus][level].Value = 5; V30[bus][level].Value = 5; V32[bus][level].Value = 5;
                            if (level == 0)
                            {
                                // Takes the BBVT settings from bus section 0 for every bus, not
                                // from the bus being filled.
                                V5[bus][level].Value = busSections[0].BBVT_Enable.Value && busSections[0].BBVT_Scheme.Value == VoltageSchemeEnum._3Uph && busSections[0].BBVT_V0Measurement.Value == VoltageV0Enum.Meas3 && mFileData.Protections.VR59N.V0.Value;
                            }
                            else
                            {
                                // Level 1 cells copy several values from `[0][0]`, which depends
                                // on the TN reads above having already filled that cell. On RPA,
                                // level 0 cells on buses other than 0 keep their other values
                                // unchanged.
                                V1[bus][level].Value = false;
                                V3[bus][level].Value = V3[0][0].Value;
                                V5[bus][level].Value = false;
                                V9[bus][level].Value = false;
                                V11[bus][level].Value = V11[0][0].Value;
                                V14[bus][level].Value = false;
                                V15[bus][level].Value = false;
                                V16[bus][level].Value = false;
                                V18[bus][level].Value = false;
                                V20[bus][level].Value = V20[0][0].Value;
                                V21[bus][level].Value = V21[0][0].Value;
                                V22[bus][level].Value = V22[0][0].Value;
                            }
                        }
                        else if (!(mFileData.IsFabt1 && bus == 1 && level == 0)) // (FABT-1)
                        {
                            // FABT1 takes the source value from the same bus and level. Other
                            // non-RPA devices always take level 0 of the same bus.
                            if (mFileData.IsFabt1)
                                V2[bus][level].Value = mFileData.Protections.VR47F.V5[bus][level].Value;
                            else
                                V2[bus][level].Value = mFileData.Protections.VR47F.V5[bus][0].Value;
                            // Level 1 copies from `[0][0]`, which was not read from the file in
                            // this non-RPA branch.
                            if (level == 1)
                            {
                                V1[bus][level].Value = false;
                                V3[bus][level].Value = V3[0][0].Value;
                                V14[bus][level].Value = false;
                                V15[bus][level].Value = false;
                                V16[bus][level].Value = false;
                                V18[bus][level].Value = false;
                                V24[bus][level].Value = V24[0][0].Value; V26[bus][level].Value = V26[0][0].Value; V28[bus][level].Value = V28[0][0].Value; V30[bus][level].Value = V30[0][0].Value; V32[bus][level].Value = V32[0][0].Value;
                                V34[bus][level].Value = V34[0][0].Value;
                            }
                        }
                    }
                }
            }
            if (mFileData.Config.Version < new Version(1, 1, 0))
            {
                // Repeats the check made by `IsEnabled`.
                var is_any_enable = false;
                foreach (var busSection in busSections)
                {
                    if (busSection.BBVT_Enable.Value || busSection.CLVT_Enable.Value)
                    {
                        is_any_enable = true;
                        break;
                    }
                }
                // Inside this branch `is_any_enable` is false, so the assignment clears `V0`.
                if (V0.Value && !is_any_enable)
                    V0.Value = is_any_enable;
            }
            // Repeats the input checks of `ValidateDependentVariables` but assigns the values
            // directly instead of calling `Reset`, so nothing is added to `errorList` or any reset
            // list. Unlike validation, the FABT1 cell is not skipped here.
            if (mFileData.Config.Version < new Version(1, 29, 0))
            {
                for (int bus = 0; bus < BusCount; bus++)
                {
                    for (int level = 0; level < LevelCount; level++)
                    {
                        VoltageSourceEnum vs = level == 0 ? VoltageSourceEnum.BBVT : VoltageSourceEnum.CLVT;
                        bool vt_enable = mFileData.Settings.GetVT_Enable(bus, vs);
                        if (V14[bus][level].Value && (!vt_enable || !mFileData.DiscreteIn.ItemList.Exists(g => g.LogicInputCode == mFileData.DiscreteIn.Get_RDI_VT_MCB_OPEN_XX(bus, level))))
                            V14[bus][level].Value = false;
                        if (V15[bus][level].Value && (!vt_enable || !mFileData.DiscreteIn.ItemList.Exists(g => g.LogicInputCode == mFileData.DiscreteIn.Get_RDI_VT_MCB_CLOSED_XX(bus, level))))
                            V15[bus][level].Value = false;
                        if (V18[bus][level].Value && !mFileData.DiscreteIn.ItemList.Exists(g => g.LogicInputCode == mFileData.DiscreteIn.Get_RDI_FUSE_FAIL_XX(bus, level)))
                            V18[bus][level].Value = false;
                        // On FABT devices `V21` is set to 0 in every cell, overriding the
                        // constructor default of 1.
                        if (mFileData.IsFabt)
                            V21[bus][level].Value = 0;
                    }
                }
            }
        }
    }
}
