/*
 * Builds and maintains the "Config" settings section: bus-level current and voltage transformer
 * parameters, a few unit-wide flags and ratings, and a per-board table that maps twelve analog
 * input slots to input codes. The constructor sizes the per-bus and per-board lists from the
 * application, scheme and terminal types held by the base Section. It then names every parameter
 * for the settings file, writes scheme-specific defaults in SetDefault, and registers the
 * parameters that apply to the current file type in InitVariables. ValidateDependentVariables
 * resets the active settings group when other settings do not support it. Legacy reads older key
 * layouts into the same parameter objects.
 */
namespace VALMELIX.Configuration
{
    using IniParser.Model;
    using VALMELIX.CommonViewModels;
    using VALMELIX.Helpers;
    using System.Collections.Generic;

    /// <summary>
    /// Section subclass whose public parameter objects are read and written directly by other code;
    /// ParameterList (inherited) holds only the subset that InitVariables selects for the current
    /// device flags.
    /// </summary>
    public class SettingConfig : Section
    {
        /// <summary>
        /// Unit-wide scalar parameters, each created once in the constructor; which of them reach
        /// ParameterList depends on the IsRpa/IsRpa1..5/IsFabt flags in InitVariables.
        /// </summary>
        public ValueParamsInt Frequency;
        public ValueParamsBool Telecontrol;
        public ValueParamsInt ActiveSettingsGroup;
        public ValueParamsBool ControlViaHMI;
        public ValueParamsInt OperVoltage;
        public ValueParamsDouble PT_NominalPower;
        public ValueParamsInt PT_GroupNumber;
        public ValueParamsDouble EM_NominalPower;
        public ValueParamsDouble EM_PowerRatio;
        public ValueParamsDouble EM_NominalVoltage;

        /// <summary>
        /// Indexed by bus, one entry per bus up to BusCount; InitVariables adds them only when
        /// IsRpa2 is set, and always as whole lists.
        /// </summary>
        public List<ValueParamsInt> PT_WindingGroup = new List<ValueParamsInt>();
        public List<ValueParamsDouble> PT_NominalVoltage = new List<ValueParamsDouble>();

        /// <summary>
        /// Set once in the constructor from the application and scheme types; every per-bus loop
        /// and list size in this class depends on it.
        /// </summary>
        public int BusCount;
        /// <summary>
        /// Number of analog boards, each holding exactly twelve input slots in AnalogInputList.
        /// </summary>
        public int BoardCount;
        /// <summary>
        /// One ConfigBus per bus, in bus order, so index i matches the "_{i + 1}" suffix in its
        /// parameter file names.
        /// </summary>
        public List<ConfigBus> BusSectionList = new List<ConfigBus>();
        /// <summary>
        /// One AnalogInput per board; each Values list gets twelve integer parameters in the
        /// constructor.
        /// </summary>
        public List<AnalogInput> AnalogInputList = new List<AnalogInput>();

        /// <summary>
        /// The base constructor must have set mApplicationType, mSchemeType, mTerminalType,
        /// mFileData and mApplicationText before this body runs, because the counts, defaults and
        /// parameter selection below all read them.
        /// </summary>
        public SettingConfig(ApplicationTextViewModel applicationText, FileData fileData) : base(applicationText, fileData, "Config")
        {
            // Both counts must be known before the loops below, which size BusSectionList, the PT
            // lists and AnalogInputList from them.
            BusCount = ConfigurationUtils.GetBusCount(this.mApplicationType, this.mSchemeType);
            BoardCount = ConfigurationUtils.GetAnalogBoardCount(this.mTerminalType);

            Frequency = new ValueParamsInt(0, 0, 1, UnitEnum.None, 1, nameof(Frequency));

            Telecontrol = new ValueParamsBool(false, nameof(Telecontrol));

            // Range 0..3 matches the values that ValidateDependentVariables checks (2 and 3) and
            // resets to (0).
            ActiveSettingsGroup = new ValueParamsInt(0, 0, 3, UnitEnum.None, 1, nameof(ActiveSettingsGroup));
            // Overrides the display name with localized text; the file name passed to the
            // constructor stays "ActiveSettingsGroup".
            ActiveSettingsGroup.Name = this.mApplicationText.ActiveSettingGroupText;

            // Defaults to true exactly when the file is an Rpa file, though InitVariables lists it
            // only for IsRpa1, IsRpa3 and IsRpa4.
            ControlViaHMI = new ValueParamsBool(this.mFileData.IsRpa, nameof(ControlViaHMI));

            OperVoltage = new ValueParamsInt(0, 0, 1, UnitEnum.None, 1, nameof(OperVoltage));

            // The first three arguments give the default and its range, e.g. 6300 within 1..100000
            // here.
            PT_NominalPower = new ValueParamsDouble(6300, 1, 100000, UnitEnum.FullPower, 0.001, nameof(PT_NominalPower));

            PT_GroupNumber = new ValueParamsInt(11, 0, 11, UnitEnum.None, 1, nameof(PT_GroupNumber));

            EM_NominalPower = new ValueParamsDouble(1000, 1, 100000, UnitEnum.ActivePower, 0.001, nameof(EM_NominalPower));

            EM_PowerRatio = new ValueParamsDouble(0.89, 0.5, 1, UnitEnum.PerUnit, 0.01, nameof(EM_PowerRatio));

            EM_NominalVoltage = new ValueParamsDouble(6000, 1, 40000, UnitEnum.Voltage, 1, nameof(EM_NominalVoltage));


            // Per bus, builds the PT entries and a ConfigBus, then gives each ConfigBus parameter
            // a 1-based file name such as "CT_Primary_1" for bus 0 and "CT_Primary_2" for bus 1.
            for (int i = 0; i < this.BusCount; i++)
            {
                // The first bus defaults to winding group 0 and every later bus to 2, both within
                // the 0..2 range.
                PT_WindingGroup.Add(new ValueParamsInt(i == 0 ? 0 : 2, 0, 2, UnitEnum.None, 1, $"{nameof(PT_WindingGroup)}_{i + 1}"));
                // First bus defaults to 35000 and later buses to 6000, within 1..40000.
                PT_NominalVoltage.Add(new ValueParamsDouble(i == 0 ? 35000 : 6000, 1, 40000, UnitEnum.Voltage, 1, $"{nameof(PT_NominalVoltage)}_{i + 1}"));

                BusSectionList.Add(new ConfigBus());

                // The suffix keeps names unique across buses, since every ConfigBus starts with
                // the same parameter names.
                BusSectionList[i].CT_Primary.SetFileName($"{nameof(ConfigBus.CT_Primary)}_{i + 1}");
                BusSectionList[i].CT_Secondary.SetFileName($"{nameof(ConfigBus.CT_Secondary)}_{i + 1}");
                BusSectionList[i].CT_Scheme.SetFileName($"{nameof(ConfigBus.CT_Scheme)}_{i + 1}");
                BusSectionList[i].ZSCT_Enable.SetFileName($"{nameof(ConfigBus.ZSCT_Enable)}_{i + 1}");
                BusSectionList[i].ZSCT_Primary.SetFileName($"{nameof(ConfigBus.ZSCT_Primary)}_{i + 1}");
                BusSectionList[i].ZSCT_Secondary.SetFileName($"{nameof(ConfigBus.ZSCT_Secondary)}_{i + 1}");
                BusSectionList[i].BBVT_Enable.SetFileName($"{nameof(ConfigBus.BBVT_Enable)}_{i + 1}");
                BusSectionList[i].BBVT_Primary.SetFileName($"{nameof(ConfigBus.BBVT_Primary)}_{i + 1}");
                // For IsRpa4 files the busbar VT primary may go up to 130000; for other files the
                // ConfigBus limit is left unchanged.
                if (this.mFileData.IsRpa4)
                {
                    BusSectionList[i].BBVT_Primary.ValueMax = 130000;
                }
                BusSectionList[i].BBVT_Secondary.SetFileName($"{nameof(ConfigBus.BBVT_Secondary)}_{i + 1}");
                BusSectionList[i].BBVT_Scheme.SetFileName($"{nameof(ConfigBus.BBVT_Scheme)}_{i + 1}");
                BusSectionList[i].BBVT_V0Measurement.SetFileName($"{nameof(ConfigBus.BBVT_V0Measurement)}_{i + 1}");
                BusSectionList[i].BBVT_WindingGroup.SetFileName($"{nameof(ConfigBus.BBVT_WindingGroup)}_{i + 1}");
                BusSectionList[i].BBVT_CoordinatedAngle.SetFileName($"{nameof(ConfigBus.BBVT_CoordinatedAngle)}_{i + 1}");
                BusSectionList[i].CLVT_Enable.SetFileName($"{nameof(ConfigBus.CLVT_Enable)}_{i + 1}");
                BusSectionList[i].CLVT_Primary.SetFileName($"{nameof(ConfigBus.CLVT_Primary)}_{i + 1}");
                // Same IsRpa4 widening as for BBVT_Primary, applied to the CLVT primary.
                if (this.mFileData.IsRpa4)
                {
                    BusSectionList[i].CLVT_Primary.ValueMax = 130000;
                }
                BusSectionList[i].CLVT_Secondary.SetFileName($"{nameof(ConfigBus.CLVT_Secondary)}_{i + 1}");
                BusSectionList[i].CLVT_Scheme.SetFileName($"{nameof(ConfigBus.CLVT_Scheme)}_{i + 1}");
                BusSectionList[i].CLVT_V0Measurement.SetFileName($"{nameof(ConfigBus.CLVT_V0Measurement)}_{i + 1}");
                BusSectionList[i].CLVT_WindingGroup.SetFileName($"{nameof(ConfigBus.CLVT_WindingGroup)}_{i + 1}");
                BusSectionList[i].CLVT_CoordinatedAngle.SetFileName($"{nameof(ConfigBus.CLVT_CoordinatedAngle)}_{i + 1}");
            }

            // Each board gets twelve slots named "B_{board}_12_{slot}", both 1-based, e.g. board 0
            // slot 0 is "B_1_12_1"; Legacy checks these same keys in older files.
            for (int i = 0; i < this.BoardCount; i++)
            {
                AnalogInputList.Add(new AnalogInput());

                for (int j = 0; j < 12; j++)
                {
                    // Slots start at 0 with range 0..36; 0 is what SetDefault writes to slots it
                    // leaves unassigned, and 36 leaves room for three buses of twelve codes as
                    // produced by GetAICode.
                    AnalogInputList[i].Values.Add(new ValueParamsInt(0, 0, 36, UnitEnum.None, 1, $"B_{i + 1}_12_{j + 1}"));
                }
            }

            // Defaults must be written after all lists are filled, because SetDefault indexes into
            // BusSectionList and AnalogInputList directly.
            this.SetDefault();

            // Registration comes last so that ParameterList refers to parameter objects whose
            // names and defaults are already set.
            this.InitVariables();
        }

