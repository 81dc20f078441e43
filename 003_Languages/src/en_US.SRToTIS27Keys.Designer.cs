namespace Languages {
    internal partial class en_US {

        internal static string SR_VL_USED_ERROR {
            get {
                return ResourceManager.GetString("SR_VL_USED_ERROR", resourceCulture);
            }
        }

        internal static string SR_VSX_FORMAT_ERROR {
            get { return ResourceManager.GetString("SR_VSX_FORMAT_ERROR", resourceCulture); }
        }

        internal static string SR_VTS_ERROR {
            get { return ResourceManager.GetString("SR_VTS_ERROR", resourceCulture); }
        }

        internal static string SR_VTSF_ERROR {
            get { return ResourceManager.GetString("SR_VTSF_ERROR", resourceCulture); }
        }

        internal static string SR_WRITE_ERROR {
            get { return ResourceManager.GetString("SR_WRITE_ERROR", resourceCulture); }
        }

        internal static string SR_ZSCT_ERROR {
            get { return ResourceManager.GetString("SR_ZSCT_ERROR", resourceCulture); }
        }

        internal static string StartedCurrentThresholdText {
            get { return ResourceManager.GetString("StartedCurrentThresholdText", resourceCulture); }
        }

        internal static string StartFabtText {
            get { return ResourceManager.GetString("StartFabtText", resourceCulture); }
        }

        internal static string StartingAddressText {
            get { return ResourceManager.GetString("StartingAddressText", resourceCulture); }
        }

        internal static string StartOscilloscopeButtonText {
            get { return ResourceManager.GetString("StartOscilloscopeButtonText", resourceCulture); }
        }

        internal static string StartText {
            get { return ResourceManager.GetString("StartText", resourceCulture); }
        }

        internal static string StateText {
            get { return ResourceManager.GetString("StateText", resourceCulture); }
        }

        internal static string STATUS_BOARD_E1_CRC_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E1_CRC_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E1_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E1_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E1_VERSION_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E1_VERSION_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E11_CRC_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E11_CRC_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E11_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E11_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E11_OUTPUT_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E11_OUTPUT_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E11_VERSION_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E11_VERSION_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E12_CRC_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E12_CRC_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E12_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E12_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E12_VERSION_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E12_VERSION_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E13_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E13_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E13_VERSION_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E13_VERSION_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E2_CRC_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E2_CRC_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E2_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E2_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E2_VERSION_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E2_VERSION_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E4_CRC_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E4_CRC_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E4_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E4_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E4_OUTPUT_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E4_OUTPUT_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E4_VERSION_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E4_VERSION_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E5_CRC_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E5_CRC_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E5_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E5_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E5_OUTPUT_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E5_OUTPUT_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E5_VERSION_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E5_VERSION_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E6_CRC_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E6_CRC_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E6_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E6_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E6_OUTPUT_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E6_OUTPUT_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_BOARD_E6_VERSION_Text {
            get { return ResourceManager.GetString("STATUS_BOARD_E6_VERSION_Text", resourceCulture); }
        }

        internal static string STATUS_CALIBRATE_LOAD_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_CALIBRATE_LOAD_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_CALIBRATE_MODE_MANUAL_Text {
            get { return ResourceManager.GetString("STATUS_CALIBRATE_MODE_MANUAL_Text", resourceCulture); }
        }

        internal static string STATUS_CALIBRATE_MODE_SET_Text {
            get { return ResourceManager.GetString("STATUS_CALIBRATE_MODE_SET_Text", resourceCulture); }
        }

        internal static string STATUS_COMTRADE_TEST_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_COMTRADE_TEST_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_CONFIG_LOAD_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_CONFIG_LOAD_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_CONFIG_UPDATED_Text {
            get { return ResourceManager.GetString("STATUS_CONFIG_UPDATED_Text", resourceCulture); }
        }

        internal static string STATUS_CYCLE_TIME_OVERFLOW_Text {
            get { return ResourceManager.GetString("STATUS_CYCLE_TIME_OVERFLOW_Text", resourceCulture); }
        }

        internal static string STATUS_DATETIME_UPDATED_Text {
            get { return ResourceManager.GetString("STATUS_DATETIME_UPDATED_Text", resourceCulture); }
        }

        internal static string STATUS_ETHERNET2_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_ETHERNET2_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_FATFS_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_FATFS_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_FAULT_Text {
            get { return ResourceManager.GetString("STATUS_FAULT_Text", resourceCulture); }
        }

        internal static string STATUS_FLASH_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_FLASH_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_GROUP_A_USED_Text {
            get { return ResourceManager.GetString("STATUS_GROUP_A_USED_Text", resourceCulture); }
        }

        internal static string STATUS_GROUP_B_USED_Text {
            get { return ResourceManager.GetString("STATUS_GROUP_B_USED_Text", resourceCulture); }
        }

        internal static string STATUS_HANDLE_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_HANDLE_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_HSE_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_HSE_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_LOG_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_LOG_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_LOG_OVERFLOW_Text {
            get { return ResourceManager.GetString("STATUS_LOG_OVERFLOW_Text", resourceCulture); }
        }

        internal static string STATUS_LSE_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_LSE_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_MICRO_SD_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_MICRO_SD_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_MODBUS_RTU_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_MODBUS_RTU_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_MODBUS_TCP_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_MODBUS_TCP_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_OPER_VOLTAGE_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_OPER_VOLTAGE_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_OSC_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_OSC_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_OSC_OVERFLOW_Text {
            get { return ResourceManager.GetString("STATUS_OSC_OVERFLOW_Text", resourceCulture); }
        }

        internal static string STATUS_POWER_ON_Text {
            get { return ResourceManager.GetString("STATUS_POWER_ON_Text", resourceCulture); }
        }

        internal static string STATUS_READY_Text {
            get { return ResourceManager.GetString("STATUS_READY_Text", resourceCulture); }
        }

        internal static string STATUS_REC_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_REC_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_REC_OVERFLOW_Text {
            get { return ResourceManager.GetString("STATUS_REC_OVERFLOW_Text", resourceCulture); }
        }

        internal static string STATUS_REV_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_REV_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_RTC_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_RTC_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_SDRAM_BANK1_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_SDRAM_BANK1_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_SDRAM_BANK2_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_SDRAM_BANK2_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_SHOW_MNEMO_Text {
            get { return ResourceManager.GetString("STATUS_SHOW_MNEMO_Text", resourceCulture); }
        }

        internal static string STATUS_SHOW_RECORDER_Text {
            get { return ResourceManager.GetString("STATUS_SHOW_RECORDER_Text", resourceCulture); }
        }

        internal static string STATUS_SV_STREAM_1_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_SV_STREAM_1_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_SV_STREAM_1_SYNC_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_SV_STREAM_1_SYNC_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_SV_STREAM_2_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_SV_STREAM_2_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_SV_STREAM_2_SYNC_ERROR_Text {
            get { return ResourceManager.GetString("STATUS_SV_STREAM_2_SYNC_ERROR_Text", resourceCulture); }
        }

        internal static string STATUS_TEST_MODE_DISCRETE_Text {
            get { return ResourceManager.GetString("STATUS_TEST_MODE_DISCRETE_Text", resourceCulture); }
        }

        internal static string STATUS_TEST_MODE_LED_Text {
            get { return ResourceManager.GetString("STATUS_TEST_MODE_LED_Text", resourceCulture); }
        }

        internal static string STATUS_UPDATE_MODE_FIRMWARE_Text {
            get { return ResourceManager.GetString("STATUS_UPDATE_MODE_FIRMWARE_Text", resourceCulture); }
        }

        internal static string STATUS_UPDATE_MODE_IB_Text {
            get { return ResourceManager.GetString("STATUS_UPDATE_MODE_IB_Text", resourceCulture); }
        }

        internal static string STATUS_UPDATE_MODE_VALMELIX_Text {
            get { return ResourceManager.GetString("STATUS_UPDATE_MODE_VALMELIX_Text", resourceCulture); }
        }

        internal static string STATUS_USB_DETECT_Text {
            get { return ResourceManager.GetString("STATUS_USB_DETECT_Text", resourceCulture); }
        }

        internal static string STATUS_WORK_MODE_Text {
            get { return ResourceManager.GetString("STATUS_WORK_MODE_Text", resourceCulture); }
        }

        internal static string StatusBarConnectionStatusToolTipText {
            get { return ResourceManager.GetString("StatusBarConnectionStatusToolTipText", resourceCulture); }
        }

        internal static string StatusBarConnectionWayToolTipText {
            get { return ResourceManager.GetString("StatusBarConnectionWayToolTipText", resourceCulture); }
        }

        internal static string StatusBarDateText {
            get { return ResourceManager.GetString("StatusBarDateText", resourceCulture); }
        }

        internal static string StatusBarTerminalStatusToolTipText {
            get { return ResourceManager.GetString("StatusBarTerminalStatusToolTipText", resourceCulture); }
        }

        internal static string StatusBarVersionToolTipText {
            get { return ResourceManager.GetString("StatusBarVersionToolTipText", resourceCulture); }
        }

        internal static string StatusCycleOption0Text {
            get { return ResourceManager.GetString("StatusCycleOption0Text", resourceCulture); }
        }

        internal static string StatusCycleOption1Text {
            get { return ResourceManager.GetString("StatusCycleOption1Text", resourceCulture); }
        }

        internal static string StatusCycleOption2Text {
            get { return ResourceManager.GetString("StatusCycleOption2Text", resourceCulture); }
        }

        internal static string StatusEventRecordOption1Text {
            get { return ResourceManager.GetString("StatusEventRecordOption1Text", resourceCulture); }
        }

        internal static string StatusEventRecordOption2Text {
            get { return ResourceManager.GetString("StatusEventRecordOption2Text", resourceCulture); }
        }

        internal static string StatusLedMode1LongText {
            get { return ResourceManager.GetString("StatusLedMode1LongText", resourceCulture); }
        }

        internal static string StatusLedMode2LongText {
            get { return ResourceManager.GetString("StatusLedMode2LongText", resourceCulture); }
        }

        internal static string StatusLedMode3LongText {
            get { return ResourceManager.GetString("StatusLedMode3LongText", resourceCulture); }
        }

        internal static string StatusText {
            get { return ResourceManager.GetString("StatusText", resourceCulture); }
        }

        internal static string StatusZoneText {
            get { return ResourceManager.GetString("StatusZoneText", resourceCulture); }
        }

        internal static string StreamOrderErrorText {
            get { return ResourceManager.GetString("StreamOrderErrorText", resourceCulture); }
        }

        internal static string StreamText {
            get { return ResourceManager.GetString("StreamText", resourceCulture); }
        }

        internal static string StreamTypeDefaultText {
            get { return ResourceManager.GetString("StreamTypeDefaultText", resourceCulture); }
        }

        internal static string StreamTypeIPMText {
            get { return ResourceManager.GetString("StreamTypeIPMText", resourceCulture); }
        }

        internal static string StreamTypeNotUsedText {
            get { return ResourceManager.GetString("StreamTypeNotUsedText", resourceCulture); }
        }

        internal static string SubnetMaskText {
            get { return ResourceManager.GetString("SubnetMaskText", resourceCulture); }
        }

        internal static string SumTimeOnSsText {
            get { return ResourceManager.GetString("SumTimeOnSsText", resourceCulture); }
        }

        internal static string SumTimeOnSsToolTipText {
            get { return ResourceManager.GetString("SumTimeOnSsToolTipText", resourceCulture); }
        }

        internal static string SwitchControlText {
            get { return ResourceManager.GetString("SwitchControlText", resourceCulture); }
        }

        internal static string SwitchingInAnyCaseText {
            get { return ResourceManager.GetString("SwitchingInAnyCaseText", resourceCulture); }
        }

        internal static string SwitchingTimeOption0Text {
            get { return ResourceManager.GetString("SwitchingTimeOption0Text", resourceCulture); }
        }

        internal static string SwitchingTimeOption1Text {
            get { return ResourceManager.GetString("SwitchingTimeOption1Text", resourceCulture); }
        }

        internal static string SwitchingTimeOption2Text {
            get { return ResourceManager.GetString("SwitchingTimeOption2Text", resourceCulture); }
        }

        internal static string SwitchingTimeText {
            get { return ResourceManager.GetString("SwitchingTimeText", resourceCulture); }
        }

        internal static string SyncCheckAbtText {
            get { return ResourceManager.GetString("SyncCheckAbtText", resourceCulture); }
        }

        internal static string SyncCheckFabtText {
            get { return ResourceManager.GetString("SyncCheckFabtText", resourceCulture); }
        }

        internal static string SyncCheckToolTip {
            get { return ResourceManager.GetString("SyncCheckToolTip", resourceCulture); }
        }

        internal static string SynchroCheckText {
            get { return ResourceManager.GetString("SynchroCheckText", resourceCulture); }
        }

        internal static string SynchronizationText {
            get { return ResourceManager.GetString("SynchronizationText", resourceCulture); }
        }

        internal static string SynchronizationTimeText {
            get { return ResourceManager.GetString("SynchronizationTimeText", resourceCulture); }
        }

        internal static string SynchronizeText {
            get { return ResourceManager.GetString("SynchronizeText", resourceCulture); }
        }

        internal static string SyncModeText {
            get { return ResourceManager.GetString("SyncModeText", resourceCulture); }
        }

        internal static string SyncWarningText {
            get { return ResourceManager.GetString("SyncWarningText", resourceCulture); }
        }

        internal static string TcText {
            get { return ResourceManager.GetString("TcText", resourceCulture); }
        }

        internal static string TelecontrolText {
            get { return ResourceManager.GetString("TelecontrolText", resourceCulture); }
        }

        internal static string TelecontrolZoneText {
            get { return ResourceManager.GetString("TelecontrolZoneText", resourceCulture); }
        }

        internal static string TeraVarHoursText {
            get { return ResourceManager.GetString("TeraVarHoursText", resourceCulture); }
        }

        internal static string TeraWattHoursText {
            get { return ResourceManager.GetString("TeraWattHoursText", resourceCulture); }
        }

        internal static string TerminalAddressMapText {
            get { return ResourceManager.GetString("TerminalAddressMapText", resourceCulture); }
        }

        internal static string TerminalAlreadyConnectedText {
            get { return ResourceManager.GetString("TerminalAlreadyConnectedText", resourceCulture); }
        }

        internal static string TerminalConnectionText {
            get { return ResourceManager.GetString("TerminalConnectionText", resourceCulture); }
        }

        internal static string TerminalDefaultText {
            get { return ResourceManager.GetString("TerminalDefaultText", resourceCulture); }
        }

        internal static string TerminalFirmwareUpdatedText {
            get { return ResourceManager.GetString("TerminalFirmwareUpdatedText", resourceCulture); }
        }

        internal static string TerminalInfoText {
            get { return ResourceManager.GetString("TerminalInfoText", resourceCulture); }
        }

        internal static string TerminalPasswordText {
            get { return ResourceManager.GetString("TerminalPasswordText", resourceCulture); }
        }

        internal static string TerminalReadyText {
            get { return ResourceManager.GetString("TerminalReadyText", resourceCulture); }
        }

        internal static string TerminalTypeText {
            get { return ResourceManager.GetString("TerminalTypeText", resourceCulture); }
        }

        internal static string TerminalWorkModeWarningText {
            get { return ResourceManager.GetString("TerminalWorkModeWarningText", resourceCulture); }
        }

        internal static string TestDateText {
            get { return ResourceManager.GetString("TestDateText", resourceCulture); }
        }

        internal static string TestQuestionText {
            get { return ResourceManager.GetString("TestQuestionText", resourceCulture); }
        }

        internal static string TestStartText {
            get { return ResourceManager.GetString("TestStartText", resourceCulture); }
        }

        internal static string TestStopText {
            get { return ResourceManager.GetString("TestStopText", resourceCulture); }
        }

        internal static string TestZoneText {
            get { return ResourceManager.GetString("TestZoneText", resourceCulture); }
        }

        internal static string TextBlockPreviewText {
            get { return ResourceManager.GetString("TextBlockPreviewText", resourceCulture); }
        }

        internal static string TextWarningMessageText {
            get { return ResourceManager.GetString("TextWarningMessageText", resourceCulture); }
        }

        internal static string ThreeIOVGToolTipText {
            get { return ResourceManager.GetString("ThreeIOVGToolTipText", resourceCulture); }
        }

        internal static string ThresholdBydFText {
            get { return ResourceManager.GetString("ThresholdBydFText", resourceCulture); }
        }

        internal static string ThresholdBydPhisText {
            get { return ResourceManager.GetString("ThresholdBydPhisText", resourceCulture); }
        }

        internal static string ThresholdBydUText {
            get { return ResourceManager.GetString("ThresholdBydUText", resourceCulture); }
        }

        internal static string ThresholdByResistanceToolTipText {
            get { return ResourceManager.GetString("ThresholdByResistanceToolTipText", resourceCulture); }
        }

        internal static string ThresholdByText {
            get { return ResourceManager.GetString("ThresholdByText", resourceCulture); }
        }

        internal static string ThresholdLowerUText {
            get { return ResourceManager.GetString("ThresholdLowerUText", resourceCulture); }
        }

        internal static string ThresholdsByTripZoneText {
            get { return ResourceManager.GetString("ThresholdsByTripZoneText", resourceCulture); }
        }

        internal static string ThresholdsByUText {
            get { return ResourceManager.GetString("ThresholdsByUText", resourceCulture); }
        }

        internal static string ThresholdsText {
            get { return ResourceManager.GetString("ThresholdsText", resourceCulture); }
        }

        internal static string ThresholdTemperatureText {
            get { return ResourceManager.GetString("ThresholdTemperatureText", resourceCulture); }
        }

        internal static string ThresholdText {
            get { return ResourceManager.GetString("ThresholdText", resourceCulture); }
        }

        internal static string ThresholdToolTipText {
            get { return ResourceManager.GetString("ThresholdToolTipText", resourceCulture); }
        }

        internal static string ThresholdUpperUText {
            get { return ResourceManager.GetString("ThresholdUpperUText", resourceCulture); }
        }

        internal static string ThText {
            get { return ResourceManager.GetString("ThText", resourceCulture); }
        }

        internal static string TimeBlockingLongRecordingText {
            get { return ResourceManager.GetString("TimeBlockingLongRecordingText", resourceCulture); }
        }

        internal static string TimeClose1Bc2BcText {
            get { return ResourceManager.GetString("TimeClose1Bc2BcText", resourceCulture); }
        }

        internal static string TimeClose3Ifb4IfbText {
            get { return ResourceManager.GetString("TimeClose3Ifb4IfbText", resourceCulture); }
        }

        internal static string TimeCloseBcBypassText {
            get { return ResourceManager.GetString("TimeCloseBcBypassText", resourceCulture); }
        }

        internal static string TimeCloseBcText {
            get { return ResourceManager.GetString("TimeCloseBcText", resourceCulture); }
        }

        internal static string TimeCloseIfbText {
            get { return ResourceManager.GetString("TimeCloseIfbText", resourceCulture); }
        }

        internal static string TimeDelayForStartingFabtText {
            get { return ResourceManager.GetString("TimeDelayForStartingFabtText", resourceCulture); }
        }

        internal static string TimeDelayNameNotValidText {
            get { return ResourceManager.GetString("TimeDelayNameNotValidText", resourceCulture); }
        }

        internal static string TimeDelayOffCBText {
            get { return ResourceManager.GetString("TimeDelayOffCBText", resourceCulture); }
        }

        internal static string TimeDelayOnCBText {
            get { return ResourceManager.GetString("TimeDelayOnCBText", resourceCulture); }
        }

        internal static string TimeDelaysText {
            get { return ResourceManager.GetString("TimeDelaysText", resourceCulture); }
        }

        internal static string TimeDelayText {
            get { return ResourceManager.GetString("TimeDelayText", resourceCulture); }
        }

        internal static string TimeDelayVoltageText {
            get { return ResourceManager.GetString("TimeDelayVoltageText", resourceCulture); }
        }

        internal static string TimeOfReturnBanRnmText {
            get { return ResourceManager.GetString("TimeOfReturnBanRnmText", resourceCulture); }
        }

        internal static string TimeOfReturnText {
            get { return ResourceManager.GetString("TimeOfReturnText", resourceCulture); }
        }

        internal static string TimeOpen1Ifb2IfbAndClose3Ifb4IfbText {
            get { return ResourceManager.GetString("TimeOpen1Ifb2IfbAndClose3Ifb4IfbText", resourceCulture); }
        }

        internal static string TimeOpenIfbAndClose1Bc2BcText {
            get { return ResourceManager.GetString("TimeOpenIfbAndClose1Bc2BcText", resourceCulture); }
        }

        internal static string TimeOpenIfbAndCloseBcBypassText {
            get { return ResourceManager.GetString("TimeOpenIfbAndCloseBcBypassText", resourceCulture); }
        }

        internal static string TimeOpenIfbAndCloseBcText {
            get { return ResourceManager.GetString("TimeOpenIfbAndCloseBcText", resourceCulture); }
        }

        internal static string TimeOpenIfbAndCloseIfbText {
            get { return ResourceManager.GetString("TimeOpenIfbAndCloseIfbText", resourceCulture); }
        }

        internal static string TimeoutText {
            get { return ResourceManager.GetString("TimeoutText", resourceCulture); }
        }

        internal static string TimeSettingsText {
            get { return ResourceManager.GetString("TimeSettingsText", resourceCulture); }
        }

        internal static string TimeSettingText {
            get { return ResourceManager.GetString("TimeSettingText", resourceCulture); }
        }

        internal static string TimeSynchronizationZoneText {
            get { return ResourceManager.GetString("TimeSynchronizationZoneText", resourceCulture); }
        }

        internal static string TimeText {
            get { return ResourceManager.GetString("TimeText", resourceCulture); }
        }

        internal static string TimezoneText {
            get { return ResourceManager.GetString("TimezoneText", resourceCulture); }
        }

        internal static string TIS21_1_4_Text {
            get { return ResourceManager.GetString("TIS21_1_4_Text", resourceCulture); }
        }

        internal static string TIS21_2_4_Text {
            get { return ResourceManager.GetString("TIS21_2_4_Text", resourceCulture); }
        }

        internal static string TIS21_3_4_Text {
            get { return ResourceManager.GetString("TIS21_3_4_Text", resourceCulture); }
        }

        internal static string TIS27_27S_1_1_4_Text {
            get { return ResourceManager.GetString("TIS27_27S_1_1_4_Text", resourceCulture); }
        }

        internal static string TIS27_27S_1_2_4_Text {
            get { return ResourceManager.GetString("TIS27_27S_1_2_4_Text", resourceCulture); }
        }

        internal static string TIS27_27S_1_3_4_Text {
            get { return ResourceManager.GetString("TIS27_27S_1_3_4_Text", resourceCulture); }
        }

        internal static string TIS27_27S_1_4_Text {
            get { return ResourceManager.GetString("TIS27_27S_1_4_Text", resourceCulture); }
        }

        internal static string TIS27_27S_2_1_4_Text {
            get { return ResourceManager.GetString("TIS27_27S_2_1_4_Text", resourceCulture); }
        }
    }
}
