/*
 * Holds the application's display strings as a flat set of public string properties, grouped by
 * regions named after the screens and features that use them, next to one shared
 * CommonDataContainer reference. The class is partial and derives from TextViewModelBase, so other
 * parts of the class and the base type can add members and behaviour, while this part only
 * declares storage. Every property is an auto-implemented get/set with no validation and no change
 * notification, so each value stays null until some code assigns it, and a later assignment is not
 * announced by anything in this part. Member names must stay unique across all partial parts,
 * because a duplicate declared in another part is a compile error.
 */
using System.Windows;

namespace VALMELIX.CommonViewModels
{
    /// <summary>
    /// Класс устанавлевает привязку к текстовым свойствам программы
    /// на основном View по дефолту
    /// </summary>
    public partial class ApplicationTextViewModel : TextViewModelBase
    {
        /// <summary>
        /// Readonly, so it can be assigned only in a field initializer or a constructor of this
        /// class, in any of its partial parts. After construction the reference cannot be replaced,
        /// but the object it points to can still change. It is public, so any holder of this view
        /// model can read it.
        /// </summary>
        public readonly CommonDataContainer CommonData;
        #region ==Переменные типы ЗВУ==
        /// <summary>
        /// Fifty caption members run from here to the end of the region, all named
        /// ProtectionCaption plus a middle part plus Text. Each middle part is kept exactly as
        /// written. Variants such as N, BF, F, V and A are separate properties, not parameters, so
        /// a new variant needs a property of its own.
        /// </summary>
        public string ProtectionCaption50Text { get; set; }
        public string ProtectionCaption50NText { get; set; }
        public string ProtectionCaption50BFText { get; set; }
        public string ProtectionCaption46Text { get; set; }
        public string ProtectionCaption67Text { get; set; }
        public string ProtectionCaption67NText { get; set; }
        public string ProtectionCaption32PText { get; set; }
        public string ProtectionCaption32QText { get; set; }
        public string ProtectionCaption37Text { get; set; }
        public string ProtectionCaption48_51LRText { get; set; }
        public string ProtectionCaption40Text { get; set; }
        public string ProtectionCaption21Text { get; set; }
        public string ProtectionCaption27RText { get; set; }
        public string ProtectionCaption27Text { get; set; }
        public string ProtectionCaption59Text { get; set; }
        public string ProtectionCaption59NText { get; set; }
        public string ProtectionCaption47Text { get; set; }
        public string ProtectionCaption81HText { get; set; }
        public string ProtectionCaption81LText { get; set; }
        public string ProtectionCaption79Text { get; set; }
        public string ProtectionCaption25Text { get; set; }
        public string ProtectionCaption49Text { get; set; }
        public string ProtectionCaption87TText { get; set; }
        public string ProtectionCaption87MText { get; set; }
        public string ProtectionCaption21FLText { get; set; }
        public string ProtectionCaption66Text { get; set; }
        /// <summary>
        /// From this member to the end of the F variants, most names repeat a caption declared
        /// above with an F added. For example, 27 appears as ProtectionCaption27Text and as
        /// ProtectionCaption27FText, two independent strings that are set separately.
        /// </summary>
        public string ProtectionCaption50FText { get; set; }
        public string ProtectionCaptionPDRFText { get; set; }
        public string ProtectionCaptionPDRSFText { get; set; }
        public string ProtectionCaption37FText { get; set; }
        public string ProtectionCaptionSCBFText { get; set; }
        public string ProtectionCaption27FText { get; set; }
        public string ProtectionCaption59FText { get; set; }
        public string ProtectionCaptionFiFText { get; set; }
        public string ProtectionCaption59NFText { get; set; }
        public string ProtectionCaption47FText { get; set; }
        public string ProtectionCaption81LFText { get; set; }
        public string ProtectionCaption25FText { get; set; }
        public string ProtectionCaption32QFText { get; set; }
        public string ProtectionCaption50NFText { get; set; }
        public string ProtectionCaption67NFText { get; set; }
        /// <summary>
        /// The V and A variants extend the same caption families further. For example, the 59
        /// family has four members (plain, F, V and A), and so does the 25 family. The 50 family
        /// has seven members (plain, N, BF, F, NF, A and V) spread across this region.
        /// </summary>
        public string ProtectionCaption59VText { get; set; }
        public string ProtectionCaption59NVText { get; set; }
        public string ProtectionCaption25VText { get; set; }
        public string ProtectionCaption25AText { get; set; }
        public string ProtectionCaption50AText { get; set; }
        public string ProtectionCaption27AText { get; set; }
        public string ProtectionCaption59AText { get; set; }
        public string ProtectionCaption59NAText { get; set; }
        public string ProtectionCaption50VText { get; set; }
        #endregion
        #region ==Переменные Обновление ПО==
        /// <summary>
        /// The six strings in this region are unrelated to the update logic itself; this part
        /// stores only their text.
        /// </summary>
        public string NotifyAboutUpdatesText { get; set; }
        public string AppUpdateText { get; set; }
        public string NewAppVersionIsAvailableText { get; set; }
        public string LatestVersionInstalledText { get; set; }
        public string CheckingForUpdatesText { get; set; }
        public string UpdateCheckFailedText { get; set; }
        #endregion
        #region Переменные рибонов
        /// <summary>
        /// The largest region, holding ribbon texts mixed with option labels and setting names.
        /// Further ribbon members also sit in a second ribbon region below.
        /// </summary>
        public string InstallText { get; set; }
        public string OpenText { get; set; }
        public string FileOpenText { get; set; }
        public string CurrentPrimaryText { get; set; }
        public string CancelButtonText { get; set; }
        public string MalfunctionActionsText { get; set; }
        public string VoltageModePhaseText { get; set; }
        public string VoltageModeInterphaseText { get; set; }
        public string VoltageModePositiveSeqText { get; set; }
        public string RecordLengthBeforeText { get; set; }
        public string TerminalInfoText { get; set; }
        public string CtSupervisionText { get; set; }
        public string VtSupervisionText { get; set; }
        public string FileSaveAsText { get; set; }
        public string RibbonTabUsingText { get; set; }
        /// <summary>
        /// Like ActiveSettingGroup further down, its name has no Text suffix, yet it is still just
        /// a string. Nothing in this part ties it to a culture object, so assigning it has no
        /// effect by itself.
        /// </summary>
        public string CultureName { get; set; }
        /// <summary>
        /// Six members numbered 0 to 5 with no gaps. An option number outside that range has no
        /// matching text in this class.
        /// </summary>
        public string ConfirmationOption0Text { get; set; }
        public string ConfirmationOption1Text { get; set; }
        public string ConfirmationOption2Text { get; set; }
        public string ConfirmationOption3Text { get; set; }
        public string ConfirmationOption4Text { get; set; }
        public string ConfirmationOption5Text { get; set; }
        public string ByOperationText { get; set; }
        public string ByOperationWithSwitchControlText { get; set; }
        public string BySwitchingTheSwitchText { get; set; }
        public string NotSupervisedText { get; set; }
        public string WithoutLatchText { get; set; }
        public string WithLatchText { get; set; }
        public string EntryText { get; set; }
        public string TerminalTypeText { get; set; }
        public string FilePrintText { get; set; }
        public string OperationListText { get; set; }
        public string MeasureText { get; set; }
        public string MeasuresText { get; set; }
        public string NoText { get; set; }
        public string OnText { get; set; }
        public string CBControlText { get; set; }
        public string HelpAboutText { get; set; }
        public string DeleteText { get; set; }
        public string ConformationByI1_I2Text { get; set; }
        public string NumberOfLineSectionsText { get; set; }
        public string CalculationTimeText { get; set; }
        public string NEqualsText { get; set; }
        public string NText { get; set; }
        public string ActivationFaultLocatorText { get; set; }
        public string CircuitBreakerControlText { get; set; }
        public string SwitchControlText { get; set; }
        public string TrolleyPositionControlText { get; set; }
        public string GroundKnifePositionControlText { get; set; }
        public string TypeSwitchText { get; set; }
        /// <summary>
        /// The four type members are counted with words from One to Four, while the option groups
        /// elsewhere use digits starting at 0. Follow the scheme already used by a group when
        /// adding an entry to it.
        /// </summary>
        public string TypeSwitchTypeOneText { get; set; }
        public string TypeSwitchTypeTwoText { get; set; }
        public string TypeSwitchTypeThreeText { get; set; }
        public string TypeSwitchTypeFourText { get; set; }
        public string CellTypeText { get; set; }
        /// <summary>
        /// Three members counted with words from One to Three, separate from the CellTypeText
        /// heading above them.
        /// </summary>
        public string CellTypeOneText { get; set; }
        public string CellTypeTwoText { get; set; }
        public string CellTypeThreeText { get; set; }
        public string SynchroCheckText { get; set; }
        public string DCKeyControlText { get; set; }
        public string ControlOfEngineStartsText { get; set; }
        public string TotalNumberOfStartsText { get; set; }
        public string TheNumberOfHotStartsText { get; set; }
        public string StartUpTimeText { get; set; }
        public string BlockingInCaseOfAFailedLaunchText { get; set; }
        public string ResetTheBlockText { get; set; }
        public string BlockingTimeText { get; set; }
        public string ResolutionTimeText { get; set; }
        public string FileReportCompareText { get; set; }
        public string DownloadText { get; set; }
        public string SpecialFunctionsText { get; set; }
        public string RibbonTabFileText { get; set; }
        public string OutputSwitchParamText { get; set; }
        public string ProtectionSettingsButtonText { get; set; }
        public string LogicalEquationsButtonText { get; set; }
        public string ControlMatrixButtonText { get; set; }
        public string OscilSettingsButtonText { get; set; }
        public string MnemoSchemeEditorButtonText { get; set; }
        public string FBDEditorButtonText { get; set; }
        public string ReturnCoefficientText { get; set; }
        public string FeederTypeText { get; set; }
        public string BusCouplerTypeText { get; set; }
        public string IFBCountText { get; set; }
        public string CT_SchemeText { get; set; }
        public string CalibrationFactorText { get; set; }
        public string PrintLabelsText { get; set; }
        public string PrintLampLabelsText { get; set; }
        public string PrintTypeLabelsText { get; set; }
        public string PrintAllText { get; set; }
        public string MinimalVoltageText { get; set; }
        /// <summary>
        /// The control matrix strings are scattered across the class. Row members sit here (Two),
        /// four lines below (Four), further down in this region (Three) and much lower (One).
        /// Column members sit just below (Two) and further down (Three, One), and ControlMatrixText
        /// and ControlMatrixButtonText are separate members again, so search the whole class when
        /// changing this set.
        /// </summary>
        public string ControlMatrixRowTwoText { get; set; }
        public string CtVtSupervisionText { get; set; }
        public string ActiveSettingGroup { get; set; }
        public string ControlMatrixColumnTwoText { get; set; }
        public string ControlMatrixRowFourText { get; set; }
        public string PulseText { get; set; }
        public string PulseWithInterruptionText { get; set; }
        /// <summary>
        /// Three application type labels, matched by the three new-file tooltip members in the
        /// mainwindow region.
        /// </summary>
        public string ApplicationTypeFabtText { get; set; }
        public string ApplicationTypeRpaText { get; set; }
        public string ApplicationTypeAbtText { get; set; }
        public string ThresholdsText { get; set; }
        public string ThresholdsByTripZoneText { get; set; }
        public string ThresholdsByUText { get; set; }
        public string ThresholdText { get; set; }
        public string RibbonTabOptionsText { get; set; }
        public string FileCloseText { get; set; }
        public string Ih2ThresholdText { get; set; }
        public string LatchText { get; set; }
        public string LatchedText { get; set; }
        public string RecordLengthText { get; set; }
        public string InputAssignmentText { get; set; }
        public string TimeSettingText { get; set; }
        public string DelayForExcessiveStartingTimeText { get; set; }
        public string OptionLanguageText { get; set; }
        public string HelpUpdateText { get; set; }
        public string RecordLengthAfterText { get; set; }
        public string CurrentThresholdText { get; set; }
        public string PDRFCurrentThresholdText { get; set; }
        public string CurrentZeroSeqThresholdText { get; set; }
        public string CurrentSumThresholdText { get; set; }
        public string NominalLoadCurrentText { get; set; }
        public string InputAssignmentHeaderZeroText { get; set; }
        public string ControlMatrixRowThreeText { get; set; }
        public string InputText { get; set; }
        public string DownloadAllText { get; set; }
        public string RibbonTabTerminalText { get; set; }
        public string RegistrationOfLaunchesText { get; set; }
        public string SuccessfulStartsText { get; set; }
        public string UnsuccessfulStartsText { get; set; }
        public string EngineStartCounterText { get; set; }
        #endregion
        #region Переменные типов измерения/деления
        /// <summary>
        /// Seven measurement type labels, none of which carries the Text suffix. They are unrelated
        /// members to the CtType and VtType strings declared much lower.
        /// </summary>
        public string CurrentTransformer { get; set; }
        public string VoltageTransformer { get; set; }
        public string RogowskyCoil { get; set; }
        public string CapacitiveDivider { get; set; }
        public string CapacitiveResistiveDivider { get; set; }
        public string CapacitiveCapacitiveDivider { get; set; }
        public string ResistiveResistiveDivider { get; set; }
        #endregion

