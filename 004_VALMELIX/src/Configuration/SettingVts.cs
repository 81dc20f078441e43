/*
 * Holds the "VTS" settings section: boolean, integer and double parameters, most kept as one value
 * per bus and per level, plus three single values. The constructor sizes the grid from BusCount
 * and LevelCount, fills every cell with its starting value and key, and only then calls
 * InitVariables to register parameters in ParameterList. ValidateDependentVariables checks the
 * flags against the bus section settings in mFileData.settingConfig and resets any that those
 * settings do not allow. Legacy migrates values from files older than 1.0.0 and 1.1.0, partly by
 * copying values from other protections in mFileData.Protections.
 */
using IniParser.Model;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;
using System.Windows;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Section supplies the shared state used here (mFileData, mApplicationType, mSchemeType,
    /// mApplicationText, ParameterList); this class only fills and checks the section's own values.
    /// </summary>
    public class SettingVts : Section
    {
        /// <summary>
        /// Every grid field is indexed [busIndex][levelIndex], holding BusCount outer lists of
        /// LevelCount (2) entries each, all built in the constructor, so indexing is valid for any
        /// bus below BusCount and level 0 or 1.
        /// </summary>
        public List<List<ValueParamsBool>> V1 = new List<List<ValueParamsBool>>();
        public List<List<ValueParamsDouble>> V2 = new List<List<ValueParamsDouble>>();
        public List<List<ValueParamsDouble>> V3 = new List<List<ValueParamsDouble>>();

        /// <summary>
        /// These three grids are always built, but InitVariables registers them only for the Rpa
        /// application type; Legacy and ValidateDependentVariables still read and write them for
        /// every type.
        /// </summary>
        public List<List<ValueParamsBool>> V5 = new List<List<ValueParamsBool>>();
        public List<List<ValueParamsDouble>> V6 = new List<List<ValueParamsDouble>>();
        public List<List<ValueParamsDouble>> V7 = new List<List<ValueParamsDouble>>();

        public List<List<ValueParamsBool>> V9 = new List<List<ValueParamsBool>>();
        public List<List<ValueParamsDouble>> V10 = new List<List<ValueParamsDouble>>();
        public List<List<ValueParamsDouble>> V11 = new List<List<ValueParamsDouble>>();

        /// <summary>
        /// Single values not tied to a bus or level, so their keys use 0 for both bus and level.
        /// </summary>
        public ValueParamsBool V0;
        public ValueParamsBool V13;

        public List<List<ValueParamsBool>> V14 = new List<List<ValueParamsBool>>();
        public List<List<ValueParamsBool>> V15 = new List<List<ValueParamsBool>>();
        public List<List<ValueParamsBool>> V16 = new List<List<ValueParamsBool>>();
        public List<List<ValueParamsBool>> V18 = new List<List<ValueParamsBool>>();

        /// <summary>
        /// Registered only for Rpa; each is built with a 0 to 1 integer range.
        /// </summary>
        public List<List<ValueParamsInt>> V20 = new List<List<ValueParamsInt>>();
        public List<List<ValueParamsInt>> V21 = new List<List<ValueParamsInt>>();
        public List<List<ValueParamsInt>> V22 = new List<List<ValueParamsInt>>();

        public List<List<ValueParamsDouble>> V24 = new List<List<ValueParamsDouble>>();
        public List<List<ValueParamsDouble>> V26 = new List<List<ValueParamsDouble>>();
        public List<List<ValueParamsDouble>> V28 = new List<List<ValueParamsDouble>>();
        public List<List<ValueParamsDouble>> V30 = new List<List<ValueParamsDouble>>();
        public List<List<ValueParamsDouble>> V32 = new List<List<ValueParamsDouble>>();
        public List<List<ValueParamsDouble>> V34 = new List<List<ValueParamsDouble>>();

        /// <summary>
        /// Built with 1 when the file is Fabt and 0 otherwise, within a 0 to 1 range.
        /// </summary>
        public ValueParamsInt V35;

        /// <summary>
        /// Fixed at 2, and ValidateDependentVariables depends on it: it ties level 0 to the BBVT
        /// settings and level 1 to the CLVT settings.
        /// </summary>
        public int LevelCount;
        /// <summary>
        /// Bounds the outer index of every grid and the loops in InitVariable,
        /// ValidateDependentVariables and Legacy.
        /// </summary>
        public int BusCount;
        /// <summary>
        /// Prefix of every parameter key and the section name handed to the base constructor's
        /// sibling argument.
        /// </summary>
        public string AnsiCode;

        /// <summary>
        /// Builds the grids first and registers them last, because InitVariable indexes
        /// [busIndex][levelIndex] and would fail on lists that are not yet filled.
        /// </summary>
        public SettingVts(ApplicationTextViewModel applicationText, FileData fileData) : base(applicationText, fileData, "VTS")
        {
            // An Rpa3 file always has one bus; otherwise the count comes from the application and
            // scheme type, and BusSectionList must hold at least this many entries, since
            // ValidateDependentVariables indexes it by busIndex.
            BusCount = mFileData.IsRpa3 ? 1 : ConfigurationUtils.GetBusCount(mApplicationType, mSchemeType);
            LevelCount = 2;

            AnsiCode = "VTS";
            // Keys follow "{AnsiCode}_{bus}_{level}_{number}" with bus and level counted from 1 in
            // the grids, so V2 at busIndex 1, levelIndex 0 gets "VTS_2_1_2", while single values
            // use 0_0.
            V0 = new ValueParamsBool(false, $"{AnsiCode}_0_0_0");
            V13 = new ValueParamsBool(mFileData.IsFabt, $"{AnsiCode}_0_0_13");
            V35 = new ValueParamsInt(mFileData.IsFabt ? 1 : 0, 0, 1, UnitEnum.None, 1, $"{AnsiCode}_0_0_35");

            // Each bus gets its empty inner list before the level loop, so the [busIndex] lookups
            // inside that loop already exist.
            for (int busIndex = 0; busIndex < BusCount; busIndex++)
            {
                V1.Add(new List<ValueParamsBool>());
                V2.Add(new List<ValueParamsDouble>());
                V3.Add(new List<ValueParamsDouble>());
                V5.Add(new List<ValueParamsBool>());
                V6.Add(new List<ValueParamsDouble>());
                V7.Add(new List<ValueParamsDouble>());
                V9.Add(new List<ValueParamsBool>());
                V10.Add(new List<ValueParamsDouble>());
                V11.Add(new List<ValueParamsDouble>());
                V14.Add(new List<ValueParamsBool>());
                V15.Add(new List<ValueParamsBool>());
                V16.Add(new List<ValueParamsBool>());
                V18.Add(new List<ValueParamsBool>());
                V20.Add(new List<ValueParamsInt>());
                V21.Add(new List<ValueParamsInt>());
                V22.Add(new List<ValueParamsInt>());
                V24.Add(new List<ValueParamsDouble>());
                V26.Add(new List<ValueParamsDouble>());
                V28.Add(new List<ValueParamsDouble>());
                V30.Add(new List<ValueParamsDouble>());
                V32.Add(new List<ValueParamsDouble>());
                V34.Add(new List<ValueParamsDouble>());

                // Each pass appends one entry per grid, so after the loop every inner list holds
                // exactly LevelCount entries in level order.
                for (int levelIndex = 0; levelIndex < LevelCount; levelIndex++)
                {
                    V1[busIndex].Add(
                        new ValueParamsBool(
                            false,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_1")
                        );
                    V2[busIndex].Add(
                        new ValueParamsDouble(
                            15,
                            15,
                            60,
                            UnitEnum.Percent,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_2")
                        );
                    // The first argument depends on the application type: 6000 for Rpa and 1000
                    // for every other type; V7 uses the same choice.
                    V3[busIndex].Add(
                        new ValueParamsDouble(
                            mApplicationType == ApplicationTypeEnum.Rpa ? 6000 : 1000,
                            0,
                            300000,
                            UnitEnum.Time,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_3")
                        );
                    V5[busIndex].Add(
                        new ValueParamsBool(
                            false,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_5")
                        );
                    V6[busIndex].Add(
                        new ValueParamsDouble(
                            10,
                            2,
                            200,
                            UnitEnum.Percent,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_6")
                        );
                    V7[busIndex].Add(
                        new ValueParamsDouble(
                            mApplicationType == ApplicationTypeEnum.Rpa ? 6000 : 1000,
                            0,
                            300000,
                            UnitEnum.Time,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_7")
                        );
                    V9[busIndex].Add(
                        new ValueParamsBool(
                            false,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_9")
                        );
                    V10[busIndex].Add(
                        new ValueParamsDouble(
                            10,
                            10,
                            500,
                            UnitEnum.Percent,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_10")
                        );
                    V11[busIndex].Add(
                        new ValueParamsDouble(
                            1000,
                            0,
                            300000,
                            UnitEnum.Time,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_11")
                        );
                    V14[busIndex].Add(
                        new ValueParamsBool(
                            false,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_14")
                        );
                    // Starts true only when the application type is Fabt, which is tested through
                    // mApplicationType here rather than the file flag used for V13.
                    V15[busIndex].Add(
                        new ValueParamsBool(
                            mApplicationType == ApplicationTypeEnum.Fabt,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_15")
                        );
                    V16[busIndex].Add(
                        new ValueParamsBool(
                            false,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_16")
                        );
                    V18[busIndex].Add(
                        new ValueParamsBool(
                            false,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_18")
                        );
                    V20[busIndex].Add(
                        new ValueParamsInt(
                            1,
                            0,
                            1,
                            UnitEnum.None,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_20")
                        );
                    V21[busIndex].Add(
                        new ValueParamsInt(
                            1,
                            0,
                            1,
                            UnitEnum.None,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_21")
                        );
                    V22[busIndex].Add(
                        new ValueParamsInt(
                            0,
                            0,
                            1,
                            UnitEnum.None,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_22")
                        );
                    V24[busIndex].Add(
                        new ValueParamsDouble(
                            0,
                            0,
                            300000,
                            UnitEnum.Time,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_24")
                        );
                    V26[busIndex].Add(
                        new ValueParamsDouble(
                            1000,
                            0,
                            300000,
                            UnitEnum.Time,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_26")
                        );
                    V28[busIndex].Add(
                        new ValueParamsDouble(
                            0,
                            0,
                            300000,
                            UnitEnum.Time,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_28")
                        );
                    V30[busIndex].Add(
                        new ValueParamsDouble(
                            0,
                            0,
                            300000,
                            UnitEnum.Time,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_30")
                        );
                    V32[busIndex].Add(
                        new ValueParamsDouble(
                            100,
                            0,
                            300000,
                            UnitEnum.Time,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_32")
                        );
                    // Unlike the other double grids here, this one is built with UnitEnum.None and
                    // a 0 to 1 range.
                    V34[busIndex].Add(
                        new ValueParamsDouble(
                            1,
                            0,
                            1,
                            UnitEnum.None,
                            1,
                            $"{AnsiCode}_{busIndex + 1}_{levelIndex + 1}_34")
                        );
                }
            }

            // Runs after every grid is filled; each call appends to ParameterList, so running it
            // again would add the same objects a second time.
            InitVariables();
        }

        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// Order of the calls sets the order of ParameterList; the V5 to V11, V20 to V22 and V34
        /// groups are added only for Rpa, so other types register fewer entries.
        /// </summary>
        public override void InitVariables()
        {
            InitVariable(V0);
            InitVariable(V1);
            InitVariable(V2);
            InitVariable(V3);
            if (mApplicationType == ApplicationTypeEnum.Rpa)
            {
                InitVariable(V5);
                InitVariable(V6);
                InitVariable(V7);
                InitVariable(V9);
                InitVariable(V10);
                InitVariable(V11);
            }
            InitVariable(V13);
            InitVariable(V14);
            InitVariable(V15);
            InitVariable(V16);
            InitVariable(V18);
            if (mApplicationType == ApplicationTypeEnum.Rpa)
            {
                InitVariable(V20);
                InitVariable(V21);
                InitVariable(V22);
            }
            InitVariable(V24);
            InitVariable(V26);
            InitVariable(V28);
            InitVariable(V30);
            InitVariable(V32);
            if (mApplicationType == ApplicationTypeEnum.Rpa)
            {
                InitVariable(V34);
            }
            InitVariable(V35);
        }

        /// <summary>
        /// Accepts either a single parameter or a grid, told apart at runtime by the pattern cases
        /// below.
        /// </summary>
        public void InitVariable(object obj)
        {
            switch (obj)
            {
                // Single parameters go straight into ParameterList, with no bus or level
                // filtering.
                case ValueParamsBool valueParamsBool:
                    ParameterList.Add(valueParamsBool);
                    break;
                case ValueParamsInt valueParamsInt:
                    ParameterList.Add(valueParamsInt);
                    break;
                case ValueParamsDouble valueParamsDouble:
                    ParameterList.Add(valueParamsDouble);
                    break;
                // Anything that is not a single parameter is treated as a grid and walked bus by
                // bus, level by level; an object matching no grid type adds nothing.
                default:

                    for (int busIndex = 0; busIndex < BusCount; busIndex++)
                    {
                        for (int levelIndex = 0; levelIndex < LevelCount; levelIndex++)
                        {
                            // For IsFabt1 files the entry at the second bus, first level is left
                            // out: with BusCount 2 the entries [0][0], [0][1] and [1][1] are
                            // added, three of the four.
                            if (mFileData.IsFabt1 && busIndex == 1 && levelIndex == 0)
                                continue;

                            switch (obj)
                            {
                                case List<List<ValueParamsBool>> valueParamsBoolList:
                                    ParameterList.Add(valueParamsBoolList[busIndex][levelIndex]);
                                    break;
                                case List<List<ValueParamsInt>> valueParamsIntList:
                                    ParameterList.Add(valueParamsIntList[busIndex][levelIndex]);
                                    break;
                                case List<List<ValueParamsDouble>> valueParamsDoubleList:
                                    ParameterList.Add(valueParamsDoubleList[busIndex][levelIndex]);
                                    break;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Resets flags whose required bus settings are missing; ResetVariable receives a label and
        /// both lists, so each reset can be reported under that label.
        /// </summary>
        public override void ValidateDependentVariables(bool IsResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // Indexed below by busIndex, so it must have at least BusCount entries.
            var busCoupler = mFileData.settingConfig.BusSectionList;
            bool IsCoupler = false;
            // True as soon as any bus enables either BBVT or CLVT; the loop stops at the first
            // match.
            foreach (ConfigBus configBus in mFileData.settingConfig.BusSectionList)
            {
                if (configBus.BBVT_Enable.Value || configBus.CLVT_Enable.Value)
                {
                    IsCoupler = true;
                    break;
                }
            }

            // V0 is turned off only when it is set and no bus enables either BBVT or CLVT.
            if (V0.Value && !IsCoupler)
            {
                V0.ResetVariable(false, IsResetEnable, errorList, resetList, mApplicationText.VTSText, null);
            }

            for (int busIndex = 0; busIndex < BusCount; busIndex++)
            {
                // Level 0 is checked against the BBVT settings of the same bus: V1 is reset when
                // BBVT is off or its scheme is 3, so scheme 0, 1 or 2 with BBVT on keeps it.
                if (V1[busIndex][0].Value && (!busCoupler[busIndex].BBVT_Enable.Value || busCoupler[busIndex].BBVT_Scheme.Value == 3))
                    V1[busIndex][0].ResetVariable(false, IsResetEnable, errorList, resetList, $"U2 {busIndex + 1}{mApplicationText.BBText}", null);


                // V5 at level 0 survives only when BBVT is on, its scheme is 0 and V0Measurement
                // is 1; for example, scheme 0 with V0Measurement 2 resets it.
                if (V5[busIndex][0].Value && (!busCoupler[busIndex].BBVT_Enable.Value || busCoupler[busIndex].BBVT_Scheme.Value != 0 || busCoupler[busIndex].BBVT_V0Measurement.Value != 1))
                    V5[busIndex][0].ResetVariable(false, IsResetEnable, errorList, resetList, $"Δ3U0 {busIndex + 1}{mApplicationText.BBText}", null);

                // Level 1 applies the same V1 rule as level 0, but against the CLVT settings.
                if (V1[busIndex][1].Value && (!busCoupler[busIndex].CLVT_Enable.Value || busCoupler[busIndex].CLVT_Scheme.Value == 3))
                    V1[busIndex][1].ResetVariable(false, IsResetEnable, errorList, resetList, $"U2 {busIndex + 1}{mApplicationText.CLText}", null);


                // Level 1 applies the same V5 rule as level 0, but against the CLVT settings.
                if (V5[busIndex][1].Value && (!busCoupler[busIndex].CLVT_Enable.Value || busCoupler[busIndex].CLVT_Scheme.Value != 0 || busCoupler[busIndex].CLVT_V0Measurement.Value != 1))
                    V5[busIndex][1].ResetVariable(false, IsResetEnable, errorList, resetList, $"Δ3U0 {busIndex + 1}{mApplicationText.CLText}", null);

            }
        }

        /// <summary>
        /// The two version checks run in sequence, so a file older than 1.0.0 goes through both
        /// steps and a file from 1.0.x only through the second.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData)
        {
            // Collects read errors from ReadVariable only for the length of this method.
            var errorList = new List<KeyValuePair<string, string>>();
            var busSection = mFileData.settingConfig.BusSectionList;
            if (mFileData.Version < new Version(1, 0, 0))
            {
                if (mApplicationType == ApplicationTypeEnum.Rpa)
                {
                    // Rpa files of this age stored these values in the "TN" section; only the
                    // single values and bus 0, level 0 are read, and the loop below fills the rest
                    // from them.
                    var sectionDataTn = iniData.Sections.GetSectionData("TN");
                    V0.ReadVariable(mApplicationText, sectionDataTn, errorList, "TN_1_0");
                    V1[0][0].ReadVariable(mApplicationText, sectionDataTn, errorList, "TN_1_1");
                    V3[0][0].ReadVariable(mApplicationText, sectionDataTn, errorList, "TN_1_3");
                    V9[0][0].ReadVariable(mApplicationText, sectionDataTn, errorList, "TN_1_9");
                    V11[0][0].ReadVariable(mApplicationText, sectionDataTn, errorList, "TN_1_11");
                    V13.ReadVariable(mApplicationText, sectionDataTn, errorList, "TN_1_13");
                    V14[0][0].ReadVariable(mApplicationText, sectionDataTn, errorList, "TN_1_14");
                    V15[0][0].ReadVariable(mApplicationText, sectionDataTn, errorList, "TN_1_15");
                    V16[0][0].ReadVariable(mApplicationText, sectionDataTn, errorList, "TN_1_16");
                    V18[0][0].ReadVariable(mApplicationText, sectionDataTn, errorList, "TN_1_18");
                    V20[0][0].ReadVariable(mApplicationText, sectionDataTn, errorList, "TN_1_20");
                    V21[0][0].ReadVariable(mApplicationText, sectionDataTn, errorList, "TN_1_21");
                    V22[0][0].ReadVariable(mApplicationText, sectionDataTn, errorList, "TN_1_22");
                }
                else
                {
                    // Older non-Rpa files keyed the single values with level 1 ("_0_1_"), not the
                    // "_0_0_" keys built in the constructor.
                    V0.ReadVariable(mApplicationText, sectionData, errorList, $"{AnsiCode}_0_1_0");
                    V13.ReadVariable(mApplicationText, sectionData, errorList, $"{AnsiCode}_0_1_13");
                    V35.ReadVariable(mApplicationText, sectionData, errorList, $"{AnsiCode}_0_1_35");
                }

                for (int busIndex = 0; busIndex < BusCount; busIndex++)
                {
                    for (int levelIndex = 0; levelIndex < LevelCount; levelIndex++)
                    {
                        if (mApplicationType == ApplicationTypeEnum.Rpa)
                        {
                            // Every bus and level takes the same value from the first bus, first
                            // level of the other protections.
                            V2[busIndex][levelIndex].Value = mFileData.Protections.VR47.V5[0][0].Value;
                            V6[busIndex][levelIndex].Value = mFileData.Protections.VR59N.V5[0][0].Value;
                            V7[busIndex][levelIndex].Value = mFileData.Protections.VR59N.V7[0][0].Value;
                            V10[busIndex][levelIndex].Value = mFileData.Protections.VR46.V5[0][0].Value;
                            // The five time values are all set to 5 on every bus and level, in
                            // place of their built-in starting values.
                            V24[busIndex][levelIndex].Value = 5;
                            V26[busIndex][levelIndex].Value = 5;
                            V28[busIndex][levelIndex].Value = 5;
                            V30[busIndex][levelIndex].Value = 5;
                            V32[busIndex][levelIndex].Value = 5;

                            // Level 0 of V5 is derived from the first bus section for every bus:
                            // it is true only if BBVT is on, scheme 0, V0Measurement 1 and
                            // VR59N.V0 is set.
                            if (levelIndex == 0)
                            {
                                V5[busIndex][levelIndex].Value = busSection[0].BBVT_Enable.Value && busSection[0].BBVT_Scheme.Value == 0 &&
                                                      busSection[0].BBVT_V0Measurement.Value == 1 &&
                                                      mFileData.Protections.VR59N.V0.Value;
                            }
                            else
                            {
                                // Level 1 gets every flag turned off, while the times and integers
                                // are copied from [0][0], which the TN read above has already
                                // filled.
                                V1[busIndex][levelIndex].Value = false;
                                V3[busIndex][levelIndex].Value = V3[0][0].Value;
                                V5[busIndex][levelIndex].Value = false;
                                V9[busIndex][levelIndex].Value = false;
                                V11[busIndex][levelIndex].Value = V11[0][0].Value;
                                V14[busIndex][levelIndex].Value = false;
                                V15[busIndex][levelIndex].Value = false;
                                V16[busIndex][levelIndex].Value = false;
                                V18[busIndex][levelIndex].Value = false;
                                V20[busIndex][levelIndex].Value = V20[0][0].Value;
                                V21[busIndex][levelIndex].Value = V21[0][0].Value;
                                V22[busIndex][levelIndex].Value = V22[0][0].Value;
                            }
                        }
                        else
                        {
                            // With Option1 each level takes the matching level of VR47F, otherwise
                            // level 0; for bus 1, level 1 that is VR47F.V5[1][1] under Option1 and
                            // VR47F.V5[1][0] for other schemes.
                            int idx = mSchemeType == SchemeTypeEnum.Option1 ? levelIndex : 0;
                            V2[busIndex][levelIndex].Value = mFileData.Protections.VR47F.V5[busIndex][idx].Value;
                        }
                    }
                }
            }

            // Same coupler test as ValidateDependentVariables, but V0 is changed directly, with no
            // entry added to an error or reset list.
            if (mFileData.Version < new Version(1, 1, 0))
            {
                bool IsCoupler = false;
                foreach (ConfigBus configBus in mFileData.settingConfig.BusSectionList)
                {
                    if (configBus.BBVT_Enable.Value || configBus.CLVT_Enable.Value)
                    {
                        IsCoupler = true;
                        break;
                    }
                }

                if (V0.Value && !IsCoupler)
                {
                    // IsCoupler is false inside this branch, so this turns V0 off.
                    V0.Value = IsCoupler;
                }
            }
        }
    }
}
