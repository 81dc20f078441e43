namespace Languages {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    internal partial class en_US {

        internal static string SR_50_51_ERROR => ResourceManager.GetString("SR_50_51_ERROR", resourceCulture);

        internal static string SR_50_51A_ERROR => ResourceManager.GetString("SR_50_51A_ERROR", resourceCulture);

        internal static string SR_50_51F_ERROR => ResourceManager.GetString("SR_50_51F_ERROR", resourceCulture);

        internal static string SR_50BF_ERROR => ResourceManager.GetString("SR_50BF_ERROR", resourceCulture);

        internal static string SR_50N_51N_ERROR => ResourceManager.GetString("SR_50N_51N_ERROR", resourceCulture);

        internal static string SR_59_ERROR => ResourceManager.GetString("SR_59_ERROR", resourceCulture);

        internal static string SR_59A_ERROR => ResourceManager.GetString("SR_59A_ERROR", resourceCulture);

        internal static string SR_59F_ERROR => ResourceManager.GetString("SR_59F_ERROR", resourceCulture);

        internal static string SR_59N_ERROR => ResourceManager.GetString("SR_59N_ERROR", resourceCulture);

        internal static string SR_59NA_ERROR => ResourceManager.GetString("SR_59NA_ERROR", resourceCulture);

        internal static string SR_59NF_ERROR => ResourceManager.GetString("SR_59NF_ERROR", resourceCulture);

        internal static string SR_59NV_ERROR => ResourceManager.GetString("SR_59NV_ERROR", resourceCulture);

        internal static string SR_59V_ERROR => ResourceManager.GetString("SR_59V_ERROR", resourceCulture);

        internal static string SR_67_ERROR => ResourceManager.GetString("SR_67_ERROR", resourceCulture);

        internal static string SR_67N_ERROR => ResourceManager.GetString("SR_67N_ERROR", resourceCulture);

        internal static string SR_79_ERROR => ResourceManager.GetString("SR_79_ERROR", resourceCulture);

        internal static string SR_81H_ERROR => ResourceManager.GetString("SR_81H_ERROR", resourceCulture);

        internal static string SR_81L_ERROR => ResourceManager.GetString("SR_81L_ERROR", resourceCulture);

        internal static string SR_81LF_ERROR => ResourceManager.GetString("SR_81LF_ERROR", resourceCulture);

        internal static string SR_87M_ERROR => ResourceManager.GetString("SR_87M_ERROR", resourceCulture);

        internal static string SR_87T_ERROR => ResourceManager.GetString("SR_87T_ERROR", resourceCulture);

        internal static string SR_AE_CALC_ERROR => ResourceManager.GetString("SR_AE_CALC_ERROR", resourceCulture);

        internal static string SR_AE_FORMAT_ERROR => ResourceManager.GetString("SR_AE_FORMAT_ERROR", resourceCulture);

        internal static string SR_AE_NUMBER_ERROR => ResourceManager.GetString("SR_AE_NUMBER_ERROR", resourceCulture);

        internal static string SR_AE_TYPE_ERROR => ResourceManager.GetString("SR_AE_TYPE_ERROR", resourceCulture);

        internal static string SR_AI_CALC_ERROR => ResourceManager.GetString("SR_AI_CALC_ERROR", resourceCulture);

        internal static string SR_AI_FORMAT_ERROR => ResourceManager.GetString("SR_AI_FORMAT_ERROR", resourceCulture);

        internal static string SR_AI_NUMBER_ERROR => ResourceManager.GetString("SR_AI_NUMBER_ERROR", resourceCulture);

        internal static string SR_AI_TERMINAL_OVERWRITE_ERROR => ResourceManager.GetString("SR_AI_TERMINAL_OVERWRITE_ERROR", resourceCulture);

        internal static string SR_AI_TYPE_ERROR => ResourceManager.GetString("SR_AI_TYPE_ERROR", resourceCulture);

        internal static string SR_ANALOG_DEBUG_OVERFLOW => ResourceManager.GetString("SR_ANALOG_DEBUG_OVERFLOW", resourceCulture);

        internal static string SR_ANALOG_OVERFLOW => ResourceManager.GetString("SR_ANALOG_OVERFLOW", resourceCulture);

        internal static string SR_ASC_ERROR => ResourceManager.GetString("SR_ASC_ERROR", resourceCulture);

        internal static string SR_BASE_ERROR => ResourceManager.GetString("SR_BASE_ERROR", resourceCulture);

        internal static string SR_BBVT_ERROR => ResourceManager.GetString("SR_BBVT_ERROR", resourceCulture);

        internal static string SR_BOARD_E1_REVISION_ERROR => ResourceManager.GetString("SR_BOARD_E1_REVISION_ERROR", resourceCulture);

        internal static string SR_BOARD_E11_REVISION_ERROR => ResourceManager.GetString("SR_BOARD_E11_REVISION_ERROR", resourceCulture);

        internal static string SR_BOARD_E12_REVISION_ERROR => ResourceManager.GetString("SR_BOARD_E12_REVISION_ERROR", resourceCulture);

        internal static string SR_BOARD_E13_REVISION_ERROR => ResourceManager.GetString("SR_BOARD_E13_REVISION_ERROR", resourceCulture);

        internal static string SR_BOARD_E2_REVISION_ERROR => ResourceManager.GetString("SR_BOARD_E2_REVISION_ERROR", resourceCulture);

        internal static string SR_BOARD_E4_REVISION_ERROR => ResourceManager.GetString("SR_BOARD_E4_REVISION_ERROR", resourceCulture);

        internal static string SR_BOARD_E5_REVISION_ERROR => ResourceManager.GetString("SR_BOARD_E5_REVISION_ERROR", resourceCulture);

        internal static string SR_BOARD_E6_REVISION_ERROR => ResourceManager.GetString("SR_BOARD_E6_REVISION_ERROR", resourceCulture);

        internal static string SR_C_FORMAT_ERROR => ResourceManager.GetString("SR_C_FORMAT_ERROR", resourceCulture);

        internal static string SR_C_NUMBER_ERROR => ResourceManager.GetString("SR_C_NUMBER_ERROR", resourceCulture);

        internal static string SR_CCBF_ERROR => ResourceManager.GetString("SR_CCBF_ERROR", resourceCulture);

        internal static string SR_CCBV_ERROR => ResourceManager.GetString("SR_CCBV_ERROR", resourceCulture);

        internal static string SR_ch_id_LENGTH_ERROR => ResourceManager.GetString("SR_ch_id_LENGTH_ERROR", resourceCulture);

        internal static string SR_CLVT_ERROR => ResourceManager.GetString("SR_CLVT_ERROR", resourceCulture);

        internal static string SR_COMTRADE_ANALOG_A_ERROR => ResourceManager.GetString("SR_COMTRADE_ANALOG_A_ERROR", resourceCulture);

        internal static string SR_COMTRADE_ANALOG_B_ERROR => ResourceManager.GetString("SR_COMTRADE_ANALOG_B_ERROR", resourceCulture);

        internal static string SR_COMTRADE_ANALOG_COUNT_ERROR => ResourceManager.GetString("SR_COMTRADE_ANALOG_COUNT_ERROR", resourceCulture);

        internal static string SR_COMTRADE_ANALOG_NUMBER_ERROR => ResourceManager.GetString("SR_COMTRADE_ANALOG_NUMBER_ERROR", resourceCulture);

        internal static string SR_COMTRADE_CFG_ERROR => ResourceManager.GetString("SR_COMTRADE_CFG_ERROR", resourceCulture);

        internal static string SR_COMTRADE_DAT_ERROR => ResourceManager.GetString("SR_COMTRADE_DAT_ERROR", resourceCulture);

        internal static string SR_COMTRADE_DAT_SIZE_ERROR => ResourceManager.GetString("SR_COMTRADE_DAT_SIZE_ERROR", resourceCulture);

        internal static string SR_COMTRADE_DAT_SIZE_OVERFLOW => ResourceManager.GetString("SR_COMTRADE_DAT_SIZE_OVERFLOW", resourceCulture);

        internal static string SR_COMTRADE_DISCRETE_COUNT_ERROR => ResourceManager.GetString("SR_COMTRADE_DISCRETE_COUNT_ERROR", resourceCulture);

        internal static string SR_COMTRADE_DISCRETE_NUMBER_ERROR => ResourceManager.GetString("SR_COMTRADE_DISCRETE_NUMBER_ERROR", resourceCulture);

        internal static string SR_COMTRADE_SAMPLE_COUNT_ERROR => ResourceManager.GetString("SR_COMTRADE_SAMPLE_COUNT_ERROR", resourceCulture);

        internal static string SR_COMTRADE_SAMPLE_SIZE_OVERFLOW => ResourceManager.GetString("SR_COMTRADE_SAMPLE_SIZE_OVERFLOW", resourceCulture);

        internal static string SR_CRC_ERROR => ResourceManager.GetString("SR_CRC_ERROR", resourceCulture);

        internal static string SR_CREATE_QUEUE_ERROR => ResourceManager.GetString("SR_CREATE_QUEUE_ERROR", resourceCulture);

        internal static string SR_CREATE_TASK_ERROR => ResourceManager.GetString("SR_CREATE_TASK_ERROR", resourceCulture);

        internal static string SR_CT_ERROR => ResourceManager.GetString("SR_CT_ERROR", resourceCulture);

        internal static string SR_CTS_ERROR => ResourceManager.GetString("SR_CTS_ERROR", resourceCulture);

        internal static string SR_CTSF_ERROR => ResourceManager.GetString("SR_CTSF_ERROR", resourceCulture);

        internal static string SR_DB_ID_ERROR => ResourceManager.GetString("SR_DB_ID_ERROR", resourceCulture);

        internal static string SR_DB_RDI_ERROR => ResourceManager.GetString("SR_DB_RDI_ERROR", resourceCulture);

        internal static string SR_DB_RDI_OVERWRITE_ERROR => ResourceManager.GetString("SR_DB_RDI_OVERWRITE_ERROR", resourceCulture);

        internal static string SR_DB_TERMINAL_ERROR => ResourceManager.GetString("SR_DB_TERMINAL_ERROR", resourceCulture);

        internal static string SR_DB_TERMINAL_OVERWRITE_ERROR => ResourceManager.GetString("SR_DB_TERMINAL_OVERWRITE_ERROR", resourceCulture);

        internal static string SR_DI_FORMAT_ERROR => ResourceManager.GetString("SR_DI_FORMAT_ERROR", resourceCulture);

        internal static string SR_DI_NUMBER_ERROR => ResourceManager.GetString("SR_DI_NUMBER_ERROR", resourceCulture);

        internal static string SR_DISCRETE_DEBUG_OVERFLOW => ResourceManager.GetString("SR_DISCRETE_DEBUG_OVERFLOW", resourceCulture);

        internal static string SR_DISCRETE_OVERFLOW => ResourceManager.GetString("SR_DISCRETE_OVERFLOW", resourceCulture);

        internal static string SR_DO_NUMBER_ERROR => ResourceManager.GetString("SR_DO_NUMBER_ERROR", resourceCulture);

        internal static string SR_DT_RANGE_ERROR => ResourceManager.GetString("SR_DT_RANGE_ERROR", resourceCulture);

        internal static string SR_DT_SAME_NAME_ERROR => ResourceManager.GetString("SR_DT_SAME_NAME_ERROR", resourceCulture);

        internal static string SR_DT_UNDEFINED_ERROR => ResourceManager.GetString("SR_DT_UNDEFINED_ERROR", resourceCulture);

        internal static string SR_ELEMENT_ERROR => ResourceManager.GetString("SR_ELEMENT_ERROR", resourceCulture);

        internal static string SR_EMPTY_EXPRESSION => ResourceManager.GetString("SR_EMPTY_EXPRESSION", resourceCulture);

        internal static string SR_EQ_BRACKET_CLOSE_ERROR => ResourceManager.GetString("SR_EQ_BRACKET_CLOSE_ERROR", resourceCulture);

        internal static string SR_EQ_BRACKET_OPEN_ERROR => ResourceManager.GetString("SR_EQ_BRACKET_OPEN_ERROR", resourceCulture);

        internal static string SR_EQ_LENGTH_ERROR => ResourceManager.GetString("SR_EQ_LENGTH_ERROR", resourceCulture);

        internal static string SR_EQ_MISS_OPERATOR_ERROR => ResourceManager.GetString("SR_EQ_MISS_OPERATOR_ERROR", resourceCulture);

        internal static string SR_EQ_NOTATION_ERROR => ResourceManager.GetString("SR_EQ_NOTATION_ERROR", resourceCulture);

        internal static string SR_EQ_OPERATOR_ERROR => ResourceManager.GetString("SR_EQ_OPERATOR_ERROR", resourceCulture);

        internal static string SR_EQUAL_COUNT_ERROR => ResourceManager.GetString("SR_EQUAL_COUNT_ERROR", resourceCulture);

        internal static string SR_EQUAL_ERROR => ResourceManager.GetString("SR_EQUAL_ERROR", resourceCulture);

        internal static string SR_EQUAL_NONE_ERROR => ResourceManager.GetString("SR_EQUAL_NONE_ERROR", resourceCulture);

        internal static string SR_ESCAPE_ERROR => ResourceManager.GetString("SR_ESCAPE_ERROR", resourceCulture);

        internal static string SR_FAILURE_ERROR => ResourceManager.GetString("SR_FAILURE_ERROR", resourceCulture);

        internal static string SR_FALSE => ResourceManager.GetString("SR_FALSE", resourceCulture);

        internal static string SR_FiF_ERROR => ResourceManager.GetString("SR_FiF_ERROR", resourceCulture);

        internal static string SR_FLASH_ERROR => ResourceManager.GetString("SR_FLASH_ERROR", resourceCulture);

        internal static string SR_FLASH_OVERFLOW_ERROR => ResourceManager.GetString("SR_FLASH_OVERFLOW_ERROR", resourceCulture);

        internal static string SR_FORMAT_UNKNOWN_ERROR => ResourceManager.GetString("SR_FORMAT_UNKNOWN_ERROR", resourceCulture);

        internal static string SR_FS_FAILURE_ERROR => ResourceManager.GetString("SR_FS_FAILURE_ERROR", resourceCulture);

        internal static string SR_FS_OPEN_ERROR => ResourceManager.GetString("SR_FS_OPEN_ERROR", resourceCulture);

        internal static string SR_GET_PTR_ERROR => ResourceManager.GetString("SR_GET_PTR_ERROR", resourceCulture);

        internal static string SR_HANDLE_ERROR => ResourceManager.GetString("SR_HANDLE_ERROR", resourceCulture);

        internal static string SR_INVALID_NUMBER_USE => ResourceManager.GetString("SR_INVALID_NUMBER_USE", resourceCulture);

        internal static string SR_INVALID_TIME_USE => ResourceManager.GetString("SR_INVALID_TIME_USE", resourceCulture);

        internal static string SR_ITEMS_ORDER_ERROR => ResourceManager.GetString("SR_ITEMS_ORDER_ERROR", resourceCulture);

        internal static string SR_ITEMS_OVERFLOW_ERROR => ResourceManager.GetString("SR_ITEMS_OVERFLOW_ERROR", resourceCulture);

        internal static string SR_ITEMS_ZERO_ERROR => ResourceManager.GetString("SR_ITEMS_ZERO_ERROR", resourceCulture);

        internal static string SR_KEY_FORMAT_ERROR => ResourceManager.GetString("SR_KEY_FORMAT_ERROR", resourceCulture);

        internal static string SR_LATCH_ARG_ERROR => ResourceManager.GetString("SR_LATCH_ARG_ERROR", resourceCulture);

        internal static string SR_LATCH_ARG_ZERO_ERROR => ResourceManager.GetString("SR_LATCH_ARG_ZERO_ERROR", resourceCulture);

        internal static string SR_LATCH_FORMAT_ERROR => ResourceManager.GetString("SR_LATCH_FORMAT_ERROR", resourceCulture);

        internal static string SR_MODBUS_ADDRESS_ERROR => ResourceManager.GetString("SR_MODBUS_ADDRESS_ERROR", resourceCulture);

        internal static string SR_NEED_REBOOT => ResourceManager.GetString("SR_NEED_REBOOT", resourceCulture);

        internal static string SR_NULL_PTR => ResourceManager.GetString("SR_NULL_PTR", resourceCulture);

        internal static string SR_NUMBER_ERROR => ResourceManager.GetString("SR_NUMBER_ERROR", resourceCulture);

        internal static string SR_OK => ResourceManager.GetString("SR_OK", resourceCulture);

        internal static string SR_PARAM_COUNT_ERROR => ResourceManager.GetString("SR_PARAM_COUNT_ERROR", resourceCulture);

        internal static string SR_PARAM_FORMAT_ERROR => ResourceManager.GetString("SR_PARAM_FORMAT_ERROR", resourceCulture);

        internal static string SR_PARAM_INCORRECT_ERROR => ResourceManager.GetString("SR_PARAM_INCORRECT_ERROR", resourceCulture);

        internal static string SR_PARAM_LENGTH_ERROR => ResourceManager.GetString("SR_PARAM_LENGTH_ERROR", resourceCulture);

        internal static string SR_PARAM_OVERWRITE_ERROR => ResourceManager.GetString("SR_PARAM_OVERWRITE_ERROR", resourceCulture);

        internal static string SR_PARAM_PRECISION_ERROR => ResourceManager.GetString("SR_PARAM_PRECISION_ERROR", resourceCulture);

        internal static string SR_PARAM_RANGE_ERROR => ResourceManager.GetString("SR_PARAM_RANGE_ERROR", resourceCulture);

        internal static string SR_PARAM_READ_ERROR => ResourceManager.GetString("SR_PARAM_READ_ERROR", resourceCulture);

        internal static string SR_PDRF_ERROR => ResourceManager.GetString("SR_PDRF_ERROR", resourceCulture);

        internal static string SR_ph_LENGTH_ERROR => ResourceManager.GetString("SR_ph_LENGTH_ERROR", resourceCulture);

        internal static string SR_PRINTF_ERROR => ResourceManager.GetString("SR_PRINTF_ERROR", resourceCulture);

        internal static string SR_PULSE_COUNT_ERROR => ResourceManager.GetString("SR_PULSE_COUNT_ERROR", resourceCulture);

        internal static string SR_PULSE_FORMAT_ERROR => ResourceManager.GetString("SR_PULSE_FORMAT_ERROR", resourceCulture);

        internal static string SR_PULSE_PULSECOUNTER_ERROR => ResourceManager.GetString("SR_PULSE_PULSECOUNTER_ERROR", resourceCulture);

        internal static string SR_PULSE_TIME_ERROR => ResourceManager.GetString("SR_PULSE_TIME_ERROR", resourceCulture);

        internal static string SR_RDI_NAME_ERROR => ResourceManager.GetString("SR_RDI_NAME_ERROR", resourceCulture);

        internal static string SR_READ_ERROR => ResourceManager.GetString("SR_READ_ERROR", resourceCulture);

        internal static string SR_RNM_ERROR => ResourceManager.GetString("SR_RNM_ERROR", resourceCulture);

        internal static string SR_RS_ARG_ERROR => ResourceManager.GetString("SR_RS_ARG_ERROR", resourceCulture);

        internal static string SR_RS_COUNT_ERROR => ResourceManager.GetString("SR_RS_COUNT_ERROR", resourceCulture);

        internal static string SR_RS_FORMAT_ERROR => ResourceManager.GetString("SR_RS_FORMAT_ERROR", resourceCulture);

        internal static string SR_SCBF_ERROR => ResourceManager.GetString("SR_SCBF_ERROR", resourceCulture);

        internal static string SR_SCHEME_TYPE_ERROR => ResourceManager.GetString("SR_SCHEME_TYPE_ERROR", resourceCulture);

        internal static string SR_SECTION_EMPTY => ResourceManager.GetString("SR_SECTION_EMPTY", resourceCulture);

        internal static string SR_SECTION_LESS => ResourceManager.GetString("SR_SECTION_LESS", resourceCulture);

        internal static string SR_SECTION_LIB_ERROR => ResourceManager.GetString("SR_SECTION_LIB_ERROR", resourceCulture);

        internal static string SR_SECTION_OVERWRITE => ResourceManager.GetString("SR_SECTION_OVERWRITE", resourceCulture);

        internal static string SR_SECTION_UNKNOWN => ResourceManager.GetString("SR_SECTION_UNKNOWN", resourceCulture);

        internal static string SR_SR_ARG_ERROR => ResourceManager.GetString("SR_SR_ARG_ERROR", resourceCulture);

        internal static string SR_SR_COUNT_ERROR => ResourceManager.GetString("SR_SR_COUNT_ERROR", resourceCulture);

        internal static string SR_SR_FORMAT_ERROR => ResourceManager.GetString("SR_SR_FORMAT_ERROR", resourceCulture);

        internal static string SR_STATUS_NAME_ERROR => ResourceManager.GetString("SR_STATUS_NAME_ERROR", resourceCulture);

        internal static string SR_STRING_LENGTH_ERROR => ResourceManager.GetString("SR_STRING_LENGTH_ERROR", resourceCulture);

        internal static string SR_TERMINAL_TYPE_ERROR => ResourceManager.GetString("SR_TERMINAL_TYPE_ERROR", resourceCulture);

        internal static string SR_TIS_ANSI_ERROR => ResourceManager.GetString("SR_TIS_ANSI_ERROR", resourceCulture);

        internal static string SR_TIS_BUS_ERROR => ResourceManager.GetString("SR_TIS_BUS_ERROR", resourceCulture);

        internal static string SR_TIS_CODE_ERROR => ResourceManager.GetString("SR_TIS_CODE_ERROR", resourceCulture);

        internal static string SR_TIS_FORMAT_ERROR => ResourceManager.GetString("SR_TIS_FORMAT_ERROR", resourceCulture);

        internal static string SR_TIS_NUMBER_ERROR => ResourceManager.GetString("SR_TIS_NUMBER_ERROR", resourceCulture);

        internal static string SR_TIS_REUSED_ERROR => ResourceManager.GetString("SR_TIS_REUSED_ERROR", resourceCulture);

        internal static string SR_TIS_STEP_ERROR => ResourceManager.GetString("SR_TIS_STEP_ERROR", resourceCulture);

        internal static string SR_TIS_USED_ERROR => ResourceManager.GetString("SR_TIS_USED_ERROR", resourceCulture);

        internal static string SR_TMOC_ARG_ERROR => ResourceManager.GetString("SR_TMOC_ARG_ERROR", resourceCulture);

        internal static string SR_TMOC_COUNT_ERROR => ResourceManager.GetString("SR_TMOC_COUNT_ERROR", resourceCulture);

        internal static string SR_TMOC_FORMAT_ERROR => ResourceManager.GetString("SR_TMOC_FORMAT_ERROR", resourceCulture);

        internal static string SR_TMOI_ARG_ERROR => ResourceManager.GetString("SR_TMOI_ARG_ERROR", resourceCulture);

        internal static string SR_TMOI_COUNT_ERROR => ResourceManager.GetString("SR_TMOI_COUNT_ERROR", resourceCulture);

        internal static string SR_TMOI_FORMAT_ERROR => ResourceManager.GetString("SR_TMOI_FORMAT_ERROR", resourceCulture);

        internal static string SR_TOF_ARG_ERROR => ResourceManager.GetString("SR_TOF_ARG_ERROR", resourceCulture);

        internal static string SR_TOF_COUNT_ERROR => ResourceManager.GetString("SR_TOF_COUNT_ERROR", resourceCulture);

        internal static string SR_TOF_FORMAT_ERROR => ResourceManager.GetString("SR_TOF_FORMAT_ERROR", resourceCulture);

        internal static string SR_TOKEN_COUNT_ERROR => ResourceManager.GetString("SR_TOKEN_COUNT_ERROR", resourceCulture);

        internal static string SR_TOKEN_ERROR => ResourceManager.GetString("SR_TOKEN_ERROR", resourceCulture);

        internal static string SR_TON_ARG_ERROR => ResourceManager.GetString("SR_TON_ARG_ERROR", resourceCulture);

        internal static string SR_TON_COUNT_ERROR => ResourceManager.GetString("SR_TON_COUNT_ERROR", resourceCulture);

        internal static string SR_TON_FORMAT_ERROR => ResourceManager.GetString("SR_TON_FORMAT_ERROR", resourceCulture);

        internal static string SR_TRUE => ResourceManager.GetString("SR_TRUE", resourceCulture);

        internal static string SR_uu_LENGTH_ERROR => ResourceManager.GetString("SR_uu_LENGTH_ERROR", resourceCulture);

        internal static string SR_V_FORMAT_ERROR => ResourceManager.GetString("SR_V_FORMAT_ERROR", resourceCulture);

        internal static string SR_V_NAME_ERROR => ResourceManager.GetString("SR_V_NAME_ERROR", resourceCulture);

        internal static string SR_V_NUMBER_ERROR => ResourceManager.GetString("SR_V_NUMBER_ERROR", resourceCulture);

        internal static string SR_V_REUSED_ERROR => ResourceManager.GetString("SR_V_REUSED_ERROR", resourceCulture);

        internal static string SR_V_USED_ERROR => ResourceManager.GetString("SR_V_USED_ERROR", resourceCulture);

        internal static string SR_VE_FORMAT_ERROR => ResourceManager.GetString("SR_VE_FORMAT_ERROR", resourceCulture);

        internal static string SR_VE_NUMBER_ERROR => ResourceManager.GetString("SR_VE_NUMBER_ERROR", resourceCulture);

        internal static string SR_VE_USED_ERROR => ResourceManager.GetString("SR_VE_USED_ERROR", resourceCulture);

        internal static string SR_VERSION_ERROR => ResourceManager.GetString("SR_VERSION_ERROR", resourceCulture);

        internal static string SR_VI_NAME_ERROR => ResourceManager.GetString("SR_VI_NAME_ERROR", resourceCulture);

        internal static string SR_VL_FORMAT_ERROR => ResourceManager.GetString("SR_VL_FORMAT_ERROR", resourceCulture);

        internal static string SR_VL_NUMBER_ERROR => ResourceManager.GetString("SR_VL_NUMBER_ERROR", resourceCulture);
    }
}