        #region  Переменные formsetpassword
        /// <summary>
        /// The formsetpassword region label appears three times in the class: here, before
        /// HelpBlockText and before the New and Confirm labels. Regions only group lines in the
        /// editor, so each repeat is simply another block of members.
        /// </summary>
        public string SetPasswordLabelPasswordText { get; set; }
        #endregion

        #region Переменные panelinformation
        public string MirText { get; set; }
        public string StateText { get; set; }
        public string ControlLogicText { get; set; }
        public string EquationText { get; set; }
        #endregion
        #region Переменные измерения I0
        public string MeasuringI0Text { get; set; }
        public string MeasuringI0OneText { get; set; }
        public string MeasuringI0TwoText { get; set; }
        #endregion

        #region Переменные рибона
        /// <summary>
        /// Second ribbon region, with its own set of members kept apart from the first one.
        /// </summary>
        public string RibbonTabParamText { get; set; }
        public string CT_SecondaryText { get; set; }
        public string BBVTText { get; set; }
        public string CLVTText { get; set; }
        public string ZSCTText { get; set; }
        public string SyncSourceBBVTText { get; set; }
        public string SyncSourceCLVTText { get; set; }
        public string FrequencyThresholdText { get; set; }
        #endregion

        #region Переменные statusbar
        /// <summary>
        /// The statusbar region repeats lower down, once for the date text and once for the SCADA
        /// diagnostic strings.
        /// </summary>
        public string StatusBarConnectionStatusToolTipText { get; set; }
        public string StatusBarConnectionWayToolTipText { get; set; }
        #endregion

