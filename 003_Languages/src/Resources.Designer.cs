namespace Languages {
    
    
    public partial class Resources {
        
        public static string EnumTimeForValidText {
            get {
                return ResourceManager.GetString("EnumTimeForValidText", resourceCulture);
            }
        }
        
        public static string EpochText {
            get {
                return ResourceManager.GetString("EpochText", resourceCulture);
            }
        }
        
        public static string EquationText {
            get {
                return ResourceManager.GetString("EquationText", resourceCulture);
            }
        }
        
        public static string ErrorDownloadingFileText {
            get {
                return ResourceManager.GetString("ErrorDownloadingFileText", resourceCulture);
            }
        }
        
        public static string ErrorLoadConfigurationFileText {
            get {
                return ResourceManager.GetString("ErrorLoadConfigurationFileText", resourceCulture);
            }
        }
        
        public static string ErrorLoadConfigurationText {
            get {
                return ResourceManager.GetString("ErrorLoadConfigurationText", resourceCulture);
            }
        }
        
        public static string ErrorNotUpdateConfiguration {
            get {
                return ResourceManager.GetString("ErrorNotUpdateConfiguration", resourceCulture);
            }
        }
        
        public static string ErrorResponceCommandText {
            get {
                return ResourceManager.GetString("ErrorResponceCommandText", resourceCulture);
            }
        }
        
        public static string ErrorTerminalText {
            get {
                return ResourceManager.GetString("ErrorTerminalText", resourceCulture);
            }
        }
        
        public static string ErrorTitleLoadConfigurationFileText {
            get {
                return ResourceManager.GetString("ErrorTitleLoadConfigurationFileText", resourceCulture);
            }
        }
        
        public static string ErrorUploadingFileText {
            get {
                return ResourceManager.GetString("ErrorUploadingFileText", resourceCulture);
            }
        }
        
        public static string EthernetPortSettingsText {
            get {
                return ResourceManager.GetString("EthernetPortSettingsText", resourceCulture);
            }
        }
        
        public static string EventFilterText {
            get {
                return ResourceManager.GetString("EventFilterText", resourceCulture);
            }
        }
        
        public static string EventText {
            get {
                return ResourceManager.GetString("EventText", resourceCulture);
            }
        }
        
        public static string ExpectedResultText {
            get {
                return ResourceManager.GetString("ExpectedResultText", resourceCulture);
            }
        }
        
        public static string ExternalBoardSettingsText {
            get {
                return ResourceManager.GetString("ExternalBoardSettingsText", resourceCulture);
            }
        }
        
        public static string ExternalInterfaceBoardText {
            get {
                return ResourceManager.GetString("ExternalInterfaceBoardText", resourceCulture);
            }
        }
        
        public static string FabtSyncCheckToolTip {
            get {
                return ResourceManager.GetString("FabtSyncCheckToolTip", resourceCulture);
            }
        }
        
        public static string FailedDownloadAllFilesToPCText {
            get {
                return ResourceManager.GetString("FailedDownloadAllFilesToPCText", resourceCulture);
            }
        }
        
        public static string FailedGetDataText {
            get {
                return ResourceManager.GetString("FailedGetDataText", resourceCulture);
            }
        }
        
        public static string FailedTestLedMessageFabtBoxText {
            get {
                return ResourceManager.GetString("FailedTestLedMessageFabtBoxText", resourceCulture);
            }
        }
        
        public static string FastOutputText {
            get {
                return ResourceManager.GetString("FastOutputText", resourceCulture);
            }
        }
        
        public static string FaultLocatorStatus0Text {
            get {
                return ResourceManager.GetString("FaultLocatorStatus0Text", resourceCulture);
            }
        }
        
        public static string FaultLocatorStatus1Text {
            get {
                return ResourceManager.GetString("FaultLocatorStatus1Text", resourceCulture);
            }
        }
        
        public static string FbdDelayTimeText {
            get {
                return ResourceManager.GetString("FbdDelayTimeText", resourceCulture);
            }
        }
        
        public static string FBDEditorButtonText {
            get {
                return ResourceManager.GetString("FBDEditorButtonText", resourceCulture);
            }
        }
        
        public static string FbdHoldTimeText {
            get {
                return ResourceManager.GetString("FbdHoldTimeText", resourceCulture);
            }
        }
        
        public static string FbdInvertedOutputText {
            get {
                return ResourceManager.GetString("FbdInvertedOutputText", resourceCulture);
            }
        }
        
        public static string FbdNumberOfInputsText {
            get {
                return ResourceManager.GetString("FbdNumberOfInputsText", resourceCulture);
            }
        }
        
        public static string FbdPulseDurationText {
            get {
                return ResourceManager.GetString("FbdPulseDurationText", resourceCulture);
            }
        }
        
        public static string FbdVariableText {
            get {
                return ResourceManager.GetString("FbdVariableText", resourceCulture);
            }
        }
        
        public static string FeederText {
            get {
                return ResourceManager.GetString("FeederText", resourceCulture);
            }
        }
        
        public static string FeederTypeText {
            get {
                return ResourceManager.GetString("FeederTypeText", resourceCulture);
            }
        }
        
        public static string FileCloseText {
            get {
                return ResourceManager.GetString("FileCloseText", resourceCulture);
            }
        }
        
        public static string FileConfigurationChangedText {
            get {
                return ResourceManager.GetString("FileConfigurationChangedText", resourceCulture);
            }
        }
        
        public static string FileDownloadingText {
            get {
                return ResourceManager.GetString("FileDownloadingText", resourceCulture);
            }
        }
        
        public static string FileManagerText {
            get {
                return ResourceManager.GetString("FileManagerText", resourceCulture);
            }
        }
        
        public static string FileNewAbtToolTipText {
            get {
                return ResourceManager.GetString("FileNewAbtToolTipText", resourceCulture);
            }
        }
        
        public static string FileNewFabtToolTipText {
            get {
                return ResourceManager.GetString("FileNewFabtToolTipText", resourceCulture);
            }
        }
        
        public static string FileNewRpaToolTipText {
            get {
                return ResourceManager.GetString("FileNewRpaToolTipText", resourceCulture);
            }
        }
        
        public static string FileOpenText {
            get {
                return ResourceManager.GetString("FileOpenText", resourceCulture);
            }
        }
        
        public static string FileParsingErrorText {
            get {
                return ResourceManager.GetString("FileParsingErrorText", resourceCulture);
            }
        }
        
        public static string FilePrintConfigurationText {
            get {
                return ResourceManager.GetString("FilePrintConfigurationText", resourceCulture);
            }
        }
        
        public static string FilePrintPreviewText {
            get {
                return ResourceManager.GetString("FilePrintPreviewText", resourceCulture);
            }
        }
        
        public static string FilePrintSettingsText {
            get {
                return ResourceManager.GetString("FilePrintSettingsText", resourceCulture);
            }
        }
        
        public static string FilePrintText {
            get {
                return ResourceManager.GetString("FilePrintText", resourceCulture);
            }
        }
        
        public static string FileReportCompareText {
            get {
                return ResourceManager.GetString("FileReportCompareText", resourceCulture);
            }
        }
        
        public static string FileSaveAsText {
            get {
                return ResourceManager.GetString("FileSaveAsText", resourceCulture);
            }
        }
        
        public static string FileSaveText {
            get {
                return ResourceManager.GetString("FileSaveText", resourceCulture);
            }
        }
        
        public static string FileSizeText {
            get {
                return ResourceManager.GetString("FileSizeText", resourceCulture);
            }
        }
        
        public static string FileTransferText {
            get {
                return ResourceManager.GetString("FileTransferText", resourceCulture);
            }
        }
        
        public static string FileUploadingText {
            get {
                return ResourceManager.GetString("FileUploadingText", resourceCulture);
            }
        }
        
        public static string FirmwareVersionBetaBuildText {
            get {
                return ResourceManager.GetString("FirmwareVersionBetaBuildText", resourceCulture);
            }
        }
        
        public static string FirmwareVersionMajorText {
            get {
                return ResourceManager.GetString("FirmwareVersionMajorText", resourceCulture);
            }
        }
        
        public static string FirmwareVersionMinorText {
            get {
                return ResourceManager.GetString("FirmwareVersionMinorText", resourceCulture);
            }
        }
        
        public static string FirmwareVersionPatchText {
            get {
                return ResourceManager.GetString("FirmwareVersionPatchText", resourceCulture);
            }
        }
        
        public static string FixedTimeText {
            get {
                return ResourceManager.GetString("FixedTimeText", resourceCulture);
            }
        }
        
        public static string ForecastAngleBlockedText {
            get {
                return ResourceManager.GetString("ForecastAngleBlockedText", resourceCulture);
            }
        }
        
        public static string FormatText {
            get {
                return ResourceManager.GetString("FormatText", resourceCulture);
            }
        }
        
        public static string ForResetPasswordEnterCurrentText {
            get {
                return ResourceManager.GetString("ForResetPasswordEnterCurrentText", resourceCulture);
            }
        }
        
        public static string FreeText {
            get {
                return ResourceManager.GetString("FreeText", resourceCulture);
            }
        }
        
        public static string FrequencyText {
            get {
                return ResourceManager.GetString("FrequencyText", resourceCulture);
            }
        }
        
        public static string FrequencyThresholdText {
            get {
                return ResourceManager.GetString("FrequencyThresholdText", resourceCulture);
            }
        }
        
        public static string FrequencyUnitText {
            get {
                return ResourceManager.GetString("FrequencyUnitText", resourceCulture);
            }
        }
        
        public static string FromText {
            get {
                return ResourceManager.GetString("FromText", resourceCulture);
            }
        }
        
        public static string FullPowerKiloUnitText {
            get {
                return ResourceManager.GetString("FullPowerKiloUnitText", resourceCulture);
            }
        }
        
        public static string FullPowerMegaUnitText {
            get {
                return ResourceManager.GetString("FullPowerMegaUnitText", resourceCulture);
            }
        }
        
        public static string FullPowerText {
            get {
                return ResourceManager.GetString("FullPowerText", resourceCulture);
            }
        }
        
        public static string FullPowerUnitText {
            get {
                return ResourceManager.GetString("FullPowerUnitText", resourceCulture);
            }
        }
        
        public static string FuseText {
            get {
                return ResourceManager.GetString("FuseText", resourceCulture);
            }
        }
        
        public static string GatewayText {
            get {
                return ResourceManager.GetString("GatewayText", resourceCulture);
            }
        }
        
        public static string GeneratorText {
            get {
                return ResourceManager.GetString("GeneratorText", resourceCulture);
            }
        }
        
        public static string GigaVarHoursText {
            get {
                return ResourceManager.GetString("GigaVarHoursText", resourceCulture);
            }
        }
        
        public static string GigaWattHoursText {
            get {
                return ResourceManager.GetString("GigaWattHoursText", resourceCulture);
            }
        }
        
        public static string GoToSiteToolTipText {
            get {
                return ResourceManager.GetString("GoToSiteToolTipText", resourceCulture);
            }
        }
        
        public static string GroundKnifePositionControlText {
            get {
                return ResourceManager.GetString("GroundKnifePositionControlText", resourceCulture);
            }
        }
        
        public static string GroupAText {
            get {
                return ResourceManager.GetString("GroupAText", resourceCulture);
            }
        }
        
        public static string GroupBText {
            get {
                return ResourceManager.GetString("GroupBText", resourceCulture);
            }
        }
        
        public static string GroupNumberText {
            get {
                return ResourceManager.GetString("GroupNumberText", resourceCulture);
            }
        }
        
        public static string GroupText {
            get {
                return ResourceManager.GetString("GroupText", resourceCulture);
            }
        }
        
        public static string HeatingTimeConstantText {
            get {
                return ResourceManager.GetString("HeatingTimeConstantText", resourceCulture);
            }
        }
        
        public static string HelpAboutText {
            get {
                return ResourceManager.GetString("HelpAboutText", resourceCulture);
            }
        }
        
        public static string HelpBlockText {
            get {
                return ResourceManager.GetString("HelpBlockText", resourceCulture);
            }
        }
        
        public static string HelpText {
            get {
                return ResourceManager.GetString("HelpText", resourceCulture);
            }
        }
        
        public static string HelpUpdateText {
            get {
                return ResourceManager.GetString("HelpUpdateText", resourceCulture);
            }
        }
        
        public static string HideInactiveText {
            get {
                return ResourceManager.GetString("HideInactiveText", resourceCulture);
            }
        }
        
        public static string HighDirText {
            get {
                return ResourceManager.GetString("HighDirText", resourceCulture);
            }
        }
        
        public static string HigherLimitText {
            get {
                return ResourceManager.GetString("HigherLimitText", resourceCulture);
            }
        }
        
        public static string HighThresholdText {
            get {
                return ResourceManager.GetString("HighThresholdText", resourceCulture);
            }
        }
        
        public static string HMI_LBC {
            get {
                return ResourceManager.GetString("HMI_LBC", resourceCulture);
            }
        }
        
        public static string HMI_LBO {
            get {
                return ResourceManager.GetString("HMI_LBO", resourceCulture);
            }
        }
        
        public static string HMI_RESET {
            get {
                return ResourceManager.GetString("HMI_RESET", resourceCulture);
            }
        }
        
        public static string HMI_START_OSC {
            get {
                return ResourceManager.GetString("HMI_START_OSC", resourceCulture);
            }
        }
        
        public static string HMISignalsText {
            get {
                return ResourceManager.GetString("HMISignalsText", resourceCulture);
            }
        }
        
        public static string HMIZoneText {
            get {
                return ResourceManager.GetString("HMIZoneText", resourceCulture);
            }
        }
        
        public static string HoldTimeText {
            get {
                return ResourceManager.GetString("HoldTimeText", resourceCulture);
            }
        }
        
        public static string IdentificationZoneText {
            get {
                return ResourceManager.GetString("IdentificationZoneText", resourceCulture);
            }
        }
        
        public static string IdZoneReadErrorText {
            get {
                return ResourceManager.GetString("IdZoneReadErrorText", resourceCulture);
            }
        }
        
        public static string IFBCountText {
            get {
                return ResourceManager.GetString("IFBCountText", resourceCulture);
            }
        }
        
        public static string IFBText {
            get {
                return ResourceManager.GetString("IFBText", resourceCulture);
            }
        }
        
        public static string IFText {
            get {
                return ResourceManager.GetString("IFText", resourceCulture);
            }
        }
        
        public static string Ih2ThresholdText {
            get {
                return ResourceManager.GetString("Ih2ThresholdText", resourceCulture);
            }
        }
        
        public static string IncomingFeederText {
            get {
                return ResourceManager.GetString("IncomingFeederText", resourceCulture);
            }
        }
        
        public static string IndicatorDiagnosticsText {
            get {
                return ResourceManager.GetString("IndicatorDiagnosticsText", resourceCulture);
            }
        }
        
        public static string InfluenceCoefficientI2Text {
            get {
                return ResourceManager.GetString("InfluenceCoefficientI2Text", resourceCulture);
            }
        }
        
        public static string InformationResetParametersText {
            get {
                return ResourceManager.GetString("InformationResetParametersText", resourceCulture);
            }
        }
        
        public static string InputAndOutputText {
            get {
                return ResourceManager.GetString("InputAndOutputText", resourceCulture);
            }
        }
        
        public static string InputAssignmentHeaderZeroText {
            get {
                return ResourceManager.GetString("InputAssignmentHeaderZeroText", resourceCulture);
            }
        }
        
        public static string InputAssignmentText {
            get {
                return ResourceManager.GetString("InputAssignmentText", resourceCulture);
            }
        }
        
        public static string InputSignalsText {
            get {
                return ResourceManager.GetString("InputSignalsText", resourceCulture);
            }
        }
        
        public static string InputsText {
            get {
                return ResourceManager.GetString("InputsText", resourceCulture);
            }
        }
        
        public static string InputText {
            get {
                return ResourceManager.GetString("InputText", resourceCulture);
            }
        }
        
        public static string InputVariablesText {
            get {
                return ResourceManager.GetString("InputVariablesText", resourceCulture);
            }
        }
        
        public static string InstallText {
            get {
                return ResourceManager.GetString("InstallText", resourceCulture);
            }
        }
        
        public static string InstallUpdate {
            get {
                return ResourceManager.GetString("InstallUpdate", resourceCulture);
            }
        }
        
        public static string InstructionText {
            get {
                return ResourceManager.GetString("InstructionText", resourceCulture);
            }
        }
        
        public static string InterfaceBoardText {
            get {
                return ResourceManager.GetString("InterfaceBoardText", resourceCulture);
            }
        }
        
        public static string InterphaseVoltageText {
            get {
                return ResourceManager.GetString("InterphaseVoltageText", resourceCulture);
            }
        }
        
        public static string InvalidCoordinateValueText {
            get {
                return ResourceManager.GetString("InvalidCoordinateValueText", resourceCulture);
            }
        }
        
        public static string InvalidIpText {
            get {
                return ResourceManager.GetString("InvalidIpText", resourceCulture);
            }
        }
        
        public static string InvalidMacText {
            get {
                return ResourceManager.GetString("InvalidMacText", resourceCulture);
            }
        }
        
        public static string InvalidMulticastMacSvText {
            get {
                return ResourceManager.GetString("InvalidMulticastMacSvText", resourceCulture);
            }
        }
        
        public static string InvalidSensorTypeText {
            get {
                return ResourceManager.GetString("InvalidSensorTypeText", resourceCulture);
            }
        }
        
        public static string InvalidValueText {
            get {
                return ResourceManager.GetString("InvalidValueText", resourceCulture);
            }
        }
        
        public static string InversionText {
            get {
                return ResourceManager.GetString("InversionText", resourceCulture);
            }
        }
        
        public static string IODiagnosticsText {
            get {
                return ResourceManager.GetString("IODiagnosticsText", resourceCulture);
            }
        }
        
        public static string IpAddressText {
            get {
                return ResourceManager.GetString("IpAddressText", resourceCulture);
            }
        }
        
        public static string IPMText {
            get {
                return ResourceManager.GetString("IPMText", resourceCulture);
            }
        }
        
        public static string IsOnText {
            get {
                return ResourceManager.GetString("IsOnText", resourceCulture);
            }
        }
        
        public static string IsUsedText {
            get {
                return ResourceManager.GetString("IsUsedText", resourceCulture);
            }
        }
        
        public static string KfZoneText {
            get {
                return ResourceManager.GetString("KfZoneText", resourceCulture);
            }
        }
        
        public static string KiloVarHoursText {
            get {
                return ResourceManager.GetString("KiloVarHoursText", resourceCulture);
            }
        }
        
        public static string KiloWattHoursText {
            get {
                return ResourceManager.GetString("KiloWattHoursText", resourceCulture);
            }
        }
        
        public static string KnsText {
            get {
                return ResourceManager.GetString("KnsText", resourceCulture);
            }
        }
        
        public static string LanguageLabelText {
            get {
                return ResourceManager.GetString("LanguageLabelText", resourceCulture);
            }
        }
        
        public static string LatchedText {
            get {
                return ResourceManager.GetString("LatchedText", resourceCulture);
            }
        }
        
        public static string LatchText {
            get {
                return ResourceManager.GetString("LatchText", resourceCulture);
            }
        }
        
        public static string LatestVersionInstalledText {
            get {
                return ResourceManager.GetString("LatestVersionInstalledText", resourceCulture);
            }
        }
        
        public static string LeadTimeText {
            get {
                return ResourceManager.GetString("LeadTimeText", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_CLOSED {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_CLOSED_1SV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_1SV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_CLOSED_1VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_1VV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_CLOSED_2SV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_2SV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_CLOSED_2VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_2VV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_CLOSED_3VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_3VV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_CLOSED_4VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_4VV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_CLOSED_5VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_5VV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_CLOSED_6VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_6VV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_CLOSED_SV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_SV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_CLOSED_SV_BP {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_CLOSED_SV_BP", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_OPEN {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_OPEN_1SV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_1SV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_OPEN_1VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_1VV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_OPEN_2SV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_2SV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_OPEN_2VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_2VV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_OPEN_3VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_3VV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_OPEN_4VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_4VV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_OPEN_5VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_5VV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_OPEN_6VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_6VV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_OPEN_SV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_SV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_CB_OPEN_SV_BP {
            get {
                return ResourceManager.GetString("LedMessage_RDI_CB_OPEN_SV_BP", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_READY_SCM_B1 {
            get {
                return ResourceManager.GetString("LedMessage_RDI_READY_SCM_B1", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_READY_SCM_B2 {
            get {
                return ResourceManager.GetString("LedMessage_RDI_READY_SCM_B2", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_VT_MCB_CLOSED_1BS {
            get {
                return ResourceManager.GetString("LedMessage_RDI_VT_MCB_CLOSED_1BS", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_VT_MCB_CLOSED_1VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_VT_MCB_CLOSED_1VV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_VT_MCB_CLOSED_2BS {
            get {
                return ResourceManager.GetString("LedMessage_RDI_VT_MCB_CLOSED_2BS", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_VT_MCB_CLOSED_2VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_VT_MCB_CLOSED_2VV", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_VT_MCB_CLOSED_3BS {
            get {
                return ResourceManager.GetString("LedMessage_RDI_VT_MCB_CLOSED_3BS", resourceCulture);
            }
        }
        
        public static string LedMessage_RDI_VT_MCB_CLOSED_3VV {
            get {
                return ResourceManager.GetString("LedMessage_RDI_VT_MCB_CLOSED_3VV", resourceCulture);
            }
        }
        
        public static string LedMessage_V_ABT_READY_XX {
            get {
                return ResourceManager.GetString("LedMessage_V_ABT_READY_XX", resourceCulture);
            }
        }
        
        public static string LedMessage_V_BLOCK_SWITCHES {
            get {
                return ResourceManager.GetString("LedMessage_V_BLOCK_SWITCHES", resourceCulture);
            }
        }
        
        public static string LedMessage_V_CONTR_BLOCK {
            get {
                return ResourceManager.GetString("LedMessage_V_CONTR_BLOCK", resourceCulture);
            }
        }
        
        public static string LedMessage_V_FABT_READY_XX {
            get {
                return ResourceManager.GetString("LedMessage_V_FABT_READY_XX", resourceCulture);
            }
        }
        
        public static string LedMessage_V_OPERATION_ABT_1BS {
            get {
                return ResourceManager.GetString("LedMessage_V_OPERATION_ABT_1BS", resourceCulture);
            }
        }
        
        public static string LedMessage_V_OPERATION_ABT_2BS {
            get {
                return ResourceManager.GetString("LedMessage_V_OPERATION_ABT_2BS", resourceCulture);
            }
        }
        
        public static string LedMessage_V_OPERATION_FABT {
            get {
                return ResourceManager.GetString("LedMessage_V_OPERATION_FABT", resourceCulture);
            }
        }
        
        public static string LedMessage_V_OPERATION_FABT_1BS {
            get {
                return ResourceManager.GetString("LedMessage_V_OPERATION_FABT_1BS", resourceCulture);
            }
        }
        
        public static string LedMessage_V_OPERATION_FABT_2BS {
            get {
                return ResourceManager.GetString("LedMessage_V_OPERATION_FABT_2BS", resourceCulture);
            }
        }
        
        public static string LedMessage_V_OPERATION_OSC {
            get {
                return ResourceManager.GetString("LedMessage_V_OPERATION_OSC", resourceCulture);
            }
        }
        
        public static string LedMessage1_Rpa1Text {
            get {
                return ResourceManager.GetString("LedMessage1_Rpa1Text", resourceCulture);
            }
        }
        
        public static string LedMessage1_Rpa2Text {
            get {
                return ResourceManager.GetString("LedMessage1_Rpa2Text", resourceCulture);
            }
        }
        
        public static string LedMessage1_Rpa3Text {
            get {
                return ResourceManager.GetString("LedMessage1_Rpa3Text", resourceCulture);
            }
        }
        
        public static string LedMessage1_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage1_Rpa4Text", resourceCulture);
            }
        }
        
        public static string LedMessage1_Rpa5Text {
            get {
                return ResourceManager.GetString("LedMessage1_Rpa5Text", resourceCulture);
            }
        }
        
        public static string LedMessage10_Rpa1Text {
            get {
                return ResourceManager.GetString("LedMessage10_Rpa1Text", resourceCulture);
            }
        }
        
        public static string LedMessage10_Rpa2Text {
            get {
                return ResourceManager.GetString("LedMessage10_Rpa2Text", resourceCulture);
            }
        }
        
        public static string LedMessage10_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage10_Rpa4Text", resourceCulture);
            }
        }
        
        public static string LedMessage11_Rpa1Text {
            get {
                return ResourceManager.GetString("LedMessage11_Rpa1Text", resourceCulture);
            }
        }
        
        public static string LedMessage11_Rpa2Text {
            get {
                return ResourceManager.GetString("LedMessage11_Rpa2Text", resourceCulture);
            }
        }
        
        public static string LedMessage11_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage11_Rpa4Text", resourceCulture);
            }
        }
        
        public static string LedMessage12_Rpa2Text {
            get {
                return ResourceManager.GetString("LedMessage12_Rpa2Text", resourceCulture);
            }
        }
        
        public static string LedMessage12_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage12_Rpa4Text", resourceCulture);
            }
        }
        
        public static string LedMessage3_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage3_Rpa4Text", resourceCulture);
            }
        }
        
        public static string LedMessage3_Rpa5Text {
            get {
                return ResourceManager.GetString("LedMessage3_Rpa5Text", resourceCulture);
            }
        }
        
        public static string LedMessage4_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage4_Rpa4Text", resourceCulture);
            }
        }
        
        public static string LedMessage4_Rpa5Text {
            get {
                return ResourceManager.GetString("LedMessage4_Rpa5Text", resourceCulture);
            }
        }
        
        public static string LedMessage5_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage5_Rpa4Text", resourceCulture);
            }
        }
        
        public static string LedMessage5_Rpa5Text {
            get {
                return ResourceManager.GetString("LedMessage5_Rpa5Text", resourceCulture);
            }
        }
        
        public static string LedMessage6_Rpa1Text {
            get {
                return ResourceManager.GetString("LedMessage6_Rpa1Text", resourceCulture);
            }
        }
        
        public static string LedMessage6_Rpa3Text {
            get {
                return ResourceManager.GetString("LedMessage6_Rpa3Text", resourceCulture);
            }
        }
        
        public static string LedMessage6_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage6_Rpa4Text", resourceCulture);
            }
        }
        
        public static string LedMessage6_Rpa5Text {
            get {
                return ResourceManager.GetString("LedMessage6_Rpa5Text", resourceCulture);
            }
        }
        
        public static string LedMessage7_Rpa1Text {
            get {
                return ResourceManager.GetString("LedMessage7_Rpa1Text", resourceCulture);
            }
        }
        
        public static string LedMessage7_Rpa3Text {
            get {
                return ResourceManager.GetString("LedMessage7_Rpa3Text", resourceCulture);
            }
        }
        
        public static string LedMessage7_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage7_Rpa4Text", resourceCulture);
            }
        }
        
        public static string LedMessage8_Rpa1Text {
            get {
                return ResourceManager.GetString("LedMessage8_Rpa1Text", resourceCulture);
            }
        }
        
        public static string LedMessage8_Rpa2Text {
            get {
                return ResourceManager.GetString("LedMessage8_Rpa2Text", resourceCulture);
            }
        }
        
        public static string LedMessage8_Rpa3Text {
            get {
                return ResourceManager.GetString("LedMessage8_Rpa3Text", resourceCulture);
            }
        }
        
        public static string LedMessage8_Rpa4Text {
            get {
                return ResourceManager.GetString("LedMessage8_Rpa4Text", resourceCulture);
            }
        }
        
        public static string LedMessage9_Rpa1Text {
            get {
                return ResourceManager.GetString("LedMessage9_Rpa1Text", resourceCulture);
            }
        }
        
        public static string LedMessage9_Rpa2Text {
            get {
                return ResourceManager.GetString("LedMessage9_Rpa2Text", resourceCulture);
            }
        }
        
        public static string LedMessage9_Rpa3Text {
            get {
                return ResourceManager.GetString("LedMessage9_Rpa3Text", resourceCulture);
            }
        }
        
        public static string LedModeCheckedText {
            get {
                return ResourceManager.GetString("LedModeCheckedText", resourceCulture);
            }
        }
        
        public static string LedModeLatchText {
            get {
                return ResourceManager.GetString("LedModeLatchText", resourceCulture);
            }
        }
    }
}