        /// <summary>
        /// Leaves the base hook empty; this section adds nothing for culture here.
        /// </summary>
        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// Turns an AI member and a 0-based bus into a slot code with a stride of twelve codes per
        /// bus and an offset of one, so that 0 stays free for "unassigned".
        /// </summary>
        private int GetAICode(AI number, int bus)
        {
            // Example: a member with underlying value 3 on bus 1 gives 3 + 12 * 1 + 1 = 16; on bus
            // 0 it would give 4.
            return (int)number + 12 * bus + 1;
        }

        /// <summary>
        /// Returns the enable flag of one of a bus's two VT sources; bus must be a valid
        /// BusSectionList index or List indexing throws.
        /// </summary>
        public bool GetVT_Enable(int bus, int source)
        {
            ConfigBus configBus = BusSectionList[bus];
            // Source 0 selects the busbar VT (BBVT); any other value, not only 1, selects the
            // CLVT.
            if (source == 0)
                return configBus.BBVT_Enable.Value;
            else
                return configBus.CLVT_Enable.Value;
        }

        /// <summary>
        /// Same source selection as GetVT_Enable, returning the scheme value instead.
        /// </summary>
        public int GetVT_Scheme(int bus, int source)
        {
            ConfigBus configBus = BusSectionList[bus];
            if (source == 0)
                return configBus.BBVT_Scheme.Value;
            else
                return configBus.CLVT_Scheme.Value;
        }

        /// <summary>
        /// Same source selection, returning the V0 measurement setting of the chosen VT.
        /// </summary>
        public int GetVT_V0Measurement(int bus, int source)
        {
            ConfigBus configBus = BusSectionList[bus];
            if (source == 0)
                return configBus.BBVT_V0Measurement.Value;
            else
                return configBus.CLVT_V0Measurement.Value;
        }

        /// <summary>
        /// Same source selection, returning the winding group of the chosen VT.
        /// </summary>
        public int GetVT_WindingGroup(int bus, int source)
        {
            ConfigBus configBus = BusSectionList[bus];
            if (source == 0)
                return configBus.BBVT_WindingGroup.Value;
            else
                return configBus.CLVT_WindingGroup.Value;
    }