        #region Переменные parameterless
        /// <summary>
        /// The parameterless region label repeats many times in this class and groups unrelated
        /// members. It has no effect on the compiled type.
        /// </summary>
        public string FeederText { get; set; }
        public string BusCouplerText { get; set; }
        #endregion
        #region Переменные mnemoscheme
        public string CrossText { get; set; }
        public string ComponentEMText { get; set; }
        public string ComponentJunctionText { get; set; }
        public string ComponentTextText { get; set; }
        public string ComponentMeasureText { get; set; }
        public string ComponentLampText { get; set; }
        public string TextBlockPreviewText { get; set; }
        #endregion

        #region Переменные parameterless
        /// <summary>
        /// Further texts under a repeated parameterless label, independent of the FeederText and
        /// BusCouplerText block above.
        /// </summary>
        public string GeneratorText { get; set; }
        public string MotorText { get; set; }
        public string BusCouplerBypassText { get; set; }
        public string BusCouplerPlusBypassText { get; set; }
        public string PowerThresholdText { get; set; }
        #endregion
        #region Переменные languageform
        public string SettingLanguageLabelText { get; set; }
        #endregion

        #region Переменные mainwindow
        public string FileSaveText { get; set; }
        public string FileNewRpaToolTipText { get; set; }
        public string FileNewFabtToolTipText { get; set; }
        public string FileNewAbtToolTipText { get; set; }
        public string OffText { get; set; }
        public string ActivateProtectionText { get; set; }
        public string VoltageMeasureV0Text { get; set; }
        /// <summary>
        /// A separate member from the fifty ProtectionCaption members above, even though the names
        /// share a prefix. Changing one does not change the others.
        /// </summary>
        public string ProtectionCaptionText { get; set; }
        public string OscilRecordingHeaderText { get; set; }
        /// <summary>
        /// Four V0 choices are declared (None, Meas3, Calc and MeasV3), but only three tooltip
        /// members follow. None has no tooltip text in this class.
        /// </summary>
        public string VoltageMeasureV0NoneText { get; set; }
        public string VoltageMeasureV0Meas3Text { get; set; }
        public string VoltageMeasureV0CalcText { get; set; }
        public string VoltageMeasureV0MeasV3Text { get; set; }
        public string VoltageMeasureV0Meas3ToolTipText { get; set; }
        public string VoltageMeasureV0CalcToolTipText { get; set; }
        public string VoltageMeasureV0MeasV3ToolTipText { get; set; }
        /// <summary>
        /// Seven level tooltip members: two each for 27F, 59F and 59V, plus one for 49. A new level
        /// needs its own property.
        /// </summary>
        public string LevelActivation27F1ToolTipText { get; set; }
        public string LevelActivation27F2ToolTipText { get; set; }
        public string LevelActivation59F1ToolTipText { get; set; }
        public string LevelActivation59F2ToolTipText { get; set; }
        public string LevelActivation59V1ToolTipText { get; set; }
        public string LevelActivation59V2ToolTipText { get; set; }
        public string LevelActivation49ToolTipText { get; set; }
        public string CheckKey50BFToolTipText { get; set; }
        public string TimeSettingToolTipText { get; set; }
        public string VoltagePrimaryText { get; set; }
        public string TypeText { get; set; }
        #endregion

