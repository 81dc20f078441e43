namespace Languages {

    public partial class Resources {

        public static string SR_DISCRETE_DEBUG_OVERFLOW {
            get {
                return ResourceManager.GetString("SR_DISCRETE_DEBUG_OVERFLOW", resourceCulture);
            }
        }

        public static string SR_DISCRETE_OVERFLOW {
            get {
                return ResourceManager.GetString("SR_DISCRETE_OVERFLOW", resourceCulture);
            }
        }

        public static string SR_DO_NUMBER_ERROR {
            get {
                return ResourceManager.GetString("SR_DO_NUMBER_ERROR", resourceCulture);
            }
        }

        public static string SR_DT_RANGE_ERROR {
            get {
                return ResourceManager.GetString("SR_DT_RANGE_ERROR", resourceCulture);
            }
        }

        public static string SR_DT_SAME_NAME_ERROR {
            get {
                return ResourceManager.GetString("SR_DT_SAME_NAME_ERROR", resourceCulture);
            }
        }

        public static string SR_DT_UNDEFINED_ERROR {
            get {
                return ResourceManager.GetString("SR_DT_UNDEFINED_ERROR", resourceCulture);
            }
        }

        public static string SR_ELEMENT_ERROR {
            get {
                return ResourceManager.GetString("SR_ELEMENT_ERROR", resourceCulture);
            }
        }

        public static string SR_EMPTY_EXPRESSION {
            get {
                return ResourceManager.GetString("SR_EMPTY_EXPRESSION", resourceCulture);
            }
        }

        public static string SR_EQ_AVAILABLE_ERROR {
            get {
                return ResourceManager.GetString("SR_EQ_AVAILABLE_ERROR", resourceCulture);
            }
        }

        public static string SR_EQ_BRACKET_CLOSE_ERROR {
            get {
                return ResourceManager.GetString("SR_EQ_BRACKET_CLOSE_ERROR", resourceCulture);
            }
        }

        public static string SR_EQ_BRACKET_OPEN_ERROR {
            get {
                return ResourceManager.GetString("SR_EQ_BRACKET_OPEN_ERROR", resourceCulture);
            }
        }

        public static string SR_EQ_LENGTH_ERROR {
            get {
                return ResourceManager.GetString("SR_EQ_LENGTH_ERROR", resourceCulture);
            }
        }

        public static string SR_EQ_MISS_OPERATOR_ERROR {
            get {
                return ResourceManager.GetString("SR_EQ_MISS_OPERATOR_ERROR", resourceCulture);
            }
        }

        public static string SR_EQ_NOTATION_ERROR {
            get {
                return ResourceManager.GetString("SR_EQ_NOTATION_ERROR", resourceCulture);
            }
        }

        public static string SR_EQ_OPERATOR_ERROR {
            get {
                return ResourceManager.GetString("SR_EQ_OPERATOR_ERROR", resourceCulture);
            }
        }

        public static string SR_EQUAL_COUNT_ERROR {
            get {
                return ResourceManager.GetString("SR_EQUAL_COUNT_ERROR", resourceCulture);
            }
        }

        public static string SR_EQUAL_ERROR {
            get {
                return ResourceManager.GetString("SR_EQUAL_ERROR", resourceCulture);
            }
        }

        public static string SR_EQUAL_NONE_ERROR {
            get {
                return ResourceManager.GetString("SR_EQUAL_NONE_ERROR", resourceCulture);
            }
        }

        public static string SR_ESCAPE_ERROR {
            get {
                return ResourceManager.GetString("SR_ESCAPE_ERROR", resourceCulture);
            }
        }

        public static string SR_FAILURE_ERROR {
            get {
                return ResourceManager.GetString("SR_FAILURE_ERROR", resourceCulture);
            }
        }

        public static string SR_FALSE {
            get {
                return ResourceManager.GetString("SR_FALSE", resourceCulture);
            }
        }

        public static string SR_FiF_ERROR {
            get {
                return ResourceManager.GetString("SR_FiF_ERROR", resourceCulture);
            }
        }

        public static string SR_FLASH_ERROR {
            get {
                return ResourceManager.GetString("SR_FLASH_ERROR", resourceCulture);
            }
        }

        public static string SR_FLASH_OVERFLOW_ERROR {
            get {
                return ResourceManager.GetString("SR_FLASH_OVERFLOW_ERROR", resourceCulture);
            }
        }

        public static string SR_FORMAT_UNKNOWN_ERROR {
            get {
                return ResourceManager.GetString("SR_FORMAT_UNKNOWN_ERROR", resourceCulture);
            }
        }

        public static string SR_FS_FAILURE_ERROR {
            get {
                return ResourceManager.GetString("SR_FS_FAILURE_ERROR", resourceCulture);
            }
        }

        public static string SR_FS_OPEN_ERROR {
            get {
                return ResourceManager.GetString("SR_FS_OPEN_ERROR", resourceCulture);
            }
        }

        public static string SR_GET_PTR_ERROR {
            get {
                return ResourceManager.GetString("SR_GET_PTR_ERROR", resourceCulture);
            }
        }

        public static string SR_HANDLE_ERROR {
            get {
                return ResourceManager.GetString("SR_HANDLE_ERROR", resourceCulture);
            }
        }

        public static string SR_HMI_NAME_ERROR {
            get {
                return ResourceManager.GetString("SR_HMI_NAME_ERROR", resourceCulture);
            }
        }

        public static string SR_INVALID_NUMBER_USE {
            get {
                return ResourceManager.GetString("SR_INVALID_NUMBER_USE", resourceCulture);
            }
        }

        public static string SR_INVALID_TIME_USE {
            get {
                return ResourceManager.GetString("SR_INVALID_TIME_USE", resourceCulture);
            }
        }

        public static string SR_ITEMS_ORDER_ERROR {
            get {
                return ResourceManager.GetString("SR_ITEMS_ORDER_ERROR", resourceCulture);
            }
        }

        public static string SR_ITEMS_OVERFLOW_ERROR {
            get {
                return ResourceManager.GetString("SR_ITEMS_OVERFLOW_ERROR", resourceCulture);
            }
        }

        public static string SR_ITEMS_ZERO_ERROR {
            get {
                return ResourceManager.GetString("SR_ITEMS_ZERO_ERROR", resourceCulture);
            }
        }

        public static string SR_LATCH_ARG_ERROR {
            get {
                return ResourceManager.GetString("SR_LATCH_ARG_ERROR", resourceCulture);
            }
        }

        public static string SR_LATCH_ARG_ZERO_ERROR {
            get {
                return ResourceManager.GetString("SR_LATCH_ARG_ZERO_ERROR", resourceCulture);
            }
        }

        public static string SR_LATCH_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("SR_LATCH_FORMAT_ERROR", resourceCulture);
            }
        }

        public static string SR_MODBUS_ADDRESS_ERROR {
            get {
                return ResourceManager.GetString("SR_MODBUS_ADDRESS_ERROR", resourceCulture);
            }
        }

        public static string SR_NDI_NAME_ERROR {
            get {
                return ResourceManager.GetString("SR_NDI_NAME_ERROR", resourceCulture);
            }
        }

        public static string SR_NEED_REBOOT {
            get {
                return ResourceManager.GetString("SR_NEED_REBOOT", resourceCulture);
            }
        }

        public static string SR_NULL_PTR {
            get {
                return ResourceManager.GetString("SR_NULL_PTR", resourceCulture);
            }
        }

        public static string SR_NUMBER_ERROR {
            get {
                return ResourceManager.GetString("SR_NUMBER_ERROR", resourceCulture);
            }
        }

        public static string SR_OK {
            get {
                return ResourceManager.GetString("SR_OK", resourceCulture);
            }
        }

        public static string SR_PARAM_COUNT_ERROR {
            get {
                return ResourceManager.GetString("SR_PARAM_COUNT_ERROR", resourceCulture);
            }
        }

        public static string SR_PARAM_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("SR_PARAM_FORMAT_ERROR", resourceCulture);
            }
        }

        public static string SR_PARAM_INCORRECT_ERROR {
            get {
                return ResourceManager.GetString("SR_PARAM_INCORRECT_ERROR", resourceCulture);
            }
        }

        public static string SR_PARAM_LENGTH_ERROR {
            get {
                return ResourceManager.GetString("SR_PARAM_LENGTH_ERROR", resourceCulture);
            }
        }

        public static string SR_PARAM_OVERWRITE_ERROR {
            get {
                return ResourceManager.GetString("SR_PARAM_OVERWRITE_ERROR", resourceCulture);
            }
        }

        public static string SR_PARAM_PRECISION_ERROR {
            get {
                return ResourceManager.GetString("SR_PARAM_PRECISION_ERROR", resourceCulture);
            }
        }

        public static string SR_PARAM_RANGE_ERROR {
            get {
                return ResourceManager.GetString("SR_PARAM_RANGE_ERROR", resourceCulture);
            }
        }

        public static string SR_PARAM_READ_ERROR {
            get {
                return ResourceManager.GetString("SR_PARAM_READ_ERROR", resourceCulture);
            }
        }

        public static string SR_PDRF_ERROR {
            get {
                return ResourceManager.GetString("SR_PDRF_ERROR", resourceCulture);
            }
        }

        public static string SR_PDRSF_ERROR {
            get {
                return ResourceManager.GetString("SR_PDRSF_ERROR", resourceCulture);
            }
        }

        public static string SR_ph_LENGTH_ERROR {
            get {
                return ResourceManager.GetString("SR_ph_LENGTH_ERROR", resourceCulture);
            }
        }

        public static string SR_PRINTF_ERROR {
            get {
                return ResourceManager.GetString("SR_PRINTF_ERROR", resourceCulture);
            }
        }

        public static string SR_PULSE_COUNT_ERROR {
            get {
                return ResourceManager.GetString("SR_PULSE_COUNT_ERROR", resourceCulture);
            }
        }

        public static string SR_PULSE_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("SR_PULSE_FORMAT_ERROR", resourceCulture);
            }
        }

        public static string SR_PULSE_PULSECOUNTER_ERROR {
            get {
                return ResourceManager.GetString("SR_PULSE_PULSECOUNTER_ERROR", resourceCulture);
            }
        }

        public static string SR_PULSE_TIME_ERROR {
            get {
                return ResourceManager.GetString("SR_PULSE_TIME_ERROR", resourceCulture);
            }
        }

        public static string SR_RDI_NAME_ERROR {
            get {
                return ResourceManager.GetString("SR_RDI_NAME_ERROR", resourceCulture);
            }
        }

        public static string SR_READ_ERROR {
            get {
                return ResourceManager.GetString("SR_READ_ERROR", resourceCulture);
            }
        }

        public static string SR_RNM_ERROR {
            get {
                return ResourceManager.GetString("SR_RNM_ERROR", resourceCulture);
            }
        }

        public static string SR_RS_ARG_ERROR {
            get {
                return ResourceManager.GetString("SR_RS_ARG_ERROR", resourceCulture);
            }
        }

        public static string SR_RS_COUNT_ERROR {
            get {
                return ResourceManager.GetString("SR_RS_COUNT_ERROR", resourceCulture);
            }
        }

        public static string SR_RS_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("SR_RS_FORMAT_ERROR", resourceCulture);
            }
        }

        public static string SR_SCBF_ERROR {
            get {
                return ResourceManager.GetString("SR_SCBF_ERROR", resourceCulture);
            }
        }

        public static string SR_SCHEME_TYPE_ERROR {
            get {
                return ResourceManager.GetString("SR_SCHEME_TYPE_ERROR", resourceCulture);
            }
        }

        public static string SR_SECTION_EMPTY {
            get {
                return ResourceManager.GetString("SR_SECTION_EMPTY", resourceCulture);
            }
        }

        public static string SR_SECTION_LESS {
            get {
                return ResourceManager.GetString("SR_SECTION_LESS", resourceCulture);
            }
        }

        public static string SR_SECTION_LIB_ERROR {
            get {
                return ResourceManager.GetString("SR_SECTION_LIB_ERROR", resourceCulture);
            }
        }

        public static string SR_SECTION_OVERWRITE {
            get {
                return ResourceManager.GetString("SR_SECTION_OVERWRITE", resourceCulture);
            }
        }

        public static string SR_SECTION_UNKNOWN {
            get {
                return ResourceManager.GetString("SR_SECTION_UNKNOWN", resourceCulture);
            }
        }

        public static string SR_SR_ARG_ERROR {
            get {
                return ResourceManager.GetString("SR_SR_ARG_ERROR", resourceCulture);
            }
        }

        public static string SR_SR_COUNT_ERROR {
            get {
                return ResourceManager.GetString("SR_SR_COUNT_ERROR", resourceCulture);
            }
        }

        public static string SR_SR_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("SR_SR_FORMAT_ERROR", resourceCulture);
            }
        }

        public static string SR_STATUS_NAME_ERROR {
            get {
                return ResourceManager.GetString("SR_STATUS_NAME_ERROR", resourceCulture);
            }
        }

        public static string SR_STRING_LENGTH_ERROR {
            get {
                return ResourceManager.GetString("SR_STRING_LENGTH_ERROR", resourceCulture);
            }
        }

        public static string SR_TC_NAME_ERROR {
            get {
                return ResourceManager.GetString("SR_TC_NAME_ERROR", resourceCulture);
            }
        }

        public static string SR_TERMINAL_TYPE_ERROR {
            get {
                return ResourceManager.GetString("SR_TERMINAL_TYPE_ERROR", resourceCulture);
            }
        }

        public static string SR_TIS_ANSI_ERROR {
            get {
                return ResourceManager.GetString("SR_TIS_ANSI_ERROR", resourceCulture);
            }
        }

        public static string SR_TIS_BUS_ERROR {
            get {
                return ResourceManager.GetString("SR_TIS_BUS_ERROR", resourceCulture);
            }
        }

        public static string SR_TIS_CODE_ERROR {
            get {
                return ResourceManager.GetString("SR_TIS_CODE_ERROR", resourceCulture);
            }
        }

        public static string SR_TIS_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("SR_TIS_FORMAT_ERROR", resourceCulture);
            }
        }

        public static string SR_TIS_NUMBER_ERROR {
            get {
                return ResourceManager.GetString("SR_TIS_NUMBER_ERROR", resourceCulture);
            }
        }

        public static string SR_TIS_REUSED_ERROR {
            get {
                return ResourceManager.GetString("SR_TIS_REUSED_ERROR", resourceCulture);
            }
        }

        public static string SR_TIS_STEP_ERROR {
            get {
                return ResourceManager.GetString("SR_TIS_STEP_ERROR", resourceCulture);
            }
        }

        public static string SR_TIS_USED_ERROR {
            get {
                return ResourceManager.GetString("SR_TIS_USED_ERROR", resourceCulture);
            }
        }

        public static string SR_TMOC_ARG_ERROR {
            get {
                return ResourceManager.GetString("SR_TMOC_ARG_ERROR", resourceCulture);
            }
        }

        public static string SR_TMOC_COUNT_ERROR {
            get {
                return ResourceManager.GetString("SR_TMOC_COUNT_ERROR", resourceCulture);
            }
        }

        public static string SR_TMOC_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("SR_TMOC_FORMAT_ERROR", resourceCulture);
            }
        }

        public static string SR_TMOI_ARG_ERROR {
            get {
                return ResourceManager.GetString("SR_TMOI_ARG_ERROR", resourceCulture);
            }
        }

        public static string SR_TMOI_COUNT_ERROR {
            get {
                return ResourceManager.GetString("SR_TMOI_COUNT_ERROR", resourceCulture);
            }
        }

        public static string SR_TMOI_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("SR_TMOI_FORMAT_ERROR", resourceCulture);
            }
        }

        public static string SR_TOF_ARG_ERROR {
            get {
                return ResourceManager.GetString("SR_TOF_ARG_ERROR", resourceCulture);
            }
        }

        public static string SR_TOF_COUNT_ERROR {
            get {
                return ResourceManager.GetString("SR_TOF_COUNT_ERROR", resourceCulture);
            }
        }

        public static string SR_TOF_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("SR_TOF_FORMAT_ERROR", resourceCulture);
            }
        }

        public static string SR_TOKEN_COUNT_ERROR {
            get {
                return ResourceManager.GetString("SR_TOKEN_COUNT_ERROR", resourceCulture);
            }
        }

        public static string SR_TOKEN_ERROR {
            get {
                return ResourceManager.GetString("SR_TOKEN_ERROR", resourceCulture);
            }
        }

        public static string SR_TON_ARG_ERROR {
            get {
                return ResourceManager.GetString("SR_TON_ARG_ERROR", resourceCulture);
            }
        }

        public static string SR_TON_COUNT_ERROR {
            get {
                return ResourceManager.GetString("SR_TON_COUNT_ERROR", resourceCulture);
            }
        }

        public static string SR_TON_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("SR_TON_FORMAT_ERROR", resourceCulture);
            }
        }

        public static string SR_TRUE {
            get {
                return ResourceManager.GetString("SR_TRUE", resourceCulture);
            }
        }

        public static string SR_uu_LENGTH_ERROR {
            get {
                return ResourceManager.GetString("SR_uu_LENGTH_ERROR", resourceCulture);
            }
        }

        public static string SR_V_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("SR_V_FORMAT_ERROR", resourceCulture);
            }
        }

        public static string SR_V_NAME_ERROR {
            get {
                return ResourceManager.GetString("SR_V_NAME_ERROR", resourceCulture);
            }
        }

        public static string SR_V_NUMBER_ERROR {
            get {
                return ResourceManager.GetString("SR_V_NUMBER_ERROR", resourceCulture);
            }
        }

        public static string SR_V_REUSED_ERROR {
            get {
                return ResourceManager.GetString("SR_V_REUSED_ERROR", resourceCulture);
            }
        }

        public static string SR_V_USED_ERROR {
            get {
                return ResourceManager.GetString("SR_V_USED_ERROR", resourceCulture);
            }
        }

        public static string SR_VE_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("SR_VE_FORMAT_ERROR", resourceCulture);
            }
        }

        public static string SR_VE_NUMBER_ERROR {
            get {
                return ResourceManager.GetString("SR_VE_NUMBER_ERROR", resourceCulture);
            }
        }

        public static string SR_VE_USED_ERROR {
            get {
                return ResourceManager.GetString("SR_VE_USED_ERROR", resourceCulture);
            }
        }

        public static string SR_VERSION_ERROR {
            get {
                return ResourceManager.GetString("SR_VERSION_ERROR", resourceCulture);
            }
        }

        public static string SR_VI_NAME_ERROR {
            get {
                return ResourceManager.GetString("SR_VI_NAME_ERROR", resourceCulture);
            }
        }

        public static string SR_VL_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("SR_VL_FORMAT_ERROR", resourceCulture);
            }
        }

        public static string SR_VL_NUMBER_ERROR {
            get {
                return ResourceManager.GetString("SR_VL_NUMBER_ERROR", resourceCulture);
            }
        }

        public static string SR_VL_USED_ERROR {
            get {
                return ResourceManager.GetString("SR_VL_USED_ERROR", resourceCulture);
            }
        }

        public static string SR_VSX_FORMAT_ERROR {
            get {
                return ResourceManager.GetString("SR_VSX_FORMAT_ERROR", resourceCulture);
            }
        }

        public static string SR_VTS_ERROR {
            get {
                return ResourceManager.GetString("SR_VTS_ERROR", resourceCulture);
            }
        }

        public static string SR_VTSF_ERROR {
            get {
                return ResourceManager.GetString("SR_VTSF_ERROR", resourceCulture);
            }
        }

        public static string SR_WRITE_ERROR {
            get {
                return ResourceManager.GetString("SR_WRITE_ERROR", resourceCulture);
            }
        }

        public static string SR_ZSCT_ERROR {
            get {
                return ResourceManager.GetString("SR_ZSCT_ERROR", resourceCulture);
            }
        }

        public static string StartedCurrentThresholdText {
            get {
                return ResourceManager.GetString("StartedCurrentThresholdText", resourceCulture);
            }
        }

        public static string StartFabtText {
            get {
                return ResourceManager.GetString("StartFabtText", resourceCulture);
            }
        }

        public static string StartingAddressText {
            get {
                return ResourceManager.GetString("StartingAddressText", resourceCulture);
            }
        }

        public static string StartOscilloscopeButtonText {
            get {
                return ResourceManager.GetString("StartOscilloscopeButtonText", resourceCulture);
            }
        }

        public static string StartText {
            get {
                return ResourceManager.GetString("StartText", resourceCulture);
            }
        }

        public static string StartUpTimeText {
            get {
                return ResourceManager.GetString("StartUpTimeText", resourceCulture);
            }
        }

        public static string StateText {
            get {
                return ResourceManager.GetString("StateText", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E1_CRC_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E1_CRC_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E1_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E1_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E11_CRC_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E11_CRC_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E11_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E11_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E11_OUTPUT_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E11_OUTPUT_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E12_CRC_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E12_CRC_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E12_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E12_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E13_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E13_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E2_CRC_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E2_CRC_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E2_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E2_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E3_CRC_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E3_CRC_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E3_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E3_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E3_OUTPUT_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E3_OUTPUT_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E4_CRC_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E4_CRC_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E4_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E4_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E4_OUTPUT_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E4_OUTPUT_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E5_CRC_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E5_CRC_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E5_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E5_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E5_OUTPUT_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E5_OUTPUT_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E6_CRC_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E6_CRC_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E6_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E6_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E6_OUTPUT_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E6_OUTPUT_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E7_CRC_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E7_CRC_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E7_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E7_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E7_OUTPUT_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E7_OUTPUT_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E8_CRC_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E8_CRC_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E8_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E8_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E8_OUTPUT_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E8_OUTPUT_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E9_CRC_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E9_CRC_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E9_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E9_ERROR", resourceCulture);
            }
        }

        public static string STATUS_BOARD_E9_OUTPUT_ERROR {
            get {
                return ResourceManager.GetString("STATUS_BOARD_E9_OUTPUT_ERROR", resourceCulture);
            }
        }

        public static string STATUS_CALIBRATE_LOAD_ERROR {
            get {
                return ResourceManager.GetString("STATUS_CALIBRATE_LOAD_ERROR", resourceCulture);
            }
        }

        public static string STATUS_CALIBRATE_MODE_MANUAL {
            get {
                return ResourceManager.GetString("STATUS_CALIBRATE_MODE_MANUAL", resourceCulture);
            }
        }

        public static string STATUS_CALIBRATE_MODE_SET {
            get {
                return ResourceManager.GetString("STATUS_CALIBRATE_MODE_SET", resourceCulture);
            }
        }

        public static string STATUS_COMTRADE_TEST_ERROR {
            get {
                return ResourceManager.GetString("STATUS_COMTRADE_TEST_ERROR", resourceCulture);
            }
        }

        public static string STATUS_CONFIG_LOAD_ERROR {
            get {
                return ResourceManager.GetString("STATUS_CONFIG_LOAD_ERROR", resourceCulture);
            }
        }

        public static string STATUS_CONFIG_UPDATED {
            get {
                return ResourceManager.GetString("STATUS_CONFIG_UPDATED", resourceCulture);
            }
        }

        public static string STATUS_CYCLE_TIME_OVERFLOW {
            get {
                return ResourceManager.GetString("STATUS_CYCLE_TIME_OVERFLOW", resourceCulture);
            }
        }

        public static string STATUS_DATETIME_UPDATED {
            get {
                return ResourceManager.GetString("STATUS_DATETIME_UPDATED", resourceCulture);
            }
        }

        public static string STATUS_ETHERNET1_ERROR {
            get {
                return ResourceManager.GetString("STATUS_ETHERNET1_ERROR", resourceCulture);
            }
        }

        public static string STATUS_ETHERNET2_ERROR {
            get {
                return ResourceManager.GetString("STATUS_ETHERNET2_ERROR", resourceCulture);
            }
        }

        public static string STATUS_FATFS_ERROR {
            get {
                return ResourceManager.GetString("STATUS_FATFS_ERROR", resourceCulture);
            }
        }

        public static string STATUS_FAULT {
            get {
                return ResourceManager.GetString("STATUS_FAULT", resourceCulture);
            }
        }

        public static string STATUS_FLASH_ERROR {
            get {
                return ResourceManager.GetString("STATUS_FLASH_ERROR", resourceCulture);
            }
        }

        public static string STATUS_GROUP_A_USED {
            get {
                return ResourceManager.GetString("STATUS_GROUP_A_USED", resourceCulture);
            }
        }

        public static string STATUS_GROUP_B_USED {
            get {
                return ResourceManager.GetString("STATUS_GROUP_B_USED", resourceCulture);
            }
        }

        public static string STATUS_HANDLE_ERROR {
            get {
                return ResourceManager.GetString("STATUS_HANDLE_ERROR", resourceCulture);
            }
        }

        public static string STATUS_HSE_ERROR {
            get {
                return ResourceManager.GetString("STATUS_HSE_ERROR", resourceCulture);
            }
        }

        public static string STATUS_LOG_ERROR {
            get {
                return ResourceManager.GetString("STATUS_LOG_ERROR", resourceCulture);
            }
        }

        public static string STATUS_LOG_OVERFLOW {
            get {
                return ResourceManager.GetString("STATUS_LOG_OVERFLOW", resourceCulture);
            }
        }

        public static string STATUS_LSE_ERROR {
            get {
                return ResourceManager.GetString("STATUS_LSE_ERROR", resourceCulture);
            }
        }

        public static string STATUS_MICRO_SD_ERROR {
            get {
                return ResourceManager.GetString("STATUS_MICRO_SD_ERROR", resourceCulture);
            }
        }

        public static string STATUS_MICRO_SD_MISS {
            get {
                return ResourceManager.GetString("STATUS_MICRO_SD_MISS", resourceCulture);
            }
        }

        public static string STATUS_MODBUS_RTU_ERROR {
            get {
                return ResourceManager.GetString("STATUS_MODBUS_RTU_ERROR", resourceCulture);
            }
        }

        public static string STATUS_MODBUS_TCP_ERROR {
            get {
                return ResourceManager.GetString("STATUS_MODBUS_TCP_ERROR", resourceCulture);
            }
        }

        public static string STATUS_OPER_VOLTAGE_ERROR {
            get {
                return ResourceManager.GetString("STATUS_OPER_VOLTAGE_ERROR", resourceCulture);
            }
        }

        public static string STATUS_OSC_ERROR {
            get {
                return ResourceManager.GetString("STATUS_OSC_ERROR", resourceCulture);
            }
        }

        public static string STATUS_OSC_OVERFLOW {
            get {
                return ResourceManager.GetString("STATUS_OSC_OVERFLOW", resourceCulture);
            }
        }
    }
}