        /// <summary>
        /// Appends to the inherited ParameterList without clearing it, choosing parameters from the
        /// mFileData device flags; bus parameters come first, then the unit-wide ones, then every
        /// analog slot of every board.
        /// </summary>
        public override void InitVariables()
        {
            // When IsRpa5 is set, no bus parameter is registered at all, and neither is
            // ActiveSettingsGroup further down.
            if (!this.mFileData.IsRpa5)
            {
                for (int i = 0; i < this.BusCount; i++)
                {
                    // Rpa files get busbar-type parameters on every bus, except IsRpa3 files,
                    // which get them on bus 0 only; e.g. IsRpa3 with three buses yields true,
                    // false, false.
                    bool isBBVT = this.mFileData.IsRpa && (!this.mFileData.IsRpa3 || i == 0);
                    // Fabt files follow the same pattern, with IsFabt1 limiting them to bus 0.
                    bool isCLVT = this.mFileData.IsFabt && (!this.mFileData.IsFabt1 || i == 0);

                    // The three CT parameters are registered for every bus whenever the IsRpa5
                    // block runs.
                    this.ParameterList.Add(this.BusSectionList[i].CT_Primary);
                    this.ParameterList.Add(this.BusSectionList[i].CT_Secondary);
                    this.ParameterList.Add(this.BusSectionList[i].CT_Scheme);
                    // Zero-sequence CT parameters appear only with isBBVT, so Fabt-only files
                    // never list them.
                    if (isBBVT)
                    {
                        this.ParameterList.Add(this.BusSectionList[i].ZSCT_Enable);
                        this.ParameterList.Add(this.BusSectionList[i].ZSCT_Primary);
                        this.ParameterList.Add(this.BusSectionList[i].ZSCT_Secondary);
                    }
                    // The BBVT group is shared by both device families; it is skipped for a bus
                    // only when neither per-bus flag holds, e.g. buses after the first on IsRpa3
                    // or IsFabt1 files.
                    if (isBBVT || isCLVT)
                    {
                        this.ParameterList.Add(this.BusSectionList[i].BBVT_Enable);
                        this.ParameterList.Add(this.BusSectionList[i].BBVT_Primary);
                        this.ParameterList.Add(this.BusSectionList[i].BBVT_Secondary);
                        this.ParameterList.Add(this.BusSectionList[i].BBVT_Scheme);
                        this.ParameterList.Add(this.BusSectionList[i].BBVT_V0Measurement);
                        this.ParameterList.Add(this.BusSectionList[i].BBVT_WindingGroup);
                        // The coordinated angle for BBVT is added only for IsFabt or IsRpa2 files,
                        // unlike the CLVT angle, which always comes with its group.
                        if (this.mFileData.IsFabt || this.mFileData.IsRpa2)
                        {
                            this.ParameterList.Add(this.BusSectionList[i].BBVT_CoordinatedAngle);
                        }
                    }
                    // This tests IsFabt rather than isCLVT, so on files where IsFabt and IsFabt1
                    // are both true, buses after the first still get the CLVT group though they
                    // miss the BBVT group.
                    if (isBBVT || this.mFileData.IsFabt)
                    {
                        this.ParameterList.Add(this.BusSectionList[i].CLVT_Enable);
                        this.ParameterList.Add(this.BusSectionList[i].CLVT_Primary);
                        this.ParameterList.Add(this.BusSectionList[i].CLVT_Secondary);
                        this.ParameterList.Add(this.BusSectionList[i].CLVT_Scheme);
                        this.ParameterList.Add(this.BusSectionList[i].CLVT_V0Measurement);
                        this.ParameterList.Add(this.BusSectionList[i].CLVT_WindingGroup);
                        this.ParameterList.Add(this.BusSectionList[i].CLVT_CoordinatedAngle);
                    }
                }
            }

            // Frequency and OperVoltage are registered only for Rpa files; Telecontrol is
            // registered for every file.
            if (this.mFileData.IsRpa)
            {
                this.ParameterList.Add(this.Frequency);
            }

            this.ParameterList.Add(this.Telecontrol);

            if (!this.mFileData.IsRpa5)
            {
                this.ParameterList.Add(this.ActiveSettingsGroup);
            }

            // ControlViaHMI is listed for only three Rpa variants, even though its default follows
            // IsRpa.
            if (this.mFileData.IsRpa1 || this.mFileData.IsRpa3 || this.mFileData.IsRpa4)
            {
                this.ParameterList.Add(this.ControlViaHMI);
            }
            if (this.mFileData.IsRpa)
            {
                this.ParameterList.Add(this.OperVoltage);
            }

            // Power transformer data for IsRpa2: two scalars, then all winding groups for every
            // bus, then all nominal voltages, in that order.
            if (this.mFileData.IsRpa2)
            {
                this.ParameterList.Add(this.PT_NominalPower);
                this.ParameterList.Add(this.PT_GroupNumber);
                this.ParameterList.AddRange(this.PT_WindingGroup);
                this.ParameterList.AddRange(this.PT_NominalVoltage);
            }

            // Data under the EM_ prefix is listed only for IsRpa3 files.
            if (this.mFileData.IsRpa3)
            {
                this.ParameterList.Add(this.EM_NominalPower);
                this.ParameterList.Add(this.EM_PowerRatio);
                this.ParameterList.Add(this.EM_NominalVoltage);
            }

            // All twelve slots of each board are registered in board order, with no device flag
            // test.
            for (int i = 0; i < this.BoardCount; i++)
            {
                this.ParameterList.AddRange(this.AnalogInputList[i].Values);
            }
        }