        /// <summary>
        /// Members outside any region sit between regions throughout the class. Their position says
        /// nothing about which screen uses them.
        /// </summary>
        public string OscilSettingsCaptionText { get; set; }
        public string LogicalEquationsText { get; set; }
        public string InversionText { get; set; }
        public string CreateText { get; set; }
        public string PasswordText { get; set; }

        #region Переменные oflinemode
        public string OfflineModeText { get; set; }
        #endregion
        /// <summary>
        /// Independent from FileCloseText and CancelButtonText, so each of these close or cancel
        /// texts must be assigned on its own.
        /// </summary>
        public string CloseText { get; set; }


        #region Переменные jobbook
        public string IsOnText { get; set; }
        #endregion

        public string ControlMatrixColumnThreeText { get; set; }
        public string UThresholdText { get; set; }
        public string UThresholdVsoText { get; set; }
        public string PermittedRatioPQText { get; set; }
        public string PermittedRatioQPText { get; set; }
        public string DescriptionText { get; set; }
        public string OutputSwitchHeaderZeroText { get; set; }
        #region Переменные updateform
        public string UpdateText { get; set; }
        public string UpdatingText { get; set; }
        #endregion
        #region Переменные optionmenuform
        public string LanguageLabelText { get; set; }
        #endregion
        #region Переменные statusbar
        public string StatusBarDateText { get; set; }
        #endregion
        #region Переменные jobjournal
        public string VoltageModeText { get; set; }
        #endregion
        #region Переменные fileprintform
        public string FilePrintSettingsText { get; set; }
        public string NewDocumentNameText { get; set; }
        #endregion  
        /// <summary>
        /// Declared between regions with no group of its own, next to the file print block.
        /// </summary>
        public string BoardNumberText { get; set; }

