namespace Languages
{

    internal partial class ru_RU {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Languages.ru_RU", typeof(ru_RU).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string CommandCompleteText {
            get {
                return ResourceManager.GetString("CommandCompleteText", resourceCulture);
            }
        }
        internal static string CommonParametersText {
            get {
                return ResourceManager.GetString("CommonParametersText", resourceCulture);
            }
        }
        internal static string CompanyNameText {
            get {
                return ResourceManager.GetString("CompanyNameText", resourceCulture);
            }
        }
        internal static string ComponentAddedText {
            get {
                return ResourceManager.GetString("ComponentAddedText", resourceCulture);
            }
        }
        internal static string ComponentBreakerText {
            get {
                return ResourceManager.GetString("ComponentBreakerText", resourceCulture);
            }
        }
        internal static string ComponentBroughtForwardText {
            get {
                return ResourceManager.GetString("ComponentBroughtForwardText", resourceCulture);
            }
        }
        internal static string ComponentCTText {
            get {
                return ResourceManager.GetString("ComponentCTText", resourceCulture);
            }
        }
        internal static string ComponentEMText {
            get {
                return ResourceManager.GetString("ComponentEMText", resourceCulture);
            }
        }
        internal static string ComponentGndText {
            get {
                return ResourceManager.GetString("ComponentGndText", resourceCulture);
            }
        }
        internal static string ComponentJunctionText {
            get {
                return ResourceManager.GetString("ComponentJunctionText", resourceCulture);
            }
        }
        internal static string ComponentKeyText {
            get {
                return ResourceManager.GetString("ComponentKeyText", resourceCulture);
            }
        }
        internal static string ComponentLampText {
            get {
                return ResourceManager.GetString("ComponentLampText", resourceCulture);
            }
        }
        internal static string ComponentLineText {
            get {
                return ResourceManager.GetString("ComponentLineText", resourceCulture);
            }
        }
        internal static string ComponentLoadText {
            get {
                return ResourceManager.GetString("ComponentLoadText", resourceCulture);
            }
        }
        internal static string ComponentMeasureText {
            get {
                return ResourceManager.GetString("ComponentMeasureText", resourceCulture);
            }
        }
        internal static string ComponentMovedText {
            get {
                return ResourceManager.GetString("ComponentMovedText", resourceCulture);
            }
        }
        internal static string ComponentPropertiesText {
            get {
                return ResourceManager.GetString("ComponentPropertiesText", resourceCulture);
            }
        }
        internal static string ComponentPropertyChangedText {
            get {
                return ResourceManager.GetString("ComponentPropertyChangedText", resourceCulture);
            }
        }
        internal static string ComponentPTText {
            get {
                return ResourceManager.GetString("ComponentPTText", resourceCulture);
            }
        }
        internal static string ComponentRemovedText {
            get {
                return ResourceManager.GetString("ComponentRemovedText", resourceCulture);
            }
        }
        internal static string ComponentsAddedText {
            get {
                return ResourceManager.GetString("ComponentsAddedText", resourceCulture);
            }
        }
        internal static string ComponentSentBackwardText {
            get {
                return ResourceManager.GetString("ComponentSentBackwardText", resourceCulture);
            }
        }
        internal static string ComponentsMovedText {
            get {
                return ResourceManager.GetString("ComponentsMovedText", resourceCulture);
            }
        }
        internal static string ComponentsRemovedText {
            get {
                return ResourceManager.GetString("ComponentsRemovedText", resourceCulture);
            }
        }
        internal static string ComponentsText {
            get {
                return ResourceManager.GetString("ComponentsText", resourceCulture);
            }
        }
        internal static string ComponentTextText {
            get {
                return ResourceManager.GetString("ComponentTextText", resourceCulture);
            }
        }
        internal static string ComponentTrolleyText {
            get {
                return ResourceManager.GetString("ComponentTrolleyText", resourceCulture);
            }
        }
        internal static string ComponentVTText {
            get {
                return ResourceManager.GetString("ComponentVTText", resourceCulture);
            }
        }
        internal static string ComponentZSCTText {
            get {
                return ResourceManager.GetString("ComponentZSCTText", resourceCulture);
            }
        }
        internal static string ComtradeModeAdaptiveText {
            get {
                return ResourceManager.GetString("ComtradeModeAdaptiveText", resourceCulture);
            }
        }
        internal static string ComtradeModeLimitedText {
            get {
                return ResourceManager.GetString("ComtradeModeLimitedText", resourceCulture);
            }
        }
        internal static string ComtradeModeUnlimitedText {
            get {
                return ResourceManager.GetString("ComtradeModeUnlimitedText", resourceCulture);
            }
        }
        internal static string ComtradeTestInProgressText {
            get {
                return ResourceManager.GetString("ComtradeTestInProgressText", resourceCulture);
            }
        }
        internal static string ComtradeTestText {
            get {
                return ResourceManager.GetString("ComtradeTestText", resourceCulture);
            }
        }
        internal static string ConfigurableText {
            get {
                return ResourceManager.GetString("ConfigurableText", resourceCulture);
            }
        }
        internal static string ConfigurationFileNotFoundText {
            get {
                return ResourceManager.GetString("ConfigurationFileNotFoundText", resourceCulture);
            }
        }
        internal static string ConfigurationNotResponseText {
            get {
                return ResourceManager.GetString("ConfigurationNotResponseText", resourceCulture);
            }
        }
        internal static string ConfigurationProtocolText {
            get {
                return ResourceManager.GetString("ConfigurationProtocolText", resourceCulture);
            }
        }
        internal static string ConfigurationText {
            get {
                return ResourceManager.GetString("ConfigurationText", resourceCulture);
            }
        }
        internal static string ConfigurationUsingTypeLabelText {
            get {
                return ResourceManager.GetString("ConfigurationUsingTypeLabelText", resourceCulture);
            }
        }
        internal static string ConfirmationOption0Text {
            get {
                return ResourceManager.GetString("ConfirmationOption0Text", resourceCulture);
            }
        }
        internal static string ConfirmationOption1Text {
            get {
                return ResourceManager.GetString("ConfirmationOption1Text", resourceCulture);
            }
        }
        internal static string ConfirmationOption2Text {
            get {
                return ResourceManager.GetString("ConfirmationOption2Text", resourceCulture);
            }
        }
        internal static string ConformationBy27Text {
            get {
                return ResourceManager.GetString("ConformationBy27Text", resourceCulture);
            }
        }
        internal static string ConformationBy27ToolTipText {
            get {
                return ResourceManager.GetString("ConformationBy27ToolTipText", resourceCulture);
            }
        }
        internal static string ConnectButtonText {
            get {
                return ResourceManager.GetString("ConnectButtonText", resourceCulture);
            }
        }
        internal static string ConnectCoefficientText {
            get {
                return ResourceManager.GetString("ConnectCoefficientText", resourceCulture);
            }
        }
        internal static string ConnectedStateText {
            get {
                return ResourceManager.GetString("ConnectedStateText", resourceCulture);
            }
        }
        internal static string ConnectingText {
            get {
                return ResourceManager.GetString("ConnectingText", resourceCulture);
            }
        }
        internal static string ConnectionBlockText {
            get {
                return ResourceManager.GetString("ConnectionBlockText", resourceCulture);
            }
        }
        internal static string ConnectionCheckZoneText {
            get {
                return ResourceManager.GetString("ConnectionCheckZoneText", resourceCulture);
            }
        }
        internal static string ConnectionText {
            get {
                return ResourceManager.GetString("ConnectionText", resourceCulture);
            }
        }
        internal static string ConnectText {
            get {
                return ResourceManager.GetString("ConnectText", resourceCulture);
            }
        }
        internal static string ConstantsText {
            get {
                return ResourceManager.GetString("ConstantsText", resourceCulture);
            }
        }
        internal static string ControlCircuitSettingText {
            get {
                return ResourceManager.GetString("ControlCircuitSettingText", resourceCulture);
            }
        }
        internal static string ControlFunctionsText {
            get {
                return ResourceManager.GetString("ControlFunctionsText", resourceCulture);
            }
        }
        internal static string ControlLogicText {
            get {
                return ResourceManager.GetString("ControlLogicText", resourceCulture);
            }
        }
        internal static string ControlMatrixButtonText {
            get {
                return ResourceManager.GetString("ControlMatrixButtonText", resourceCulture);
            }
        }
        internal static string ControlMatrixColumnOneText {
            get {
                return ResourceManager.GetString("ControlMatrixColumnOneText", resourceCulture);
            }
        }
        internal static string ControlMatrixColumnThreeText {
            get {
                return ResourceManager.GetString("ControlMatrixColumnThreeText", resourceCulture);
            }
        }
        internal static string ControlMatrixColumnTwoText {
            get {
                return ResourceManager.GetString("ControlMatrixColumnTwoText", resourceCulture);
            }
        }
        internal static string ControlMatrixRowFourText {
            get {
                return ResourceManager.GetString("ControlMatrixRowFourText", resourceCulture);
            }
        }
        internal static string ControlMatrixRowOneText {
            get {
                return ResourceManager.GetString("ControlMatrixRowOneText", resourceCulture);
            }
        }
        internal static string ControlMatrixRowThreeText {
            get {
                return ResourceManager.GetString("ControlMatrixRowThreeText", resourceCulture);
            }
        }
        internal static string ControlMatrixRowTwoText {
            get {
                return ResourceManager.GetString("ControlMatrixRowTwoText", resourceCulture);
            }
        }
        internal static string ControlMatrixText {
            get {
                return ResourceManager.GetString("ControlMatrixText", resourceCulture);
            }
        }
        internal static string ControlViaHMIText {
            get {
                return ResourceManager.GetString("ControlViaHMIText", resourceCulture);
            }
        }
        internal static string CoolingTimeConstantText {
            get {
                return ResourceManager.GetString("CoolingTimeConstantText", resourceCulture);
            }
        }
        internal static string CoordinatedAngleText {
            get {
                return ResourceManager.GetString("CoordinatedAngleText", resourceCulture);
            }
        }
        internal static string CopyText {
            get {
                return ResourceManager.GetString("CopyText", resourceCulture);
            }
        }
        internal static string CountOperationsText {
            get {
                return ResourceManager.GetString("CountOperationsText", resourceCulture);
            }
        }
        internal static string CountPulseText {
            get {
                return ResourceManager.GetString("CountPulseText", resourceCulture);
            }
        }
        internal static string CpuLoadHelpText {
            get {
                return ResourceManager.GetString("CpuLoadHelpText", resourceCulture);
            }
        }
        internal static string CpuLoadText {
            get {
                return ResourceManager.GetString("CpuLoadText", resourceCulture);
            }
        }
        internal static string CrachCycleCalcToolTipText {
            get {
                return ResourceManager.GetString("CrachCycleCalcToolTipText", resourceCulture);
            }
        }
        internal static string CrashCurrentText {
            get {
                return ResourceManager.GetString("CrashCurrentText", resourceCulture);
            }
        }
        internal static string CrashCycleCalcText {
            get {
                return ResourceManager.GetString("CrashCycleCalcText", resourceCulture);
            }
        }
        internal static string CrashCycleMaxText {
            get {
                return ResourceManager.GetString("CrashCycleMaxText", resourceCulture);
            }
        }
        internal static string CreateText {
            get {
                return ResourceManager.GetString("CreateText", resourceCulture);
            }
        }
        internal static string CrossText {
            get {
                return ResourceManager.GetString("CrossText", resourceCulture);
            }
        }
        internal static string CT_SchemeText {
            get {
                return ResourceManager.GetString("CT_SchemeText", resourceCulture);
            }
        }
        internal static string CT_SecondaryText {
            get {
                return ResourceManager.GetString("CT_SecondaryText", resourceCulture);
            }
        }
        internal static string CtSupervisionText {
            get {
                return ResourceManager.GetString("CtSupervisionText", resourceCulture);
            }
        }
        internal static string CTText {
            get {
                return ResourceManager.GetString("CTText", resourceCulture);
            }
        }
        internal static string CtVtSupervisionText {
            get {
                return ResourceManager.GetString("CtVtSupervisionText", resourceCulture);
            }
        }
        internal static string CultureName {
            get {
                return ResourceManager.GetString("CultureName", resourceCulture);
            }
        }
        internal static string CurrentBlockText {
            get {
                return ResourceManager.GetString("CurrentBlockText", resourceCulture);
            }
        }
        internal static string CurrentBrakeText {
            get {
                return ResourceManager.GetString("CurrentBrakeText", resourceCulture);
            }
        }
        internal static string CurrentBrakingText {
            get {
                return ResourceManager.GetString("CurrentBrakingText", resourceCulture);
            }
        }
        internal static string CurrentCutOffText {
            get {
                return ResourceManager.GetString("CurrentCutOffText", resourceCulture);
            }
        }
        internal static string CurrentDifferential0Text {
            get {
                return ResourceManager.GetString("CurrentDifferential0Text", resourceCulture);
            }
        }
        internal static string CurrentDifferentialText {
            get {
                return ResourceManager.GetString("CurrentDifferentialText", resourceCulture);
            }
        }
        internal static string CurrentFrequencyText {
            get {
                return ResourceManager.GetString("CurrentFrequencyText", resourceCulture);
            }
        }
        internal static string CurrentNominalText {
            get {
                return ResourceManager.GetString("CurrentNominalText", resourceCulture);
            }
        }
        internal static string CurrentPrimaryText {
            get {
                return ResourceManager.GetString("CurrentPrimaryText", resourceCulture);
            }
        }
        internal static string CurrentProtectionText {
            get {
                return ResourceManager.GetString("CurrentProtectionText", resourceCulture);
            }
        }
        internal static string CurrentsText {
            get {
                return ResourceManager.GetString("CurrentsText", resourceCulture);
            }
        }
        internal static string CurrentSumThresholdText {
            get {
                return ResourceManager.GetString("CurrentSumThresholdText", resourceCulture);
            }
        }
        internal static string CurrentText {
            get {
                return ResourceManager.GetString("CurrentText", resourceCulture);
            }
        }
        internal static string CurrentThreshold1Text {
            get {
                return ResourceManager.GetString("CurrentThreshold1Text", resourceCulture);
            }
        }
        internal static string CurrentThresholdText {
            get {
                return ResourceManager.GetString("CurrentThresholdText", resourceCulture);
            }
        }
        internal static string CurrentTransformerText {
            get {
                return ResourceManager.GetString("CurrentTransformerText", resourceCulture);
            }
        }
        internal static string CurrentZeroSeqThresholdText {
            get {
                return ResourceManager.GetString("CurrentZeroSeqThresholdText", resourceCulture);
            }
        }
        internal static string CustomNameNotValidText {
            get {
                return ResourceManager.GetString("CustomNameNotValidText", resourceCulture);
            }
        }
        internal static string CyclesText {
            get {
                return ResourceManager.GetString("CyclesText", resourceCulture);
            }
        }
        internal static string CycleText {
            get {
                return ResourceManager.GetString("CycleText", resourceCulture);
            }
        }
        internal static string CyclingV_OText {
            get {
                return ResourceManager.GetString("CyclingV_OText", resourceCulture);
            }
        }
        internal static string DatasheetText {
            get {
                return ResourceManager.GetString("DatasheetText", resourceCulture);
            }
        }
        internal static string DateAndTimeText {
            get {
                return ResourceManager.GetString("DateAndTimeText", resourceCulture);
            }
        }
        internal static string DateValidationErrorText {
            get {
                return ResourceManager.GetString("DateValidationErrorText", resourceCulture);
            }
        }
        internal static string DeadTimeText {
            get {
                return ResourceManager.GetString("DeadTimeText", resourceCulture);
            }
        }
        internal static string DebugVariablesText {
            get {
                return ResourceManager.GetString("DebugVariablesText", resourceCulture);
            }
        }
        internal static string DefaultSchemeTypeText {
            get {
                return ResourceManager.GetString("DefaultSchemeTypeText", resourceCulture);
            }
        }
        internal static string DefaultSettingsMessageText {
            get {
                return ResourceManager.GetString("DefaultSettingsMessageText", resourceCulture);
            }
        }
        internal static string DefaultTerminalTypeText {
            get {
                return ResourceManager.GetString("DefaultTerminalTypeText", resourceCulture);
            }
        }
        internal static string DegreeUnitText {
            get {
                return ResourceManager.GetString("DegreeUnitText", resourceCulture);
            }
        }
        internal static string DelayForExcessiveStartingTimeText {
            get {
                return ResourceManager.GetString("DelayForExcessiveStartingTimeText", resourceCulture);
            }
        }
        internal static string DelayFromMemoryText {
            get {
                return ResourceManager.GetString("DelayFromMemoryText", resourceCulture);
            }
        }
        internal static string DelayOffVvRnmText {
            get {
                return ResourceManager.GetString("DelayOffVvRnmText", resourceCulture);
            }
        }
        internal static string DelayOnBCAbtText {
            get {
                return ResourceManager.GetString("DelayOnBCAbtText", resourceCulture);
            }
        }
        internal static string DelayOnVvRnmText {
            get {
                return ResourceManager.GetString("DelayOnVvRnmText", resourceCulture);
            }
        }
        internal static string DelayStartFabtByUatXXText {
            get {
                return ResourceManager.GetString("DelayStartFabtByUatXXText", resourceCulture);
            }
        }
        internal static string DeleteText {
            get {
                return ResourceManager.GetString("DeleteText", resourceCulture);
            }
        }
        internal static string Delta3U0ToolTipText {
            get {
                return ResourceManager.GetString("Delta3U0ToolTipText", resourceCulture);
            }
        }
        internal static string DescriptionText {
            get {
                return ResourceManager.GetString("DescriptionText", resourceCulture);
            }
        }
        internal static string DeviceAddressOutOfRangeText {
            get {
                return ResourceManager.GetString("DeviceAddressOutOfRangeText", resourceCulture);
            }
        }
        internal static string DeviceAddressRequiredText {
            get {
                return ResourceManager.GetString("DeviceAddressRequiredText", resourceCulture);
            }
        }
        internal static string DeviceAddressText {
            get {
                return ResourceManager.GetString("DeviceAddressText", resourceCulture);
            }
        }
        internal static string DeviceInfoText {
            get {
                return ResourceManager.GetString("DeviceInfoText", resourceCulture);
            }
        }
        internal static string DiagnosticButtonText {
            get {
                return ResourceManager.GetString("DiagnosticButtonText", resourceCulture);
            }
        }
        internal static string DiagnosticIndicatorsText {
            get {
                return ResourceManager.GetString("DiagnosticIndicatorsText", resourceCulture);
            }
        }
        internal static string DiagnosticInputOutputText {
            get {
                return ResourceManager.GetString("DiagnosticInputOutputText", resourceCulture);
            }
        }
        internal static string DiagnosticNetworkText {
            get {
                return ResourceManager.GetString("DiagnosticNetworkText", resourceCulture);
            }
        }
        internal static string DiagnosticProtectionsText {
            get {
                return ResourceManager.GetString("DiagnosticProtectionsText", resourceCulture);
            }
        }
        internal static string DifferentialShortText {
            get {
                return ResourceManager.GetString("DifferentialShortText", resourceCulture);
            }
        }
        internal static string DigitalInputBoardText {
            get {
                return ResourceManager.GetString("DigitalInputBoardText", resourceCulture);
            }
        }
        internal static string DigitalInputOutputBoardText {
            get {
                return ResourceManager.GetString("DigitalInputOutputBoardText", resourceCulture);
            }
        }
        internal static string DigitalOutputBoardText {
            get {
                return ResourceManager.GetString("DigitalOutputBoardText", resourceCulture);
            }
        }
        internal static string DimDisplayText {
            get {
                return ResourceManager.GetString("DimDisplayText", resourceCulture);
            }
        }
        internal static string DirectionOnlyText {
            get {
                return ResourceManager.GetString("DirectionOnlyText", resourceCulture);
            }
        }
        internal static string DirectionText {
            get {
                return ResourceManager.GetString("DirectionText", resourceCulture);
            }
        }
        internal static string DirectionTranslate2Text {
            get {
                return ResourceManager.GetString("DirectionTranslate2Text", resourceCulture);
            }
        }
        internal static string DirectionType1Option0Text {
            get {
                return ResourceManager.GetString("DirectionType1Option0Text", resourceCulture);
            }
        }
        internal static string DirectionType1Option1Text {
            get {
                return ResourceManager.GetString("DirectionType1Option1Text", resourceCulture);
            }
        }
        internal static string DirectionType2Option0Text {
            get {
                return ResourceManager.GetString("DirectionType2Option0Text", resourceCulture);
            }
        }
        internal static string DirectionType2Option1Text {
            get {
                return ResourceManager.GetString("DirectionType2Option1Text", resourceCulture);
            }
        }
        internal static string DirectionType3Option0Text {
            get {
                return ResourceManager.GetString("DirectionType3Option0Text", resourceCulture);
            }
        }
        internal static string DirectionType3Option1Text {
            get {
                return ResourceManager.GetString("DirectionType3Option1Text", resourceCulture);
            }
        }
        internal static string DirectionType4Option0Text {
            get {
                return ResourceManager.GetString("DirectionType4Option0Text", resourceCulture);
            }
        }
        internal static string DirectionType4Option1Text {
            get {
                return ResourceManager.GetString("DirectionType4Option1Text", resourceCulture);
            }
        }
        internal static string DiscreteBoardNotEnoughText {
            get {
                return ResourceManager.GetString("DiscreteBoardNotEnoughText", resourceCulture);
            }
        }
        internal static string DiscreteInNumberToolTipText {
            get {
                return ResourceManager.GetString("DiscreteInNumberToolTipText", resourceCulture);
            }
        }
        internal static string DiscreteInZoneText {
            get {
                return ResourceManager.GetString("DiscreteInZoneText", resourceCulture);
            }
        }
        internal static string DiscreteOutZoneText {
            get {
                return ResourceManager.GetString("DiscreteOutZoneText", resourceCulture);
            }
        }
        internal static string DiscreteSignalOverLimitText {
            get {
                return ResourceManager.GetString("DiscreteSignalOverLimitText", resourceCulture);
            }
        }
        internal static string DiscreteSignalText {
            get {
                return ResourceManager.GetString("DiscreteSignalText", resourceCulture);
            }
        }
        internal static string DisplayBindingText {
            get {
                return ResourceManager.GetString("DisplayBindingText", resourceCulture);
            }
        }
        internal static string DisplayModeText {
            get {
                return ResourceManager.GetString("DisplayModeText", resourceCulture);
            }
        }
        internal static string DownloadAllText {
            get {
                return ResourceManager.GetString("DownloadAllText", resourceCulture);
            }
        }
        internal static string DownloadFilesText {
            get {
                return ResourceManager.GetString("DownloadFilesText", resourceCulture);
            }
        }
        internal static string DownloadFilesToSendText {
            get {
                return ResourceManager.GetString("DownloadFilesToSendText", resourceCulture);
            }
        }
        internal static string DownloadText {
            get {
                return ResourceManager.GetString("DownloadText", resourceCulture);
            }
        }
        internal static string DownTimeText {
            get {
                return ResourceManager.GetString("DownTimeText", resourceCulture);
            }
        }
        internal static string DuplicateErrorText {
            get {
                return ResourceManager.GetString("DuplicateErrorText", resourceCulture);
            }
        }
        internal static string DuplicateIPToolTipText {
            get {
                return ResourceManager.GetString("DuplicateIPToolTipText", resourceCulture);
            }
        }
        internal static string DuplicateMacText {
            get {
                return ResourceManager.GetString("DuplicateMacText", resourceCulture);
            }
        }
        internal static string EarthingSwitchText {
            get {
                return ResourceManager.GetString("EarthingSwitchText", resourceCulture);
            }
        }
        internal static string EditFabtAbtSyncCheckToolTip {
            get {
                return ResourceManager.GetString("EditFabtAbtSyncCheckToolTip", resourceCulture);
            }
        }
        internal static string EditLedText {
            get {
                return ResourceManager.GetString("EditLedText", resourceCulture);
            }
        }
        internal static string EditMessageText {
            get {
                return ResourceManager.GetString("EditMessageText", resourceCulture);
            }
        }
        internal static string EditPasswordText {
            get {
                return ResourceManager.GetString("EditPasswordText", resourceCulture);
            }
        }
        internal static string EditText {
            get {
                return ResourceManager.GetString("EditText", resourceCulture);
            }
        }
        internal static string ElectricMachineSettingsText {
            get {
                return ResourceManager.GetString("ElectricMachineSettingsText", resourceCulture);
            }
        }
        internal static string ElectromechanicalText {
            get {
                return ResourceManager.GetString("ElectromechanicalText", resourceCulture);
            }
        }
        internal static string EmergencyModeText {
            get {
                return ResourceManager.GetString("EmergencyModeText", resourceCulture);
            }
        }
        internal static string EmergencySwitchOffText {
            get {
                return ResourceManager.GetString("EmergencySwitchOffText", resourceCulture);
            }
        }
        internal static string EnableAllPermFTPText {
            get {
                return ResourceManager.GetString("EnableAllPermFTPText", resourceCulture);
            }
        }
        internal static string EnableAllPermMFTText {
            get {
                return ResourceManager.GetString("EnableAllPermMFTText", resourceCulture);
            }
        }
        internal static string EnableCalculateText {
            get {
                return ResourceManager.GetString("EnableCalculateText", resourceCulture);
            }
        }
        internal static string EnabledBlockingOnIh2Text {
            get {
                return ResourceManager.GetString("EnabledBlockingOnIh2Text", resourceCulture);
            }
        }
        internal static string EndingAddressText {
            get {
                return ResourceManager.GetString("EndingAddressText", resourceCulture);
            }
        }
        internal static string EnergiesText {
            get {
                return ResourceManager.GetString("EnergiesText", resourceCulture);
            }
        }
        internal static string EnergyZoneText {
            get {
                return ResourceManager.GetString("EnergyZoneText", resourceCulture);
            }
        }
        internal static string EnterPasswordText {
            get {
                return ResourceManager.GetString("EnterPasswordText", resourceCulture);
            }
        }
        internal static string EntryText {
            get {
                return ResourceManager.GetString("EntryText", resourceCulture);
            }
        }
        internal static string EnumTimeForValidText {
            get {
                return ResourceManager.GetString("EnumTimeForValidText", resourceCulture);
            }
        }
        internal static string EpochText {
            get {
                return ResourceManager.GetString("EpochText", resourceCulture);
            }
        }
        internal static string EquationText {
            get {
                return ResourceManager.GetString("EquationText", resourceCulture);
            }
        }
        internal static string ErrorConnectDuplicateIPToolTipText {
            get {
                return ResourceManager.GetString("ErrorConnectDuplicateIPToolTipText", resourceCulture);
            }
        }
        internal static string ErrorDownloadingFileText {
            get {
                return ResourceManager.GetString("ErrorDownloadingFileText", resourceCulture);
            }
        }
        internal static string ErrorLoadConfigurationFileText {
            get {
                return ResourceManager.GetString("ErrorLoadConfigurationFileText", resourceCulture);
            }
        }
        internal static string ErrorLoadConfigurationText {
            get {
                return ResourceManager.GetString("ErrorLoadConfigurationText", resourceCulture);
            }
        }
        internal static string ErrorNotUpdateConfigurationText {
            get {
                return ResourceManager.GetString("ErrorNotUpdateConfigurationText", resourceCulture);
            }
        }
        internal static string ErrorResponceCommandText {
            get {
                return ResourceManager.GetString("ErrorResponceCommandText", resourceCulture);
            }
        }
        internal static string ErrorTerminalText {
            get {
                return ResourceManager.GetString("ErrorTerminalText", resourceCulture);
            }
        }
        internal static string ErrorTitleLoadConfigurationFileText {
            get {
                return ResourceManager.GetString("ErrorTitleLoadConfigurationFileText", resourceCulture);
            }
        }
        internal static string ErrorUploadingFileText {
            get {
                return ResourceManager.GetString("ErrorUploadingFileText", resourceCulture);
            }
        }
        internal static string EthernetPortSettingsText {
            get {
                return ResourceManager.GetString("EthernetPortSettingsText", resourceCulture);
            }
        }
        internal static string EventFilterText {
            get {
                return ResourceManager.GetString("EventFilterText", resourceCulture);
            }
        }
        internal static string EventText {
            get {
                return ResourceManager.GetString("EventText", resourceCulture);
            }
        }
        internal static string ExpectedResultText {
            get {
                return ResourceManager.GetString("ExpectedResultText", resourceCulture);
            }
        }
        internal static string ExternalBoardSettingsText {
            get {
                return ResourceManager.GetString("ExternalBoardSettingsText", resourceCulture);
            }
        }
        internal static string ExternalInterfaceBoardText {
            get {
                return ResourceManager.GetString("ExternalInterfaceBoardText", resourceCulture);
            }
        }
        internal static string FabtAbtSyncCheckToolTip {
            get {
                return ResourceManager.GetString("FabtAbtSyncCheckToolTip", resourceCulture);
            }
        }
        internal static string FailedDownloadFilesToSendText {
            get {
                return ResourceManager.GetString("FailedDownloadFilesToSendText", resourceCulture);
            }
        }
        internal static string FailedGetDataText {
            get {
                return ResourceManager.GetString("FailedGetDataText", resourceCulture);
            }
        }
        internal static string FailedTestLedMessageFabtBoxText {
            get {
                return ResourceManager.GetString("FailedTestLedMessageFabtBoxText", resourceCulture);
            }
        }
        internal static string FailedUpdateTerminalFirmwareText {
            get {
                return ResourceManager.GetString("FailedUpdateTerminalFirmwareText", resourceCulture);
            }
        }
        internal static string FastOutputText {
            get {
                return ResourceManager.GetString("FastOutputText", resourceCulture);
            }
        }
        internal static string FBDEditorButtonText {
            get {
                return ResourceManager.GetString("FBDEditorButtonText", resourceCulture);
            }
        }
        internal static string FeederText {
            get {
                return ResourceManager.GetString("FeederText", resourceCulture);
            }
        }
        internal static string FeederTypeText {
            get {
                return ResourceManager.GetString("FeederTypeText", resourceCulture);
            }
        }
        internal static string FileCloseText {
            get {
                return ResourceManager.GetString("FileCloseText", resourceCulture);
            }
        }
        internal static string FileConfigurationChangedText {
            get {
                return ResourceManager.GetString("FileConfigurationChangedText", resourceCulture);
            }
        }
        internal static string FileDownloadingText {
            get {
                return ResourceManager.GetString("FileDownloadingText", resourceCulture);
            }
        }
        internal static string FileManagerText {
            get {
                return ResourceManager.GetString("FileManagerText", resourceCulture);
            }
        }
        internal static string FileNewFabtToolTipText {
            get {
                return ResourceManager.GetString("FileNewFabtToolTipText", resourceCulture);
            }
        }
        internal static string FileNewRpaToolTipText {
            get {
                return ResourceManager.GetString("FileNewRpaToolTipText", resourceCulture);
            }
        }
        internal static string FileOpenText {
            get {
                return ResourceManager.GetString("FileOpenText", resourceCulture);
            }
        }
        internal static string FileParsingErrorText {
            get {
                return ResourceManager.GetString("FileParsingErrorText", resourceCulture);
            }
        }
        internal static string FilePrintConfigurationText {
            get {
                return ResourceManager.GetString("FilePrintConfigurationText", resourceCulture);
            }
        }
        internal static string FilePrintPreviewText {
            get {
                return ResourceManager.GetString("FilePrintPreviewText", resourceCulture);
            }
        }
        internal static string FilePrintSettingsText {
            get {
                return ResourceManager.GetString("FilePrintSettingsText", resourceCulture);
            }
        }
        internal static string FilePrintText {
            get {
                return ResourceManager.GetString("FilePrintText", resourceCulture);
            }
        }
        internal static string FileReportCompareText {
            get {
                return ResourceManager.GetString("FileReportCompareText", resourceCulture);
            }
        }
        internal static string FileSaveAsText {
            get {
                return ResourceManager.GetString("FileSaveAsText", resourceCulture);
            }
        }
    }
}