        /// <summary>
        /// Writes defaults chosen by application type, then scheme and terminal type, over the
        /// values set by the constructor; a combination with no matching branch keeps the
        /// constructor defaults.
        /// </summary>
        public void SetDefault()
        {
            // Rpa defaults: each scheme option fills board 0 (and board 1 for options 2 and 3)
            // with codes from GetAICode; branches that use index 1 need BoardCount of at least 2.
            if (this.mApplicationType == ApplicationTypeEnum.Rpa)
            {
                // Option1 maps all twelve board 0 slots, in order, to the twelve bus 0 inputs.
                if (this.mSchemeType == SchemeTypeEnum.Option1)
                {
                    AnalogInputList[0].Values[0].Value = GetAICode(AI.AI_Ia, 0);
                    AnalogInputList[0].Values[1].Value = GetAICode(AI.AI_Ib, 0);
                    AnalogInputList[0].Values[2].Value = GetAICode(AI.AI_Ic, 0);
                    AnalogInputList[0].Values[3].Value = GetAICode(AI.AI_In, 0);
                    AnalogInputList[0].Values[4].Value = GetAICode(AI.AI_U1_sh, 0);
                    AnalogInputList[0].Values[5].Value = GetAICode(AI.AI_U2_sh, 0);
                    AnalogInputList[0].Values[6].Value = GetAICode(AI.AI_U3_sh, 0);
                    AnalogInputList[0].Values[7].Value = GetAICode(AI.AI_Un_sh, 0);
                    AnalogInputList[0].Values[8].Value = GetAICode(AI.AI_U1_kl, 0);
                    AnalogInputList[0].Values[9].Value = GetAICode(AI.AI_U2_kl, 0);
                    AnalogInputList[0].Values[10].Value = GetAICode(AI.AI_U3_kl, 0);
                    AnalogInputList[0].Values[11].Value = GetAICode(AI.AI_Un_kl, 0);
                }
                else if (mSchemeType == SchemeTypeEnum.Option2)
                {
                    // Option2 sets CT_Scheme to 1 and disables the zero-sequence CT on every bus;
                    // only bus 0 gets different primaries.
                    for (int i = 0; i < BusCount; i++)
                    {
                        BusSectionList[i].CT_Scheme.Value = 1;
                        BusSectionList[i].ZSCT_Enable.Value = false;
                        // Example: with two buses, bus 0 gets CT_Primary 150 and VT primaries of
                        // 35000, while bus 1 gets CT_Primary 1000 and keeps its VT primaries from
                        // ConfigBus.
                        if (i == 0)
                        {
                            BusSectionList[i].CT_Primary.Value = 150;
                            BusSectionList[i].BBVT_Primary.Value = 35000;
                            BusSectionList[i].CLVT_Primary.Value = 35000;
                        }
                        else
                        {
                            BusSectionList[i].CT_Primary.Value = 1000;
                        }
                    }
                    // Slot 3 and slots 8..11 are set to 0, so board 0 carries only the three phase
                    // currents and the four "_sh" voltages of bus 0.
                    AnalogInputList[0].Values[0].Value = GetAICode(AI.AI_Ia, 0);
                    AnalogInputList[0].Values[1].Value = GetAICode(AI.AI_Ib, 0);
                    AnalogInputList[0].Values[2].Value = GetAICode(AI.AI_Ic, 0);
                    AnalogInputList[0].Values[3].Value = 0;
                    AnalogInputList[0].Values[4].Value = GetAICode(AI.AI_U1_sh, 0);
                    AnalogInputList[0].Values[5].Value = GetAICode(AI.AI_U2_sh, 0);
                    AnalogInputList[0].Values[6].Value = GetAICode(AI.AI_U3_sh, 0);
                    AnalogInputList[0].Values[7].Value = GetAICode(AI.AI_Un_sh, 0);
                    AnalogInputList[0].Values[8].Value = 0;
                    AnalogInputList[0].Values[9].Value = 0;
                    AnalogInputList[0].Values[10].Value = 0;
                    AnalogInputList[0].Values[11].Value = 0;

                    // Board 1 repeats board 0's layout for bus 1, so every code here is twelve
                    // higher than the matching board 0 code.
                    AnalogInputList[1].Values[0].Value = GetAICode(AI.AI_Ia, 1);
                    AnalogInputList[1].Values[1].Value = GetAICode(AI.AI_Ib, 1);
                    AnalogInputList[1].Values[2].Value = GetAICode(AI.AI_Ic, 1);
                    AnalogInputList[1].Values[3].Value = 0;
                    AnalogInputList[1].Values[4].Value = GetAICode(AI.AI_U1_sh, 1);
                    AnalogInputList[1].Values[5].Value = GetAICode(AI.AI_U2_sh, 1);
                    AnalogInputList[1].Values[6].Value = GetAICode(AI.AI_U3_sh, 1);
                    AnalogInputList[1].Values[7].Value = GetAICode(AI.AI_Un_sh, 1);
                    AnalogInputList[1].Values[8].Value = 0;
                    AnalogInputList[1].Values[9].Value = 0;
                    AnalogInputList[1].Values[10].Value = 0;
                    AnalogInputList[1].Values[11].Value = 0;
                }
                else if (mSchemeType == SchemeTypeEnum.Option3)
                {
                    // Option3 sets CT_Scheme to 1 on every bus and turns off the zero-sequence CT
                    // and both VTs on bus 1 only.
                    for (int i = 0; i < BusCount; i++)
                    {
                        BusSectionList[i].CT_Scheme.Value = 1;
                        if (i == 1)
                        {
                            BusSectionList[i].ZSCT_Enable.Value = false;
                            BusSectionList[i].BBVT_Enable.Value = false;
                            BusSectionList[i].CLVT_Enable.Value = false;
                        }
                    }

                    // Board 0 keeps the full bus 0 current and "_sh" voltage set plus the neutral
                    // current, with the "_kl" slots cleared.
                    AnalogInputList[0].Values[0].Value = GetAICode(AI.AI_Ia, 0);
                    AnalogInputList[0].Values[1].Value = GetAICode(AI.AI_Ib, 0);
                    AnalogInputList[0].Values[2].Value = GetAICode(AI.AI_Ic, 0);
                    AnalogInputList[0].Values[3].Value = GetAICode(AI.AI_In, 0);
                    AnalogInputList[0].Values[4].Value = GetAICode(AI.AI_U1_sh, 0);
                    AnalogInputList[0].Values[5].Value = GetAICode(AI.AI_U2_sh, 0);
                    AnalogInputList[0].Values[6].Value = GetAICode(AI.AI_U3_sh, 0);
                    AnalogInputList[0].Values[7].Value = GetAICode(AI.AI_Un_sh, 0);
                    AnalogInputList[0].Values[8].Value = 0;
                    AnalogInputList[0].Values[9].Value = 0;
                    AnalogInputList[0].Values[10].Value = 0;
                    AnalogInputList[0].Values[11].Value = 0;
                    // Board 1 carries only the three phase currents of bus 1; all its voltage
                    // slots stay 0, matching the VTs disabled above.
                    AnalogInputList[1].Values[0].Value = GetAICode(AI.AI_Ia, 1);
                    AnalogInputList[1].Values[1].Value = GetAICode(AI.AI_Ib, 1);
                    AnalogInputList[1].Values[2].Value = GetAICode(AI.AI_Ic, 1);
                    AnalogInputList[1].Values[3].Value = 0;
                    AnalogInputList[1].Values[4].Value = 0;
                    AnalogInputList[1].Values[5].Value = 0;
                    AnalogInputList[1].Values[6].Value = 0;
                    AnalogInputList[1].Values[7].Value = 0;
                    AnalogInputList[1].Values[8].Value = 0;
                    AnalogInputList[1].Values[9].Value = 0;
                    AnalogInputList[1].Values[10].Value = 0;
                    AnalogInputList[1].Values[11].Value = 0;
                }
                else if (mSchemeType == SchemeTypeEnum.Option4)
                {
                    // Option4 touches only bus 0 and board 0, with the same twelve-slot mapping as
                    // Option1.
                    BusSectionList[0].CT_Scheme.Value = 1;
                    AnalogInputList[0].Values[0].Value = GetAICode(AI.AI_Ia, 0);
                    AnalogInputList[0].Values[1].Value = GetAICode(AI.AI_Ib, 0);
                    AnalogInputList[0].Values[2].Value = GetAICode(AI.AI_Ic, 0);
                    AnalogInputList[0].Values[3].Value = GetAICode(AI.AI_In, 0);
                    AnalogInputList[0].Values[4].Value = GetAICode(AI.AI_U1_sh, 0);
                    AnalogInputList[0].Values[5].Value = GetAICode(AI.AI_U2_sh, 0);
                    AnalogInputList[0].Values[6].Value = GetAICode(AI.AI_U3_sh, 0);
                    AnalogInputList[0].Values[7].Value = GetAICode(AI.AI_Un_sh, 0);
                    AnalogInputList[0].Values[8].Value = GetAICode(AI.AI_U1_kl, 0);
                    AnalogInputList[0].Values[9].Value = GetAICode(AI.AI_U2_kl, 0);
                    AnalogInputList[0].Values[10].Value = GetAICode(AI.AI_U3_kl, 0);
                    AnalogInputList[0].Values[11].Value = GetAICode(AI.AI_Un_kl, 0);
                }
            }
            else
            {
                // For any application type other than Rpa, the zero-sequence CT starts disabled on
                // every bus before the terminal and scheme branches run.
                for (int i = 0; i < BusSectionList.Count; i++)
                {
                    BusSectionList[i].ZSCT_Enable.Value = false;
                }

                // Type1 terminals put two buses on one board: slots 0..3 hold two currents per
                // bus, and slots 4..11 hold two sets of four voltages.
                if (mTerminalType == TerminalTypeEnum.Type1)
                {
                    // Option1 feeds the voltages from the "_kl" inputs, so the CLVT is enabled and
                    // the BBVT disabled on both buses; indexes 0 and 1 need BusCount of at least
                    // 2.
                    if (mSchemeType == SchemeTypeEnum.Option1)
                    {
                        // Example: if AI_Ic has underlying value 2, slot 1 gets 3 and slot 3 gets
                        // 2 + 12 + 1 = 15.
                        AnalogInputList[0].Values[0].Value = GetAICode(AI.AI_Ia, 0);
                        AnalogInputList[0].Values[1].Value = GetAICode(AI.AI_Ic, 0);
                        AnalogInputList[0].Values[2].Value = GetAICode(AI.AI_Ia, 1);
                        AnalogInputList[0].Values[3].Value = GetAICode(AI.AI_Ic, 1);
                        AnalogInputList[0].Values[4].Value = GetAICode(AI.AI_U1_kl, 0);
                        AnalogInputList[0].Values[5].Value = GetAICode(AI.AI_U2_kl, 0);
                        AnalogInputList[0].Values[6].Value = GetAICode(AI.AI_U3_kl, 0);
                        AnalogInputList[0].Values[7].Value = GetAICode(AI.AI_Un_kl, 0);
                        AnalogInputList[0].Values[8].Value = GetAICode(AI.AI_U1_kl, 1);
                        AnalogInputList[0].Values[9].Value = GetAICode(AI.AI_U2_kl, 1);
                        AnalogInputList[0].Values[10].Value = GetAICode(AI.AI_U3_kl, 1);
                        AnalogInputList[0].Values[11].Value = GetAICode(AI.AI_Un_kl, 1);

                        // The disabled BBVT still receives a full set of values (scheme 3, V0
                        // measurement 0, winding group 0).
                        BusSectionList[0].BBVT_Enable.Value = false;
                        BusSectionList[1].BBVT_Enable.Value = false;
                        BusSectionList[0].BBVT_Scheme.Value = 3;
                        BusSectionList[1].BBVT_Scheme.Value = 3;
                        BusSectionList[0].BBVT_V0Measurement.Value = 0;
                        BusSectionList[1].BBVT_V0Measurement.Value = 0;
                        BusSectionList[0].BBVT_WindingGroup.Value = 0;
                        BusSectionList[1].BBVT_WindingGroup.Value = 0;

                        // The enabled VT gets scheme 0, V0 measurement 1 and winding group 2; the
                        // other branches use the same triple for whichever VT they enable.
                        BusSectionList[0].CLVT_Enable.Value = true;
                        BusSectionList[1].CLVT_Enable.Value = true;
                        BusSectionList[0].CLVT_Scheme.Value = 0;
                        BusSectionList[1].CLVT_Scheme.Value = 0;
                        BusSectionList[0].CLVT_V0Measurement.Value = 1;
                        BusSectionList[1].CLVT_V0Measurement.Value = 1;
                        BusSectionList[0].CLVT_WindingGroup.Value = 2;
                        BusSectionList[1].CLVT_WindingGroup.Value = 2;
                    }
                    else if (this.mSchemeType == SchemeTypeEnum.Option2)
                    {
                        // Option2 mirrors Option1 with "_sh" voltages, so the BBVT is enabled and
                        // the CLVT disabled on both buses.
                        AnalogInputList[0].Values[0].Value = GetAICode(AI.AI_Ia, 0);
                        AnalogInputList[0].Values[1].Value = GetAICode(AI.AI_Ic, 0);
                        AnalogInputList[0].Values[2].Value = GetAICode(AI.AI_Ia, 1);
                        AnalogInputList[0].Values[3].Value = GetAICode(AI.AI_Ic, 1);
                        AnalogInputList[0].Values[4].Value = GetAICode(AI.AI_U1_sh, 0);
                        AnalogInputList[0].Values[5].Value = GetAICode(AI.AI_U2_sh, 0);
                        AnalogInputList[0].Values[6].Value = GetAICode(AI.AI_U3_sh, 0);
                        AnalogInputList[0].Values[7].Value = GetAICode(AI.AI_Un_sh, 0);
                        AnalogInputList[0].Values[8].Value = GetAICode(AI.AI_U1_sh, 1);
                        AnalogInputList[0].Values[9].Value = GetAICode(AI.AI_U2_sh, 1);
                        AnalogInputList[0].Values[10].Value = GetAICode(AI.AI_U3_sh, 1);
                        AnalogInputList[0].Values[11].Value = GetAICode(AI.AI_Un_sh, 1);

                        BusSectionList[0].BBVT_Enable.Value = true;
                        BusSectionList[1].BBVT_Enable.Value = true;
                        BusSectionList[0].BBVT_Scheme.Value = 0;
                        BusSectionList[1].BBVT_Scheme.Value = 0;
                        BusSectionList[0].BBVT_V0Measurement.Value = 1;
                        BusSectionList[1].BBVT_V0Measurement.Value = 1;
                        BusSectionList[0].BBVT_WindingGroup.Value = 2;
                        BusSectionList[1].BBVT_WindingGroup.Value = 2;

                        BusSectionList[0].CLVT_Enable.Value = false;
                        BusSectionList[1].CLVT_Enable.Value = false;
                        BusSectionList[0].CLVT_Scheme.Value = 3;
                        BusSectionList[1].CLVT_Scheme.Value = 3;
                        BusSectionList[0].CLVT_V0Measurement.Value = 0;
                        BusSectionList[1].CLVT_V0Measurement.Value = 0;
                        BusSectionList[0].CLVT_WindingGroup.Value = 0;
                        BusSectionList[1].CLVT_WindingGroup.Value = 0;
                    }
                }
                else
                {
                    // Other terminal types spread the inputs over two boards and leave slots 1 and
                    // 3 of each board's current block at 0.
                    if (this.mSchemeType == SchemeTypeEnum.Option1)
                    {
                        // Option1 puts bus 0 currents and both voltage sets on board 0, and bus 1
                        // currents plus only its "_kl" voltages on board 1.
                        AnalogInputList[0].Values[0].Value = GetAICode(AI.AI_Ia, 0);
                        AnalogInputList[0].Values[1].Value = 0;
                        AnalogInputList[0].Values[2].Value = GetAICode(AI.AI_Ic, 0);
                        AnalogInputList[0].Values[3].Value = 0;
                        AnalogInputList[0].Values[4].Value = GetAICode(AI.AI_U1_sh, 0);
                        AnalogInputList[0].Values[5].Value = GetAICode(AI.AI_U2_sh, 0);
                        AnalogInputList[0].Values[6].Value = GetAICode(AI.AI_U3_sh, 0);
                        AnalogInputList[0].Values[7].Value = GetAICode(AI.AI_Un_sh, 0);
                        AnalogInputList[0].Values[8].Value = GetAICode(AI.AI_U1_kl, 0);
                        AnalogInputList[0].Values[9].Value = GetAICode(AI.AI_U2_kl, 0);
                        AnalogInputList[0].Values[10].Value = GetAICode(AI.AI_U3_kl, 0);
                        AnalogInputList[0].Values[11].Value = GetAICode(AI.AI_Un_kl, 0);
                        AnalogInputList[1].Values[0].Value = GetAICode(AI.AI_Ia, 1);
                        AnalogInputList[1].Values[1].Value = 0;
                        AnalogInputList[1].Values[2].Value = GetAICode(AI.AI_Ic, 1);
                        AnalogInputList[1].Values[3].Value = 0;
                        AnalogInputList[1].Values[4].Value = 0;
                        AnalogInputList[1].Values[5].Value = 0;
                        AnalogInputList[1].Values[6].Value = 0;
                        AnalogInputList[1].Values[7].Value = 0;
                        AnalogInputList[1].Values[8].Value = GetAICode(AI.AI_U1_kl, 1);
                        AnalogInputList[1].Values[9].Value = GetAICode(AI.AI_U2_kl, 1);
                        AnalogInputList[1].Values[10].Value = GetAICode(AI.AI_U3_kl, 1);
                        AnalogInputList[1].Values[11].Value = GetAICode(AI.AI_Un_kl, 1);

                        // Only bus 0 enables its BBVT, which matches board 1 having no "_sh"
                        // voltages for bus 1; both buses enable the CLVT.
                        BusSectionList[0].BBVT_Scheme.Value = 0;
                        BusSectionList[1].BBVT_Scheme.Value = 0;
                        BusSectionList[0].BBVT_V0Measurement.Value = 1;
                        BusSectionList[1].BBVT_V0Measurement.Value = 0;
                        BusSectionList[0].BBVT_Enable.Value = true;
                        BusSectionList[1].BBVT_Enable.Value = false;
                        BusSectionList[0].BBVT_WindingGroup.Value = 2;
                        BusSectionList[1].BBVT_WindingGroup.Value = 0;

                        BusSectionList[0].CLVT_Enable.Value = true;
                        BusSectionList[1].CLVT_Enable.Value = true;
                        BusSectionList[0].CLVT_Scheme.Value = 0;
                        BusSectionList[1].CLVT_Scheme.Value = 0;
                        BusSectionList[0].CLVT_V0Measurement.Value = 1;
                        BusSectionList[1].CLVT_V0Measurement.Value = 1;
                        BusSectionList[0].CLVT_WindingGroup.Value = 2;
                        BusSectionList[1].CLVT_WindingGroup.Value = 2;
                    }
                    else if (this.mSchemeType == SchemeTypeEnum.Option2)
                    {
                        // Option2 has one board per bus, each with two currents and four "_sh"
                        // voltages, so only the BBVT is enabled on either bus.
                        AnalogInputList[0].Values[0].Value = GetAICode(AI.AI_Ia, 0);
                        AnalogInputList[0].Values[1].Value = 0;
                        AnalogInputList[0].Values[2].Value = GetAICode(AI.AI_Ic, 0);
                        AnalogInputList[0].Values[3].Value = 0;
                        AnalogInputList[0].Values[4].Value = GetAICode(AI.AI_U1_sh, 0);
                        AnalogInputList[0].Values[5].Value = GetAICode(AI.AI_U2_sh, 0);
                        AnalogInputList[0].Values[6].Value = GetAICode(AI.AI_U3_sh, 0);
                        AnalogInputList[0].Values[7].Value = GetAICode(AI.AI_Un_sh, 0);
                        AnalogInputList[0].Values[8].Value = 0;
                        AnalogInputList[0].Values[9].Value = 0;
                        AnalogInputList[0].Values[10].Value = 0;
                        AnalogInputList[0].Values[11].Value = 0;
                        AnalogInputList[1].Values[0].Value = GetAICode(AI.AI_Ia, 1);
                        AnalogInputList[1].Values[1].Value = 0;
                        AnalogInputList[1].Values[2].Value = GetAICode(AI.AI_Ic, 1);
                        AnalogInputList[1].Values[3].Value = 0;
                        AnalogInputList[1].Values[4].Value = GetAICode(AI.AI_U1_sh, 1);
                        AnalogInputList[1].Values[5].Value = GetAICode(AI.AI_U2_sh, 1);
                        AnalogInputList[1].Values[6].Value = GetAICode(AI.AI_U3_sh, 1);
                        AnalogInputList[1].Values[7].Value = GetAICode(AI.AI_Un_sh, 1);
                        AnalogInputList[1].Values[8].Value = 0;
                        AnalogInputList[1].Values[9].Value = 0;
                        AnalogInputList[1].Values[10].Value = 0;
                        AnalogInputList[1].Values[11].Value = 0;

                        BusSectionList[0].BBVT_Enable.Value = true;
                        BusSectionList[1].BBVT_Enable.Value = true;
                        BusSectionList[0].BBVT_Scheme.Value = 0;
                        BusSectionList[1].BBVT_Scheme.Value = 0;
                        BusSectionList[0].BBVT_V0Measurement.Value = 1;
                        BusSectionList[1].BBVT_V0Measurement.Value = 1;
                        BusSectionList[0].BBVT_WindingGroup.Value = 2;
                        BusSectionList[1].BBVT_WindingGroup.Value = 2;

                        BusSectionList[0].CLVT_Enable.Value = false;
                        BusSectionList[1].CLVT_Enable.Value = false;
                        BusSectionList[0].CLVT_Scheme.Value = 3;
                        BusSectionList[1].CLVT_Scheme.Value = 3;
                        BusSectionList[0].CLVT_V0Measurement.Value = 0;
                        BusSectionList[1].CLVT_V0Measurement.Value = 0;
                        BusSectionList[0].CLVT_WindingGroup.Value = 0;
                        BusSectionList[1].CLVT_WindingGroup.Value = 0;
                    }
                    else
                    {
                        // Any other scheme uses three buses: board 0 holds buses 0 and 1 and board
                        // 1 holds bus 2, which needs BusCount of at least 3.
                        AnalogInputList[0].Values[0].Value = GetAICode(AI.AI_Ia, 0);
                        AnalogInputList[0].Values[1].Value = GetAICode(AI.AI_Ic, 0);
                        AnalogInputList[0].Values[2].Value = GetAICode(AI.AI_Ia, 1);
                        AnalogInputList[0].Values[3].Value = GetAICode(AI.AI_Ic, 1);
                        AnalogInputList[0].Values[4].Value = GetAICode(AI.AI_U1_sh, 0);
                        AnalogInputList[0].Values[5].Value = GetAICode(AI.AI_U2_sh, 0);
                        AnalogInputList[0].Values[6].Value = GetAICode(AI.AI_U3_sh, 0);
                        AnalogInputList[0].Values[7].Value = GetAICode(AI.AI_Un_sh, 0);
                        AnalogInputList[0].Values[8].Value = GetAICode(AI.AI_U1_sh, 1);
                        AnalogInputList[0].Values[9].Value = GetAICode(AI.AI_U2_sh, 1);
                        AnalogInputList[0].Values[10].Value = GetAICode(AI.AI_U3_sh, 1);
                        AnalogInputList[0].Values[11].Value = GetAICode(AI.AI_Un_sh, 1);
                        // Example: bus 2 codes start at 2 * 12 + 1 = 25 plus the member value.
                        AnalogInputList[1].Values[0].Value = GetAICode(AI.AI_Ia, 2);
                        AnalogInputList[1].Values[1].Value = GetAICode(AI.AI_Ic, 2);
                        AnalogInputList[1].Values[2].Value = 0;
                        AnalogInputList[1].Values[3].Value = 0;
                        AnalogInputList[1].Values[4].Value = GetAICode(AI.AI_U1_sh, 2);
                        AnalogInputList[1].Values[5].Value = GetAICode(AI.AI_U2_sh, 2);
                        AnalogInputList[1].Values[6].Value = GetAICode(AI.AI_U3_sh, 2);
                        AnalogInputList[1].Values[7].Value = GetAICode(AI.AI_Un_sh, 2);
                        AnalogInputList[1].Values[8].Value = 0;
                        AnalogInputList[1].Values[9].Value = 0;
                        AnalogInputList[1].Values[10].Value = 0;
                        AnalogInputList[1].Values[11].Value = 0;

                        // All three buses enable the BBVT with the usual triple and disable the
                        // CLVT.
                        BusSectionList[0].BBVT_Enable.Value = true;
                        BusSectionList[1].BBVT_Enable.Value = true;
                        BusSectionList[2].BBVT_Enable.Value = true;
                        BusSectionList[0].BBVT_Scheme.Value = 0;
                        BusSectionList[1].BBVT_Scheme.Value = 0;
                        BusSectionList[2].BBVT_Scheme.Value = 0;
                        BusSectionList[0].BBVT_V0Measurement.Value = 1;
                        BusSectionList[1].BBVT_V0Measurement.Value = 1;
                        BusSectionList[2].BBVT_V0Measurement.Value = 1;
                        BusSectionList[0].BBVT_WindingGroup.Value = 2;
                        BusSectionList[1].BBVT_WindingGroup.Value = 2;
                        BusSectionList[2].BBVT_WindingGroup.Value = 2;

                        BusSectionList[0].CLVT_Enable.Value = false;
                        BusSectionList[1].CLVT_Enable.Value = false;
                        BusSectionList[2].CLVT_Enable.Value = false;
                        BusSectionList[0].CLVT_Scheme.Value = 3;
                        BusSectionList[1].CLVT_Scheme.Value = 3;
                        BusSectionList[2].CLVT_Scheme.Value = 3;
                        BusSectionList[0].CLVT_V0Measurement.Value = 0;
                        BusSectionList[1].CLVT_V0Measurement.Value = 0;
                        BusSectionList[2].CLVT_V0Measurement.Value = 0;
                        BusSectionList[0].CLVT_WindingGroup.Value = 0;
                        BusSectionList[1].CLVT_WindingGroup.Value = 0;
                        BusSectionList[2].CLVT_WindingGroup.Value = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Cross-checks ActiveSettingsGroup against other settings and, on a conflict, hands the
        /// reset to ResetVariable with value 0 together with the caller's flag and lists.
        /// </summary>
        public override void ValidateDependentVariables(bool IsResetEnable, List<KeyValuePair<string, string>> errorList, List<KeyValuePair<string, string>> resetList)
        {
            // Value 2 requires a discrete input with LogicInputCode 39 in the file data; value 3
            // requires Telecontrol to be on. Values 0 and 1 are never reset here.
            if ((this.ActiveSettingsGroup.Value == 2 && !this.mFileData.DiscreteIn.DiscreteInList.Exists(g => g.LogicInputCode == 39)) ||
                (this.ActiveSettingsGroup.Value == 3 && !this.Telecontrol.Value))
            {
                this.ActiveSettingsGroup.ResetVariable(0, IsResetEnable, errorList, resetList);
            }
        }

        /// <summary>
        /// Migrates settings from files older than 1.1.0 by reading earlier key names into the
        /// current parameter objects; files at 1.1.0 or later pass through unchanged.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData)
        {
            // Passed to every ReadVariable call below; it is local to this method and is not
            // handed to any caller.
            List<KeyValuePair<string, string>> resetList = new List<KeyValuePair<string, string>>();

            // Files older than 1.0.0 take this block first and then also the below-1.1.0 block,
            // which runs after it on the same parameters.
            if (this.mFileData.Version < new System.Version(1, 0, 0))
            {
                if (this.mApplicationType == ApplicationTypeEnum.Rpa)
                {
                    // Keys in this layout end with the 1-based bus number, e.g. bus 0 CT primary
                    // is "B_4_0_1"; the key numbers differ per parameter and are not in field
                    // order.
                    for (int i = 0; i < this.BusCount; i++)
                    {
                        BusSectionList[i].CT_Primary.ReadVariable(mApplicationText, sectionData, resetList, $"B_4_0_{i + 1}");
                        BusSectionList[i].CT_Scheme.ReadVariable(mApplicationText, sectionData, resetList, $"B_4_2_{i + 1}");
                        BusSectionList[i].CT_Secondary.ReadVariable(mApplicationText, sectionData, resetList, $"B_4_3_{i + 1}");

                        BusSectionList[i].ZSCT_Enable.ReadVariable(mApplicationText, sectionData, resetList, $"B_4_4_{i + 1}");
                        BusSectionList[i].ZSCT_Primary.ReadVariable(mApplicationText, sectionData, resetList, $"B_4_5_{i + 1}");
                        BusSectionList[i].ZSCT_Secondary.ReadVariable(mApplicationText, sectionData, resetList, $"B_4_7_{i + 1}");

                        BusSectionList[i].BBVT_Enable.ReadVariable(mApplicationText, sectionData, resetList, $"B_5_5_{i + 1}");
                        BusSectionList[i].BBVT_Primary.ReadVariable(mApplicationText, sectionData, resetList, $"B_5_0_{i + 1}");
                        BusSectionList[i].BBVT_Secondary.ReadVariable(mApplicationText, sectionData, resetList, $"B_5_2_{i + 1}");
                        BusSectionList[i].BBVT_Scheme.ReadVariable(mApplicationText, sectionData, resetList, $"B_5_3_{i + 1}");
                        BusSectionList[i].BBVT_V0Measurement.ReadVariable(mApplicationText, sectionData, resetList, $"B_5_4_{i + 1}");
                        BusSectionList[i].BBVT_WindingGroup.ReadVariable(mApplicationText, sectionData, resetList, $"B_9_1_{i + 1}");

                        BusSectionList[i].CLVT_Enable.ReadVariable(mApplicationText, sectionData, resetList, $"B_6_0_{i + 1}");
                        BusSectionList[i].CLVT_Primary.ReadVariable(mApplicationText, sectionData, resetList, $"B_6_1_{i + 1}");
                        BusSectionList[i].CLVT_Secondary.ReadVariable(mApplicationText, sectionData, resetList, $"B_6_3_{i + 1}");
                        BusSectionList[i].CLVT_Scheme.ReadVariable(mApplicationText, sectionData, resetList, $"B_6_4_{i + 1}");
                        BusSectionList[i].CLVT_V0Measurement.ReadVariable(mApplicationText, sectionData, resetList, $"B_6_5_{i + 1}");
                        BusSectionList[i].CLVT_WindingGroup.ReadVariable(mApplicationText, sectionData, resetList, $"B_9_2_{i + 1}");
                        BusSectionList[i].CLVT_CoordinatedAngle.ReadVariable(mApplicationText, sectionData, resetList, $"B_9_3_{i + 1}");
                    }

                    // Only when none of the twelve board 0 slot keys ("B_1_12_1" to "B_1_12_12")
                    // exists does board 0 get the fixed codes 1 to 12, one per slot in order.
                    if (!(sectionData.Keys.ContainsKey("B_1_12_1") || sectionData.Keys.ContainsKey("B_1_12_2") || sectionData.Keys.ContainsKey("B_1_12_3") || sectionData.Keys.ContainsKey("B_1_12_4") ||
                        sectionData.Keys.ContainsKey("B_1_12_5") || sectionData.Keys.ContainsKey("B_1_12_6") || sectionData.Keys.ContainsKey("B_1_12_7") || sectionData.Keys.ContainsKey("B_1_12_8") ||
                        sectionData.Keys.ContainsKey("B_1_12_9") || sectionData.Keys.ContainsKey("B_1_12_10") || sectionData.Keys.ContainsKey("B_1_12_11") || sectionData.Keys.ContainsKey("B_1_12_12")))
                    {
                        AnalogInputList[0].Values[0].Value = 1;
                        AnalogInputList[0].Values[1].Value = 2;
                        AnalogInputList[0].Values[2].Value = 3;
                        AnalogInputList[0].Values[3].Value = 4;
                        AnalogInputList[0].Values[4].Value = 5;
                        AnalogInputList[0].Values[5].Value = 6;
                        AnalogInputList[0].Values[6].Value = 7;
                        AnalogInputList[0].Values[7].Value = 8;
                        AnalogInputList[0].Values[8].Value = 9;
                        AnalogInputList[0].Values[9].Value = 10;
                        AnalogInputList[0].Values[10].Value = 11;
                        AnalogInputList[0].Values[11].Value = 12;
                    }
                }

                // Derives CT_Scheme per bus from the slot table: 1 when any slot on any board
                // holds the code 2 + 12 * bus, otherwise 0.
                if (this.mApplicationType == ApplicationTypeEnum.Rpa)
                {
                    for (int i = 0; i < this.BusCount; i++)
                    {
                        // The flag stops both inner loops at the first match, so the search ends
                        // as soon as one slot holds the code.
                        bool flag = false;
                        for (int j = 0; j < this.BoardCount; j++)
                        {
                            for (int f = 0; f < 12; f++)
                            {
                                // Example: bus 1 looks for code 14; that is what GetAICode returns
                                // for an AI member with underlying value 1 on bus 1.
                                if (AnalogInputList[j].Values[f].Value == 2 + i * 12)
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            if (flag)
                            {
                                break;
                            }
                        }

                        if (flag)
                        {
                            BusSectionList[i].CT_Scheme.Value = 1;
                        }
                        else
                        {
                            BusSectionList[i].CT_Scheme.Value = 0;
                        }
                    }
                }
            }

            // Files older than 1.1.0 use keys with the bus number right after "B_", e.g. "B_2_4_0"
            // for the CT primary of bus 1, unlike the suffix layout above.
            if (this.mFileData.Version < new System.Version(1, 1, 0))
            {
                for (int i = 0; i < this.BusCount; i++)
                {
                    BusSectionList[i].CT_Primary.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_4_0");
                    BusSectionList[i].CT_Scheme.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_4_2");
                    BusSectionList[i].CT_Secondary.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_4_3");

                    BusSectionList[i].ZSCT_Enable.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_4_4");
                    BusSectionList[i].ZSCT_Primary.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_4_5");
                    BusSectionList[i].ZSCT_Secondary.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_4_7");

                    BusSectionList[i].BBVT_Enable.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_5_5");
                    BusSectionList[i].BBVT_Primary.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_5_0");
                    BusSectionList[i].BBVT_Secondary.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_5_2");
                    BusSectionList[i].BBVT_Scheme.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_5_3");
                    BusSectionList[i].BBVT_V0Measurement.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_5_4");
                    BusSectionList[i].BBVT_WindingGroup.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_9_1");
                    // This layout also carries the BBVT coordinated angle ("_9_4"), which the
                    // pre-1.0.0 layout does not read.
                    BusSectionList[i].BBVT_CoordinatedAngle.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_9_4");

                    BusSectionList[i].CLVT_Enable.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_6_0");
                    BusSectionList[i].CLVT_Primary.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_6_1");
                    BusSectionList[i].CLVT_Secondary.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_6_3");
                    BusSectionList[i].CLVT_Scheme.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_6_4");
                    BusSectionList[i].CLVT_V0Measurement.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_6_5");
                    BusSectionList[i].CLVT_WindingGroup.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_9_2");
                    BusSectionList[i].CLVT_CoordinatedAngle.ReadVariable(mApplicationText, sectionData, resetList, $"B_{i + 1}_9_3");
                }

                // Unit-wide values use fixed keys with no bus part.
                Frequency.ReadVariable(mApplicationText, sectionData, resetList, "B_1_0");
                Telecontrol.ReadVariable(mApplicationText, sectionData, resetList, "B_3_0");
                ActiveSettingsGroup.ReadVariable(mApplicationText, sectionData, resetList, "B_7_0");
                ControlViaHMI.ReadVariable(mApplicationText, sectionData, resetList, "B_10_0");
                OperVoltage.ReadVariable(mApplicationText, sectionData, resetList, "B_11_0");

                // Fabt files always end up with Telecontrol off, whatever value was just read from
                // the file.
                if (this.mFileData.IsFabt)
                {
                    Telecontrol.Value = false;
                }
            }
        }
    }
}