        #region Переменные parameterless
        public string NameText { get; set; }
        public string ConnectButtonText { get; set; }
        public string MAUnloadButtonText { get; set; }
        public string UsingErrorMessagesText { get; set; }
        public string TimeDelaysText { get; set; }
        public string MessageText { get; set; }
        #endregion
        public string SettingConnectButtonText { get; set; }
        #region Переменные mnemoscheme
        public string EditText { get; set; }
        #endregion

        public string AdditionalParametersText { get; set; }
        /// <summary>
        /// Despite their names, CurrentFrequency and SampleCount are strings, not numbers. Nothing
        /// here parses or range-checks them, so any text, including null, is accepted.
        /// </summary>
        public string CurrentFrequency { get; set; }
        public string SampleCount { get; set; }

        #region Переменные formsetpassword
        public string HelpBlockText { get; set; }
        #endregion

        public string OutputVariablesText { get; set; }
        /// <summary>
        /// YesText and NoText are far apart in the class (NoText sits in the first ribbon region)
        /// and are assigned independently.
        /// </summary>
        public string YesText { get; set; }

        #region Переменные parameterless
        public string ConnectText { get; set; }
        public string ValueText { get; set; }
        public string VariablesText { get; set; }
        /// <summary>
        /// Unit texts come in fixed sets. Active, reactive and full power each have base, Kilo and
        /// Mega forms (nine members in all). Voltage, ampere and resistance have only base and Kilo
        /// forms, so no Mega text exists for those three.
        /// </summary>
        public string DegreeUnitText { get; set; }
        public string FrequencyUnitText { get; set; }
        public string MillisecondUnitText { get; set; }
        public string SecondUnitText { get; set; }
        public string MinuteUnitText { get; set; }
        public string VoltUnitText { get; set; }
        public string VoltKiloUnitText { get; set; }
        public string AmpereUnitText { get; set; }
        public string AmpereKiloUnitText { get; set; }
        public string ActivePowerUnitText { get; set; }
        public string ActivePowerKiloUnitText { get; set; }
        public string ActivePowerMegaUnitText { get; set; }
        public string ReactivePowerUnitText { get; set; }
        public string ReactivePowerKiloUnitText { get; set; }
        public string ReactivePowerMegaUnitText { get; set; }
        public string FullPowerUnitText { get; set; }
        public string FullPowerKiloUnitText { get; set; }
        public string FullPowerMegaUnitText { get; set; }
        public string ResistanceUnitText { get; set; }
        public string ResistanceKiloUnitText { get; set; }
        /// <summary>
        /// Six stand-alone prefix texts from Nano to Giga, separate from the combined unit members
        /// above.
        /// </summary>
        public string UnitNanoText { get; set; }
        public string UnitMicroText { get; set; }
        public string UnitMilliText { get; set; }
        public string UnitKiloText { get; set; }
        public string UnitMegaText { get; set; }
        public string UnitGigaText { get; set; }
        public string ConfirmationText { get; set; }
        #endregion

        public string ControlMatrixRowOneText { get; set; }

        #region Переменные parameterless
        public string DiagnosticButtonText { get; set; }
        public string MirDiagnosticsText { get; set; }
        public string CalibrationFactorButtonText { get; set; }
        public string InputVariablesText { get; set; }
        #endregion

        #region Переменные oflinemode
        public string OscilStartText { get; set; }
        #endregion

        #region Переменные formsetpassword
        public string SetPasswordLabelNewText { get; set; }
        public string SetPasswordLabelConfirmText { get; set; }
        #endregion

        public string FilePrintPreviewText { get; set; }
        public string ControlMatrixText { get; set; }
        public string ControlMatrixColumnOneText { get; set; }
        public string ActiveMarkText { get; set; }
        public string MalfunctionCurveText { get; set; }
        /// <summary>
        /// Fourteen option members numbered 0 to 13 with no gaps, under the MalfunctionCurveText
        /// heading.
        /// </summary>
        public string MalfunctionCurveOption0Text { get; set; }
        public string MalfunctionCurveOption1Text { get; set; }
        public string MalfunctionCurveOption2Text { get; set; }
        public string MalfunctionCurveOption3Text { get; set; }
        public string MalfunctionCurveOption4Text { get; set; }
        public string MalfunctionCurveOption5Text { get; set; }
        public string MalfunctionCurveOption6Text { get; set; }
        public string MalfunctionCurveOption7Text { get; set; }
        public string MalfunctionCurveOption8Text { get; set; }
        public string MalfunctionCurveOption9Text { get; set; }
        public string MalfunctionCurveOption10Text { get; set; }
        public string MalfunctionCurveOption11Text { get; set; }
        public string MalfunctionCurveOption12Text { get; set; }
        public string MalfunctionCurveOption13Text { get; set; }
        public string LoadVariablesText { get; set; }

        #region Переменные parameterless
        public string ConnectionBlockText { get; set; }
        public string ManualConnectionText { get; set; }
        #endregion

        public string ButtonConnectToolTipText { get; set; }
        public string UploadToolTipText { get; set; }

        #region Переменные parameterless
        public string DeviceConnectionText { get; set; }
        public string DiscreteInputsText { get; set; }
        public string DiscreteOutputsText { get; set; }
        public string ConfigurationUsingTypeLabelText { get; set; }
        /// <summary>
        /// Four scheme labels, separate from VT_SchemeText and CT_SchemeText, which are declared
        /// elsewhere.
        /// </summary>
        public string VoltageScheme3UphText { get; set; }
        public string VoltageScheme3UlText { get; set; }
        public string VoltageScheme2UlText { get; set; }
        public string VoltageSchemeUlText { get; set; }

        public string VT_SchemeText { get; set; }
        public string HelpText { get; set; }
        public string TerminalPasswordText { get; set; }
        #endregion

        public string SettingsText { get; set; }
        public string GroupBText { get; set; }
        public string GroupAText { get; set; }
        public string ByInputText { get; set; }

        #region Переменные statusbar
        public string DiagnosticSCADAText { get; set; }
        public string DiagnosticBlockSCADAToolTip { get; set; }
        #endregion

        public string SCADAText { get; set; }
        public string AngleText { get; set; }
        public string LineText { get; set; }
        public string ArrowAtTheStartText { get; set; }
        public string ArrowAtTheEndText { get; set; }
        public string ArrowOnBothSidesText { get; set; }
        public string DirectionText { get; set; }
        /// <summary>
        /// Eight members formed from a type number 1 to 4 and an option number 0 or 1. The type
        /// counts from 1 and the option counts from 0, so DirectionType1Option0Text is the first
        /// text of the first type.
        /// </summary>
        public string DirectionType1Option0Text { get; set; }
        public string DirectionType1Option1Text { get; set; }
        public string DirectionType2Option0Text { get; set; }
        public string DirectionType2Option1Text { get; set; }
        public string DirectionType3Option0Text { get; set; }
        public string DirectionType3Option1Text { get; set; }
        public string DirectionType4Option0Text { get; set; }
        public string DirectionType4Option1Text { get; set; }
        /// <summary>
        /// Three 67N options (0 to 2) and two direction relay options (0 and 1), each a separate
        /// string.
        /// </summary>
        public string Type67NOption0Text { get; set; }
        public string Type67NOption1Text { get; set; }
        public string Type67NOption2Text { get; set; }
        public string PowerDirectionRelayOption0Text { get; set; }
        public string PowerDirectionRelayOption1Text { get; set; }
        public string LogicInputText { get; set; }
        public string ConfigurationText { get; set; }
        public string LegendText { get; set; }
        public string VoltageSecondaryText { get; set; }
        public string FilePrintConfigurationText { get; set; }
        public string TerminalDefaultText { get; set; }
        public string ApplyButtonText { get; set; }
        public string IsUsedText { get; set; }
        /// <summary>
        /// No Text suffix, unlike most neighbours, but still a plain string property.
        /// </summary>
        public string Telecontrol { get; set; }

        #region Переменные parameterless
        public string OscillogramsText { get; set; }
        public string LocalVariablesText { get; set; }
        public string LocalVariablesNonVolatilesText { get; set; }
        public string ConstantsText { get; set; }
        public string ControlFunctionsText { get; set; }
        public string InputsText { get; set; }
        public string OutputsText { get; set; }
        public string LocalsText { get; set; }
        #region Переменные общие
        /// <summary>
        /// This region is nested inside the surrounding parameterless region, and both close
        /// together below it.
        /// </summary>
        public string ProtectionLevelText { get; set; }
        public string ProtectionLevelShortText { get; set; }
        public string TypePowerOption0Text { get; set; }
        public string TypePowerOption1Text { get; set; }
        public string BlockIh2Text { get; set; }
        #endregion
        #endregion

        #region Переменные formdiagnostic
        public string IODiagnosticsText { get; set; }
        public string IndicatorDiagnosticsText { get; set; }
        public string NetworkDiagnosticsText { get; set; }
        #endregion

        #region Переменные общ.диагностики
        public string ProtectionDiagnosticsText { get; set; }
        #endregion

        #region Переменные в слоях "Состояние МП" довольно много!!!
        /// <summary>
        /// Board state texts. The list of individual board kinds follows outside this region.
        /// </summary>
        public string BoardStateText { get; set; }
        public string PowerSupplyText { get; set; }
        public string MalfunctionText { get; set; }
        public string ReadinessText { get; set; }
        public string DateAndTimeText { get; set; }
        #endregion


        public string FileSizeText { get; set; }
        public string FileManagerText { get; set; }
        public string SynchronizationText { get; set; }
        public string NotInstalledText { get; set; }
        /// <summary>
        /// Board kind labels. Each one is an independent string, and none is linked to a board
        /// object in this part.
        /// </summary>
        public string AnalogBoardText { get; set; }
        public string BoardText { get; set; }
        public string DigitalInputOutputBoardText { get; set; }
        public string DigitalInputBoardText { get; set; }
        public string DigitalOutputBoardText { get; set; }
        public string PowerBoardText { get; set; }
        public string InterfaceBoardText { get; set; }
        public string ExternalInterfaceBoardText { get; set; }
        public string MotherBoardText { get; set; }
        public string OperationalText { get; set; }
        public string NoOperationalText { get; set; }
        public string InputAndOutputText { get; set; }
        public string TestStartText { get; set; }
        public string TestStopText { get; set; }
        public string TestQuestionText { get; set; }
        public string ProtocolText { get; set; }
        public string SynchronizeText { get; set; }
        public string ParameterText { get; set; }
        /// <summary>
        /// The received and transmitted counts are stored here only as label texts, not as
        /// counters.
        /// </summary>
        public string ReceivedCharactersText { get; set; }
        public string TransmittedCharactersText { get; set; }
        public string ReceivedPackagesText { get; set; }
        public string TransmittedPackagesText { get; set; }
        public string CurrentProtectionText { get; set; }
        public string NumberLevelText { get; set; }
        public string UnitText { get; set; }
        public string OutputText { get; set; }
        public string FastOutputText { get; set; }
        public string PowerFastOutputText { get; set; }
        public string TerminalReadyText { get; set; }
        public string CalculatedValuesText { get; set; }

        #region Переменные диагностики
        public string CalibrationsCoefficientText { get; set; }
        public string RunCalibrateText { get; set; }
        public string SetManualText { get; set; }
        #endregion

        public string SelectChannelsText { get; set; }

        #region Переменные parameterless
        public string InstructionText { get; set; }
        public string StartText { get; set; }
        #endregion

        public string CurrentNominalText { get; set; }

        #region Переменные parameterless
        /// <summary>
        /// Three paragraph members numbered from 1 to 3, unlike the zero-based option groups.
        /// </summary>
        public string CalibrationInstructionParagraph1Text { get; set; }
        public string CalibrationInstructionParagraph2Text { get; set; }
        public string CalibrationInstructionParagraph3Text { get; set; }
        #endregion

        #region Переменные схемы соединения обмоток
        public string WindingGroupText { get; set; }
        public string WindingGroupVTText { get; set; }
        /// <summary>
        /// Ten members numbered 0 to 9, followed by four letter forms (Y, Yn, D and Dn). The two
        /// group headings above are separate strings.
        /// </summary>
        public string WindingGroup0Text { get; set; }
        public string WindingGroup1Text { get; set; }
        public string WindingGroup2Text { get; set; }
        public string WindingGroup3Text { get; set; }
        public string WindingGroup4Text { get; set; }
        public string WindingGroup5Text { get; set; }
        public string WindingGroup6Text { get; set; }
        public string WindingGroup7Text { get; set; }
        public string WindingGroup8Text { get; set; }
        public string WindingGroup9Text { get; set; }
        public string WindingGroupYText { get; set; }
        public string WindingGroupYnText { get; set; }
        public string WindingGroupDText { get; set; }
        public string WindingGroupDnText { get; set; }
        #endregion
        public string VoltmeterText { get; set; }

        #region Переменные parameterless
        public string GroupText { get; set; }
        public string CoordinatedAngleText { get; set; }
        public string IFText { get; set; }
        public string BBText { get; set; }
        public string CLText { get; set; }
        public string CTText { get; set; }
        public string VTText { get; set; }
        #endregion
        /// <summary>
        /// RC, CD, CC_RR and CR are plain string auto-properties with no Text suffix. They are
        /// independent of the VtType and CtType members below.
        /// </summary>
        public string RC { get; set; }
        public string CD { get; set; }
        public string CC_RR { get; set; }
        public string CR { get; set; }

        #region Переменные parameterless
        /// <summary>
        /// VtType and CtType texts. The IPM forms are separate members, so each base type and its
        /// IPM form are assigned on their own.
        /// </summary>
        public string VtTypeNetwork { get; set; }
        public string VtTypeVTText { get; set; }
        public string VtTypeCDText { get; set; }
        public string VtTypeCC_RR_IPMText { get; set; }
        public string VtTypeCR_IPMText { get; set; }
        public string CtTypeCTText { get; set; }
        public string CtTypeRCText { get; set; }
        public string CtTypeCT_IPMText { get; set; }
        public string CtTypeRC_IPMText { get; set; }
        public string ControlViaHMI { get; set; }
        public string VTSText { get; set; }
        #endregion
        public string VtBreakerSupervisionText { get; set; }
        public string BlockContactNOText { get; set; }
        public string BlockContactNCText { get; set; }

        #region Переменные parameterless
        public string FuseText { get; set; }
        #endregion
        public string DiscreteInNumberToolTipText { get; set; }
        /// <summary>
        /// Three message caption texts, assigned independently of one another.
        /// </summary>
        public string CaptionErrorMessageText { get; set; }
        public string CaptionWarningMessageText { get; set; }
        public string CaptionInformationMessageText { get; set; }
        #region Переменные формы Msg
        public string TerminalWorkModeWarningText { get; set; }
        #endregion

        #region Переменные form оscil
        public string TimeOfReturnText { get; set; }
        public string OperatingTimeText { get; set; }
        #endregion



        public string SelectVtText { get; set; }
        public string VoltageSourceBBVTText { get; set; }
        public string VoltageSourceCLVTText { get; set; }
        public string TripLogicText { get; set; }
        /// <summary>
        /// Two trip logic options counted with words, under the TripLogicText heading.
        /// </summary>
        public string TripLogicOneText { get; set; }
        public string TripLogicTwoText { get; set; }
        #region Переменные формы для монтитра
        public string DelayFromMemoryText { get; set; }
        #endregion
        public string SectorText { get; set; }
        public string LowerLimitText { get; set; }
        public string HigherLimitText { get; set; }
        /// <summary>
        /// Three legend members counted One to Three, separate from the LegendText and MatrixLegend
        /// headings elsewhere.
        /// </summary>
        public string MatrixLegendOneText { get; set; }
        public string MatrixLegendTwoText { get; set; }
        public string MatrixLegendThreeText { get; set; }
        public string OtherUseText { get; set; }
        public string BFKeyCheckText { get; set; }
        /// <summary>
        /// The last five members use upper case with underscores and no Text suffix. They are still
        /// plain string auto-properties, kept in the exact spelling shown.
        /// </summary>
        public string RDI_NOT_USED { get; set; }
        public string RDI_USER { get; set; }
        public string RDI_CB_CLOSED { get; set; }
        public string RDI_CB_OPEN { get; set; }
        public string RDI_CB_READY { get; set; }
    }
}
